/*
 * Base of the view models: loader calls go to the dialog service that the locator resolves on each
 * call, and BaseView awaits InitializeAsync each time its page appears.
 */
using System.Threading.Tasks;
using Calrilio.Membership.Services.Interfaces;
using Plugin.Connectivity;

namespace Calrilio.Membership.ViewModels.Base
{
    public abstract class ViewModelBase : ExtendedBindableObject
    {
        /// <summary>
        /// The current magazine issue's link, kept for every screen.
        /// </summary>
        public static string HBMLink { get; set; }

        public static bool IsInternetConnected()
        {
            return CrossConnectivity.Current.IsConnected;
        }

        protected void ShowLoader(string text)
        {
            ViewModelLocator.Locator.GetInstance<IDialogService>().ShowLoading(text);
        }

        protected void HideLoader()
        {
            ViewModelLocator.Locator.GetInstance<IDialogService>().HideLoading();
        }

        /// <summary>
        /// Runs when the view appears.
        /// </summary>
        public virtual Task InitializeAsync()
        {
            // An already completed task, so a view model without an override lets OnAppearing
            // finish at once.
            return Task.CompletedTask;
        }
    }
}
