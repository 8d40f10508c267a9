/*
 * Drives the logged-out screens through their view models' commands and checks the page left on
 * top and the lines the dialog, platform and backend stubs write to standard output. Each test
 * starts the app through TestApp.Start and reaches the recovery forms as a user would, from the
 * login page through the forgot-credentials page. Errors are read off each form field's Errors
 * list, and the expected mail lines are those the backend prints for the member it finds.
 */
using Calrilio.Membership.ViewModels;
using Calrilio.Membership.ViewModels.Base;
using Calrilio.Membership.Views;
using Plugin.Connectivity;
using Xamarin.Forms;

namespace Calrilio.Membership.Tests
{
    /// <summary>
    /// Sign-in and account recovery, through the views and view models as the app joins them.
    /// </summary>
    public class LoggedOutTests
    {
        /// <summary>
        /// One message covers both refusals of the username form, when neither field is given and
        /// when both are; it lands on the member id field.
        /// </summary>
        private const string OnlyOne = "You must enter either a member id or an email address.";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test calls TestApp.Start before
        /// anything else.
        /// </summary>
        public LoggedOutTests()
        {
            TestApp.Start();
        }

        /// <summary>
        /// Runs the login page's forgot-credentials command, then the chosen command of the
        /// forgot-credentials view model, and returns the view model of type T that TestApp finds
        /// afterwards; the order matters, as the second view model is looked up only after the
        /// first command has run.
        /// </summary>
        private static T Open<T>(System.Func<ForgotCredentialsViewModel, System.Windows.Input.ICommand> form)
        {
            TestApp.Execute(TestApp.ViewModel<LoginViewModel>().ForgotCredentialsCommand);
            TestApp.Execute(form(TestApp.ViewModel<ForgotCredentialsViewModel>()));
            return TestApp.ViewModel<T>();
        }

        [Fact]
        public void AWrongPasswordAlertsAndStaysAndTheRightOneOpensTheMemberTabs()
        {
            var login = TestApp.ViewModel<LoginViewModel>();
            login.Username = "jsmith";
            login.Password = "wrong";
            // Matches the dialog stub's Alert format, title then message; only this prefix is
            // checked, so the button text in brackets is ignored.
            Assert.Contains("[alert] Log In: The username or password is not correct.", TestApp.Execute(login.LoginCommand));
            Assert.IsType<LoginView>(TestApp.Page);

            login.Password = "Coding2026!";
            TestApp.Execute(login.LoginCommand);
            // After a correct login the main page is a NavigationPage whose root is the member
            // tabs, and the signed-in member is held statically on AuthenticatedViewModelBase.
            Assert.IsType<MainView>(((NavigationPage)Application.Current.MainPage).RootPage);
            Assert.Equal("jane.smith@example.com", AuthenticatedViewModelBase.CurrentMember.Email);
        }

        [Fact]
        public void ForgotOpensEachFormModallyAndCancelReturnsToLogin()
        {
            Open<ForgotUsernameViewModel>(forgot => forgot.ForgotUsername);
            Assert.IsType<ForgotUsernameView>(TestApp.Page);
            // Closing the modal form goes back to the forgot-credentials page, whose view model
            // the next line asks for.
            TestApp.Run(() => Application.Current.MainPage.Navigation.PopModalAsync());
            TestApp.Execute(TestApp.ViewModel<ForgotCredentialsViewModel>().ForgotPassword);
            Assert.IsType<ForgotPasswordView>(TestApp.Page);
            TestApp.Run(() => Application.Current.MainPage.Navigation.PopModalAsync());
            // Cancel on the forgot-credentials page must bring the login page back on top.
            TestApp.Execute(TestApp.ViewModel<ForgotCredentialsViewModel>().Cancel);
            Assert.IsType<LoginView>(TestApp.Page);
        }

        /// <summary>
        /// Either field alone is enough: a member id with an empty email passes like an email with
        /// no id, and each expected line is what the backend's SendUsername prints.
        /// </summary>
        [Theory]
        [InlineData(null, "jane.smith@example.com", "[mail] to jane.smith@example.com: Your CALRILIO username is jsmith.")]
        [InlineData("1002", "", "[mail] to robert.lee@example.org: Your CALRILIO username is rlee.")]
        public void ForgotUsernameSendsTheMailAndThanks(string memberId, string email, string mail)
        {
            var form = Open<ForgotUsernameViewModel>(forgot => forgot.ForgotUsername);
            form.MemberId.Value = memberId;
            form.Email.Value = email;
            Assert.Contains(mail, TestApp.Execute(form.SendForgotUsernameCommand));
            Assert.IsType<ThankYouView>(TestApp.Page);
        }

