/*
 * Backs the add-CEUs screen with three commands. One opens the CEU instruction page. One opens the
 * CEU scanner after checking the connection and the camera permission. One opens the add-CEUs web
 * page in a web view. Each action resolves the navigation or dialog service from
 * ViewModelLocator.Locator when it runs rather than keeping it in a field, and the scanner and
 * web-page paths skip their work when IsInternetConnected returns false.
 */
using System;
using System.Windows.Input;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.ViewModels.Base;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace Calrilio.Membership.ViewModels
{
    public class AddCEUsViewModel : AuthenticatedViewModelBase
    {
        public AddCEUsViewModel()
        {
        }

        /// <summary>
        /// Each read of this property builds a new Command, so every binding read gets a separate
        /// instance.
        /// </summary>
        public ICommand NavigateCeusInstructionCommand
        {
            get
            {
                return new Command(NavigateCeusInstructionPage);
            }
        }

       
        public ICommand NavigateToScanerCommand
        {
            get
            {
                return new Command(NavigateToScaner);
            }

        }
        private void NavigateCeusInstructionPage()
        {
            ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateToCEUsInstruction(false);
        }
        /// <summary>
        /// This is async void because it serves as the Command's action; the empty catch absorbs
        /// any exception, so a failure leaves the page unchanged with no message.
        /// </summary>
        private async void NavigateToScaner()
        {
            try
            {
                if (IsInternetConnected())
                {
                    var status = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera);
                    if (status != PermissionStatus.Granted)
                    {
                        // When the platform says an explanation should be shown, the alert appears
                        // before the system permission request.
                        if (await Plugin.Permissions.CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Camera))
                        {
                            ViewModelLocator.Locator.GetInstance<IDialogService>().ShowAlert("Accessing camera requires your permission", "", "OK");
                        }
                        var results = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Camera });
                        // If the result has no camera entry, status keeps its earlier non-granted
                        // value and the scanner is not opened.
                        if (results.ContainsKey(Permission.Camera))
                            status = results[Permission.Camera];
                    }

                    if (status == PermissionStatus.Granted)
                    {
                        // The page push is dispatched to the main thread, since this code runs
                        // after several awaits.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            ViewModelLocator.Locator.GetInstance<INavigationService>().ShowCEUScannerPage();
                            
                        });
                    }
                    else if (status != PermissionStatus.Unknown)
                    {
                        // Reached for any status other than Granted or Unknown; an Unknown status
                        // ends the method without an alert.
                        ViewModelLocator.Locator.GetInstance<IDialogService>().ShowAlert("Can not continue", "Permission Denied", "OK");
                    }
                }         
            }
            catch (Exception)
            {
            }
        }
        public ICommand NavigateAddCeuswebPageCommand
        {
            get
            {
                // The command parameter picks the URL: Convert.ToInt32 turns 1 or "1" into 1,
                // giving LinkAddCEUs + "?Index=No"; a null parameter converts to 0 and keeps the
                // plain link.
                return new Command(async (arg) =>
                {
                    
                    if (IsInternetConnected())
                    {
                        // The member profile call completes before the URL is built and the web
                        // view opens.
                        await GetMemberProfile();
                        string addceusurl = ViewModelLocator.LinkAddCEUs;
                        if(Convert.ToInt32(arg) == 1)
                        {
                            addceusurl = addceusurl + "?Index=No";
                        }
                        ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateToWebView(addceusurl, ViewModelLocator.LinkCEUsTracker, false, false, true, true, true);
                    }
                });
            }
        }
        public async override System.Threading.Tasks.Task InitializeAsync()
        {
            await base.InitializeAsync();
        }
    }
}
