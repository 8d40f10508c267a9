/*
 * Holds the typed username and password and sends them to the member service. On success, it
 * stores the member for every signed-in screen and makes a navigation page over the main view the
 * app's main page; on failure, it shows an alert and stays on this page.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Calrilio.Membership.Models;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.ViewModels.Base;
using Calrilio.Membership.Views;
using Xamarin.Forms;

namespace Calrilio.Membership.ViewModels
{
    /// <summary>
    /// Signs a member in; a good sign-in opens the member tabs.
    /// </summary>
    public class LoginViewModel : ViewModelBase
    {
        private string _username;
        private string _password;

        public string Username
        {
            get => _username;
            set => SetPropertyAndRaise(ref _username, value);
        }

        public string Password
        {
            get => _password;
            set => SetPropertyAndRaise(ref _password, value);
        }

        public ICommand LoginCommand => new Command(async () => await Login());

        public ICommand ForgotCredentialsCommand => new Command(() => Application.Current.MainPage = new ForgotCredentialsView());

        private async Task Login()
        {
            Member member;
            try
            {
                // The finally hides the loader even if the service throws; MemberService returns
                // null instead of throwing, so a failed sign-in leads to the alert below.
                ShowLoader("Logging in...");
                member = await ViewModelLocator.Locator.GetInstance<IMemberService>().Login(Username, Password);
            }
            finally { HideLoader(); }

            if (member == null)
            {
                ViewModelLocator.Locator.GetInstance<IDialogService>().ShowAlert("The username or password is not correct.", "Log In", "OK");
                return;
            }
            // Stored in the static shared by every AuthenticatedViewModelBase, before the main
            // view is created.
            AuthenticatedViewModelBase.CurrentMember = member;
            // Wrapping the main view in a NavigationPage gives NavigationService a stack to push
            // onto.
            Application.Current.MainPage = new NavigationPage(new MainView());
        }
    }
}
