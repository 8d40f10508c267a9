/*
 * Each method creates a new page and pushes it onto the navigation of
 * Application.Current.MainPage, which after sign-in is the NavigationPage that LoginViewModel
 * sets, so these calls belong to the signed-in part of the app.
 */
using System.Threading.Tasks;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.Views;
using Xamarin.Forms;

namespace Calrilio.Membership.Services
{
    /// <summary>
    /// Pushes the member pages onto the app's navigation page.
    /// </summary>
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// Animation is on unless the caller passes false, and the returned task completes when the
        /// push completes.
        /// </summary>
        private static Task Push(Page page, bool animated = true)
        {
            return Application.Current.MainPage.Navigation.PushAsync(page, animated);
        }

        public Task NavigateToHBMLibrary() => Push(new HBMLibraryView());

        /// <summary>
        /// Only url is passed on to the page.
        /// </summary>
        public Task NavigateToWebView(string url, string trackerUrl, bool flag1, bool flag2, bool flag3, bool flag4, bool flag5) => Push(new WebPageView(url));

        public Task NavigateToCertificationDetails(string name) => Push(new CertificationDetailsView(name));

        /// <summary>
        /// The CEU instruction and CEU home pages pass the caller's animated choice through to the
        /// push.
        /// </summary>
        public Task NavigateToCEUsInstruction(bool animated) => Push(new CEUsInstructionView(), animated);

        public Task NavigateToCEUHome(bool animated) => Push(new AddCEUsView(), animated);

        public Task ShowCEUScannerPage() => Push(new CEUScannerView());

        public Task ShowAdminMainPage() => Push(new AdminMainView());

        public Task NavigateMembership() => Push(new MembershipView());

        public Task NavigateMembershipPurchase() => Push(new MembershipPurchaseView());
    }
}
