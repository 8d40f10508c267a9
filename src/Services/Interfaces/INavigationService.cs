using System.Threading.Tasks;

namespace Calrilio.Membership.Services.Interfaces
{
    /// <summary>
    /// Pushes the member pages onto the app's navigation page.
    /// </summary>
    public interface INavigationService
    {
        Task NavigateToHBMLibrary();
        /// <summary>
        /// Shows url in a web view page; the other arguments are taken as the callers pass them.
        /// </summary>
        Task NavigateToWebView(string url, string trackerUrl, bool flag1, bool flag2, bool flag3, bool flag4, bool flag5);
        Task NavigateToCertificationDetails(string name);
        Task NavigateToCEUsInstruction(bool animated);
        Task NavigateToCEUHome(bool animated);
        Task ShowCEUScannerPage();
        Task ShowAdminMainPage();
        Task NavigateMembership();
        Task NavigateMembershipPurchase();
    }
}