        /// <summary>
        /// Rows: nothing given, both given, an email ending at the @, and an id containing the
        /// letter o; each expects every field's first error, or null where it has none.
        /// </summary>
        [Theory]
        [InlineData(null, null, OnlyOne, null)]
        [InlineData("1002", "robert.lee@example.org", OnlyOne, null)]
        [InlineData(null, "robert.lee@", null, "Enter a valid email address.")]
        [InlineData("10o2", null, "A member id has digits only.", null)]
        public void ForgotUsernameRefusesAFormThatIsNotRight(string memberId, string email, string memberIdError, string emailError)
        {
            var form = Open<ForgotUsernameViewModel>(forgot => forgot.ForgotUsername);
            form.MemberId.Value = memberId;
            form.Email.Value = email;
            // A refusal is checked both by no mail line appearing and by the form staying on top.
            Assert.DoesNotContain("[mail]", TestApp.Execute(form.SendForgotUsernameCommand));
            Assert.IsType<ForgotUsernameView>(TestApp.Page);
            Assert.Equal(memberIdError, form.MemberId.Errors.Count > 0 ? form.MemberId.Errors[0] : null);
            Assert.Equal(emailError, form.Email.Errors.Count > 0 ? form.Email.Errors[0] : null);
        }

        [Fact]
        public void ForgotUsernameOfflineSendsNothingAndStays()
        {
            var form = Open<ForgotUsernameViewModel>(forgot => forgot.ForgotUsername);
            form.Email.Value = "jane.smith@example.com";
            // CrossConnectivity.Current is one shared instance, so this setting holds for later
            // code in the process unless something sets it back.
            CrossConnectivity.Current.IsConnected = false;
            Assert.DoesNotContain("[mail]", TestApp.Execute(form.SendForgotUsernameCommand));
            Assert.IsType<ForgotUsernameView>(TestApp.Page);
        }

        [Theory]
        [InlineData("mgarcia", null, null, "[mail] to maria.garcia@example.net: Reset the password of mgarcia")]
        [InlineData(null, "1001", null, "[mail] to jane.smith@example.com: Reset the password of jsmith")]
        [InlineData(null, null, "robert.lee@example.org", "[mail] to robert.lee@example.org: Reset the password of rlee")]
        [InlineData("mgarcia", "1001", null, null)]
        [InlineData(null, null, null, null)]
        public void ForgotPasswordTakesExactlyOneOfUsernameMemberIdAndEmail(string username, string memberId, string email, string mail)
        {
            var form = Open<ForgotAccountViewModel>(forgot => forgot.ForgotPassword);
            form.Username.Value = username;
            form.MemberId.Value = memberId;
            form.Email.Value = email;
            var output = TestApp.Execute(form.SendForgotPasswordCommand);
            if (mail == null)
            {
                Assert.IsType<ForgotPasswordView>(TestApp.Page);
                Assert.Equal("You must enter either a username, a member id or an email address.", form.Username.Errors[0]);
            }
            else
            {
                Assert.Contains(mail, output);
                Assert.IsType<ThankYouView>(TestApp.Page);
            }
        }

        [Fact]
        public void ThankYouCallsShowsTheContactLinksAndGoesBackToLogin()
        {
            // The thank-you page is set straight in as main page rather than reached through a
            // form.
            Application.Current.MainPage = new ThankYouView();
            var thanks = TestApp.ViewModel<ThankYouViewModel>();
            // The call command opens a tel: URI, which the platform stub prints after [open].
            Assert.Contains("[open] tel:18005550100", TestApp.Execute(thanks.CallCalrilio));
            TestApp.Execute(thanks.NavigateContactUsLoggedOut);
            // The contact page's links are expected to be those the backend's GetContactUsLinks
            // route serves.
            Assert.Equal("https://example.com/contact", TestApp.ViewModel<ContactUsViewModel>().Links.ContactUsUrl);
            TestApp.Execute(thanks.BackToLogin);
            // Back to login must leave the login page on top again.
            Assert.IsType<LoginView>(TestApp.Page);
        }
    }
}
