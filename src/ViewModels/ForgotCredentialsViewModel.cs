/*
 * Opens the password form or the username form as a modal page over the current main page, or on
 * cancel replaces the main page with a new login page.
 */
using System.Windows.Input;
using Calrilio.Membership.ViewModels.Base;
using Calrilio.Membership.Views;
using Xamarin.Forms;

namespace Calrilio.Membership.ViewModels
{
    /// <summary>
    /// Asks what the member forgot and opens the matching form.
    /// </summary>
    public class ForgotCredentialsViewModel : ViewModelBase
    {
        /// <summary>
        /// The modal push leaves this page underneath, so closing the form returns here.
        /// </summary>
        public ICommand ForgotPassword => new Command(async () => await Application.Current.MainPage.Navigation.PushModalAsync(new ForgotPasswordView()));

        public ICommand ForgotUsername => new Command(async () => await Application.Current.MainPage.Navigation.PushModalAsync(new ForgotUsernameView()));

        public ICommand Cancel => new Command(() => Application.Current.MainPage = new LoginView());
    }
}
