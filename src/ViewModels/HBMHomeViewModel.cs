/*
 * Backs the magazine home screen. On initialization it fetches the latest magazine issue and
 * publishes its title, description and thumbnail through change-raising properties. It also stores
 * the issue's e-magazine link in the shared ViewModelBase.HBMLink. A command opens the magazine
 * library, but only when the device is online.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace Calrilio.Membership.ViewModels
{
    using Membership.Services.Interfaces;
    using Base;
    using System.Threading.Tasks;

    public class HBMHomeViewModel : AuthenticatedViewModelBase
    {
        string _currentIssueTitle = "";
        string _currentIssueDescription = "";
        string _currentIssueThumnail = "";

        #region Initialization

        public HBMHomeViewModel()
        {

        }

        #endregion

        #region Navigation Properties and Commands
        /// <summary>
        /// A new Command is created on every read of this property.
        /// </summary>
        public ICommand NavigateToHBMList => new Command(NavigateHBMListPage);

        private void NavigateHBMListPage()
        {
            if (IsInternetConnected())
            {
                ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateToHBMLibrary();
            }
        }

        #endregion

        #region Methods

        public override async Task InitializeAsync()
        {
            // The base initialization completes before any magazine data is requested.
            await base.InitializeAsync();

            try
            {
                if (IsInternetConnected())
                {
                    ShowLoader("Loading...");
                    // The list holds a single task, so WhenAll here simply awaits
                    // UpdateMagazineBlock. Any exception it throws reaches the catch below.
                    await Task.WhenAll(new List<Task>()
                        {
                            UpdateMagazineBlock()
                        });

                    // The loader stays visible while IsUploading is true.
                    if (IsUploading == false)
                        HideLoader();
                }
                else
                    return;
            }
            catch (Exception)
            {
                // Any failure hides the loader and shows the same connectivity alert, whatever the
                // cause.
                HideLoader();
                ViewModelLocator.Locator.GetInstance<IDialogService>().ShowAlert("Uh-Oh ☹\uFE0F! Please check your internet or try again later.",
                "Can't reach server", "Ok");
            }
        }

        public string CurrentIssueTitle
        {
            get => _currentIssueTitle;
            set => SetPropertyAndRaise(ref _currentIssueTitle, value);
        }

        public string CurrentIssueDescription
        {
            get => _currentIssueDescription;
            set => SetPropertyAndRaise(ref _currentIssueDescription, value);
        }

        public string CurrentIssueThumnail
        {
            get => _currentIssueThumnail;
            set => SetPropertyAndRaise(ref _currentIssueThumnail, value);
        }

        private async Task UpdateMagazineBlock()
        {
            var response = await ViewModelLocator.Locator.GetInstance<IMagazineService>().GetLatestMagazine();
            // HBMLink is set through the ViewModelBase type, so the link is shared state rather
            // than a property of this instance.
            ViewModelBase.HBMLink = response.EMagazine;
            // The response's HbmIssueTitle feeds CurrentIssueDescription, and its Title feeds
            // CurrentIssueTitle.
            CurrentIssueDescription = response.HbmIssueTitle;
            CurrentIssueThumnail = response.HbmThumbnail;
            CurrentIssueTitle = response.Title;
        }
        #endregion
        
    }
}
