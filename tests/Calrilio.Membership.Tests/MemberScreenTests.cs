/*
 * Drives the signed-in member screens through TestApp: each test starts the app fresh, signs in
 * through the login command, then runs view-model commands and checks the page on top, view-model
 * properties, or the alert text captured from standard output. Connectivity and the
 * camera-permission answer are switched through the plugin singletons to steer each branch.
 * TestApp.Back pops the pushed page, so later steps again start from the tab. Because xUnit runs
 * the constructor once per test, no navigation, cache or member change carries over between tests.
 */
using System;
using Calrilio.Membership.ViewModels;
using Calrilio.Membership.ViewModels.Base;
using Calrilio.Membership.Views;
using Plugin.Connectivity;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace Calrilio.Membership.Tests
{
    /// <summary>
    /// The member tabs and the pages they navigate to, signed in as a member of data.json.
    /// </summary>
    public class MemberScreenTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets a new app that is online,
        /// has an empty cache and has the member signed in.
        /// </summary>
        public MemberScreenTests()
        {
            TestApp.Start("jsmith", "Coding2026!");
        }

        [Fact]
        public void HomeShowsTheNewestIssueAndItsLibraryTheMembersIssues()
        {
            var home = TestApp.ViewModel<HBMHomeViewModel>();
            Assert.Equal("HBM December 2026", home.CurrentIssueTitle);
            Assert.Equal("Coding for telehealth visits", home.CurrentIssueDescription);
            // Loading the home page also fills the static link on ViewModelBase, which is shared
            // by all view models.
            Assert.Equal("https://example.com/hbm/2026-12", ViewModelBase.HBMLink);

            // The library shows the member's archive issues, which the backend returns for the
            // signed-in member's customer GUID.
            TestApp.Execute(home.NavigateToHBMList);
            Assert.Equal(3, TestApp.ViewModel<HBMLibraryViewModel>().Issues.Count);
        }

        [Fact]
        public void OfflineTheHomeNeitherLoadsNorNavigates()
        {
            var home = TestApp.ViewModel<HBMHomeViewModel>();
            // Blanking the title lets the test tell whether a reload happened, because a reload
            // would write the title again.
            home.CurrentIssueTitle = "";
            CrossConnectivity.Current.IsConnected = false;
            // Leaving the home tab and coming back gives the home view model a chance to reload
            // while offline.
            TestApp.Tab<AddCEUsViewModel>();
            TestApp.Tab<HBMHomeViewModel>();
            TestApp.Execute(home.NavigateToHBMList);
            Assert.Equal("", home.CurrentIssueTitle);
            // The home view is still on top, so the library command did not push anything while
            // disconnected.
            Assert.IsType<HBMHomeView>(TestApp.Page);
        }

        [Fact]
        public void ALibraryThatCannotBeReadAlerts()
        {
            // A random customer GUID makes the archive request fail, because ServiceTests shows
            // that call throws HttpRequestException for an unknown GUID. The command has to report
            // this as an alert instead of navigating.
            AuthenticatedViewModelBase.CurrentMember.CustomerGuid = Guid.NewGuid();
            Assert.Contains("Can't reach server", TestApp.Execute(TestApp.ViewModel<HBMHomeViewModel>().NavigateToHBMList));
        }

        [Fact]
        public void CEUsOpenTheInstructionsAndTheFormWithAndWithoutTheIndexAfterARefreshedProfile()
        {
            var ceus = TestApp.Tab<AddCEUsViewModel>();
            TestApp.Execute(ceus.NavigateCeusInstructionCommand);
            Assert.IsType<CEUsInstructionView>(TestApp.Page);
            TestApp.Back();

            // A stale email is set before the form opens, so the assertion that follows shows the
            // command reloads the profile from the backend first.
            AuthenticatedViewModelBase.CurrentMember.Email = "stale@example.com";
            // The parameter picks the URL: "0" opens the bare add-CEUs link and "1" appends the
            // query that drops the index.
            TestApp.Execute(ceus.NavigateAddCeuswebPageCommand, "0");
            Assert.Equal("jane.smith@example.com", AuthenticatedViewModelBase.CurrentMember.Email);
            // Reads the Url of the UrlWebViewSource on the WebView named "web" in the page that
            // was just pushed.
            Assert.Equal(ViewModelLocator.LinkAddCEUs, ((WebView)TestApp.Page.FindByName("web")).Source.GetValue(UrlWebViewSource.UrlProperty));
            TestApp.Back();
            TestApp.Execute(ceus.NavigateAddCeuswebPageCommand, "1");
            Assert.Equal(ViewModelLocator.LinkAddCEUs + "?Index=No", ((WebView)TestApp.Page.FindByName("web")).Source.GetValue(UrlWebViewSource.UrlProperty));
        }

        [Fact]
        public void TheScannerOpensOnlyWithTheCameraPermission()
        {
            var ceus = TestApp.Tab<AddCEUsViewModel>();
            // With a denied answer, only the denial alert is written, the rationale prompt never
            // appears, and the CEUs page stays on top.
            CrossPermissions.Current.UserAnswer = PermissionStatus.Denied;
            var denied = TestApp.Execute(ceus.NavigateToScanerCommand);
            Assert.Contains("[alert] Permission Denied: Can not continue", denied);
            Assert.DoesNotContain("requires your permission", denied);
            Assert.IsType<AddCEUsView>(TestApp.Page);

            CrossPermissions.Current.UserAnswer = PermissionStatus.Granted;
            // With a granted answer, the rationale alert is printed before the scanner page is
            // pushed.
            Assert.Contains("Accessing camera requires your permission", TestApp.Execute(ceus.NavigateToScanerCommand));
            Assert.IsType<CEUScannerView>(TestApp.Page);
        }

        /// <summary>
        /// This test runs once for each certification name, and each detail page must take that
        /// exact name as its title.
        /// </summary>
        [Theory]
        [InlineData("Medical Coding Certification")]
        [InlineData("Medical Billing Certification")]
        [InlineData("Medical Auditing Certification")]
        [InlineData("Medical Documentation Certification")]
        [InlineData("Medical Compliance Certification")]
        [InlineData("Physician Practice Manager Certification")]
        public void EachCertificationOpensItsDetails(string name)
        {
            var certifications = TestApp.Tab<CALRILIOCertificationsViewModel>();
            TestApp.Execute(certifications.ShowCertificationDetailsCommand, name);
            Assert.Equal(name, Assert.IsType<CertificationDetailsView>(TestApp.Page).Title);
        }

        [Fact]
        public void AnUnknownCertificationOpensNothing()
        {
            var certifications = TestApp.Tab<CALRILIOCertificationsViewModel>();
            // A lower-case spelling of a listed name leaves the certifications page on top, so the
            // lookup tells case apart.
            TestApp.Execute(certifications.ShowCertificationDetailsCommand, "medical coding certification");
            Assert.IsType<CALRILIOCertificationsView>(TestApp.Page);
        }

        [Fact]
        public void TheMemberMenuOpensItsPages()
        {
            // The member tab is found by its view model type. The name and expiration shown come
            // from the profile loaded at sign-in.
            var member = TestApp.Tab<MemberViewModelBase>();
            Assert.Equal("Jane A. Smith", member.FullName);
            Assert.Equal(new DateTime(2027, 6, 30), member.ExpirationDate);
            // The menu command routes by its string parameter. Each step is popped before the next
            // one, so every route starts from the member tab.
            TestApp.Execute(member.NavigateSideMenuMemberCommand, "Renew Now");
            Assert.IsType<MembershipPurchaseView>(TestApp.Page);
            TestApp.Back();
            TestApp.Execute(member.NavigateSideMenuMemberCommand, "Membership");
            Assert.IsType<MembershipView>(TestApp.Page);
            TestApp.Back();
            TestApp.Execute(member.NavigateCeusCommand);
            Assert.IsType<AddCEUsView>(TestApp.Page);
            TestApp.Back();
            TestApp.Execute(member.NavigateToAttendanceCommand);
            Assert.IsType<AdminMainView>(TestApp.Page);
        }
    }
}
