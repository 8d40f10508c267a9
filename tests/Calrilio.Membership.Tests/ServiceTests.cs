/*
 * Exercises the services registered in ViewModelLocator against the in-process backend that
 * TestApp starts, with no member signed in. Call blocks on an async service method inside
 * TestApp.Run and returns its result, and any exception reaches the test. Offline switches the
 * connectivity plugin so the services take their disconnected branch. TestApp.Start reconnects
 * before the next test. Several tests call a service online first and then offline, which shows
 * that each successful response is cached and served again when there is no connection.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Calrilio.Membership.Models;
using Calrilio.Membership.Services.Base;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.ViewModels;
using Plugin.Connectivity;

namespace Calrilio.Membership.Tests
{
    /// <summary>
    /// The services as ViewModelLocator registers them, against the backend replacement.
    /// </summary>
    public class ServiceTests
    {
        /// <summary>
        /// A chapter that has exactly one meeting in the backend data for the quarter queried
        /// below.
        /// </summary>
        private static readonly Guid Chapter = new Guid("5b7c2a6e-1f0d-4c8e-9a51-3e2f6d7b8c91");

        public ServiceTests()
        {
            TestApp.Start();
        }

        /// <summary>
        /// Resolves through the same locator the app uses, so the tests get the registered
        /// implementations and not new instances built here.
        /// </summary>
        private static T Service<T>() => ViewModelLocator.Locator.GetInstance<T>();

        /// <summary>
        /// The result is captured by the closure. TestApp.Run returns the captured console output,
        /// which is thrown away here. Exceptions from the call are not caught, and the archive test
        /// depends on that.
        /// </summary>
        private static T Call<T>(Func<Task<T>> call)
        {
            T result = default;
            TestApp.Run(async () => result = await call());
            return result;
        }

        private static void Offline() => CrossConnectivity.Current.IsConnected = false;

        [Fact]
        public void LatestMagazineIsTheNewestIssueAndServedFromTheCacheOffline()
        {
            var magazines = Service<IMagazineService>();
            // The online call fills the cache, and the offline call after it returns the same
            // issue.
            Assert.Equal("HBM December 2026", Call(magazines.GetLatestMagazine).Title);
            Offline();
            Assert.Equal("Coding for telehealth visits", Call(magazines.GetLatestMagazine).HbmIssueTitle);
        }

        [Fact]
        public void LatestMagazineOfflineWithNothingCachedHasAnEmptyTitle()
        {
            Offline();
            // With no connection and an empty cache, the service returns an object with an empty
            // Title rather than null.
            Assert.Equal(string.Empty, Call(Service<IMagazineService>().GetLatestMagazine).Title);
        }

        [Fact]
        public void MagazineArchivesAreNewestFirstForAMemberAndRefusedForAStranger()
        {
            var magazines = Service<IMagazineService>();
            // A member's GUID returns three issues, newest first. An unknown GUID throws
            // HttpRequestException instead of returning an empty list.
            var issues = Call(() => magazines.GetLatestMagazineArchives(new Guid("7a1e9b34-2c6d-4f58-8e07-b3a9c1d2e4f6")));
            Assert.Equal(new[] { "HBM December 2026", "HBM November 2026", "HBM October 2026" }, issues.ConvertAll(issue => issue.Title));
            Assert.Throws<HttpRequestException>(() => Call(() => magazines.GetLatestMagazineArchives(Guid.NewGuid())));
        }

        [Fact]
        public void ChapterMeetingsAreThoseOfThatChapterInThatQuarter()
        {
            // The year and quarter filter together with the chapter: the same quarter of another
            // year yields an empty list, not null.
            var meetings = Call(() => Service<IMarkAttendanceService>().GetChapterMeetings(2026, 2, Chapter));
            Assert.Equal("Chapter meeting: payer audits", Assert.Single(meetings).Title);
            Assert.Empty(Call(() => Service<IMarkAttendanceService>().GetChapterMeetings(2025, 2, Chapter)));
        }

        [Fact]
        public void AttendanceIsRecordedOnceAndRefusedForAnUnknownEvent()
        {
            var attendance = Service<IMarkAttendanceService>();
            var schedule = new Guid("11111111-2222-4333-8444-555555555501");
            // The first scan for the schedule marks attendance. The same scan again is not marked
            // and returns a message instead.
            Assert.True(Call(() => attendance.GetScanningResult(schedule, 1003, 1001)).IsMarked);
            var repeat = Call(() => attendance.GetScanningResult(schedule, 1003, 1001));
            Assert.False(repeat.IsMarked);
            Assert.Equal("Attendance is already recorded.", repeat.Message);

            // This overload takes an event code string and a single id, and an unknown code comes
            // back as a message, not an exception.
            Assert.True(Call(() => attendance.GetScanningResult("IDX-2603", 1002)).IsMarked);
            Assert.Equal("Unknown event.", Call(() => attendance.GetScanningResult("IDX-0000", 1002)).Message);
        }

        [Fact]
        public void AnEventIsALocalChaptersWhenItHasAChapter()
        {
            var attendance = Service<IMarkAttendanceService>();
            Assert.True(Call(() => attendance.GetTypeOfEvent("LC2602")));
            Assert.False(Call(() => attendance.GetTypeOfEvent("WB2604")));
        }

        [Fact]
        public void AttendanceCallsOfflineSendNothing()
        {
            Offline();
            var attendance = Service<IMarkAttendanceService>();
            // Offline, both calls return null without sending anything. After reconnecting, the
            // same scan is still marked, which shows the offline attempt recorded nothing.
            Assert.Null(Call(() => attendance.GetChapterMeetings(2026, 1, Chapter)));
            Assert.Null(Call(() => attendance.GetScanningResult("IDX-2604", 1001)));
            CrossConnectivity.Current.IsConnected = true;
            Assert.True(Call(() => attendance.GetScanningResult("IDX-2604", 1001)).IsMarked);
        }

        [Fact]
        public void RecoveryMailIsSentForAMemberAndNotForAStranger()
        {
            var recovery = Service<IForgotAccountService>();
            bool sent = false;
            // Run is used directly so the console output can be checked for the mail line. The
            // address is matched regardless of case and printed in lower case.
            var mail = TestApp.Run(async () => sent = await recovery.ForgotUsername("Robert.Lee@example.org"));
            Assert.True(sent);
            Assert.Contains("[mail] to robert.lee@example.org: Your CALRILIO username is rlee.", mail);
            Assert.False(Call(() => recovery.ForgotUsername("nobody@example.org")));
            // The other overloads look the member up by id, username or email. An unknown id
            // returns false instead of throwing.
            Assert.True(Call(() => recovery.ForgotUsername(1001)));
            Assert.True(Call(() => recovery.ForgotPasswordByUsername("mgarcia")));
            Assert.True(Call(() => recovery.ForgotPasswordByEmail("jane.smith@example.com")));
            Assert.True(Call(() => recovery.ForgotPassword(1002)));
            Assert.False(Call(() => recovery.ForgotPassword(9999)));
        }

        [Fact]
        public void ACaseIsKeptWhenItHasAnAddressAndAMessage()
        {
            var contactUs = Service<IContactUsService>();
            var full = new ContactUsRequest { FullName = "Jane Smith", Email = "jane.smith@example.com", Message = "My CEUs are missing." };
            bool kept = false;
            // The returned output carries the case line with name, address and message, and the
            // call returns true.
            Assert.Contains("from Jane Smith <jane.smith@example.com>: My CEUs are missing.", TestApp.Run(async () => kept = await contactUs.CreateSalesforceCase(full)));
            Assert.True(kept);
            // A request that has only an email is refused, and so is null. Both return false.
            Assert.False(Call(() => contactUs.CreateSalesforceCase(new ContactUsRequest { Email = "jane.smith@example.com" })));
            Assert.False(Call(() => contactUs.CreateSalesforceCase(null)));
        }

        [Fact]
        public void LinksToolsAndVersionComeFromTheBackendAndFromTheCacheOffline()
        {
            // Each online call fills its own cache entry. The offline calls below read other
            // fields of the same cached objects.
            Assert.Equal("https://example.com/faq", Call(Service<IContactUsService>().GetContactUsUrl).FaqUrl);
            Assert.Equal(2, Call(Service<IToolService>().GetToolInfo).Count);
            Assert.Equal("4.2.1", Call(Service<IVersionInfo>().GetVersionInfo).IOSVersion);
            Offline();
            Assert.Equal("https://example.com/chat", Call(Service<IContactUsService>().GetContactUsUrl).LiveChatUrl);
            Assert.Equal("Code lookup", Call(Service<IToolService>().GetToolInfo)[0].Title);
            Assert.Equal("4.2.0", Call(Service<IVersionInfo>().GetVersionInfo).AndroidVersion);
        }

        [Fact]
        public void AWebinarIsFoundByItsTitleAndAMissOfflineKeepsTheLastOne()
        {
            var webinars = Service<IWebinarService>();
            // Titles containing punctuation match exactly, and a title with no match returns null.
            Assert.Equal("https://example.com/webinars/em-modifiers", Call(() => webinars.GetWebinarDetails("E/M & modifiers?", 1001)).Url);
            Assert.Null(Call(() => webinars.GetWebinarDetails("No such webinar", 1001)));
            Offline();
            // Offline, any title returns the last webinar fetched.
            Assert.Equal("E/M & modifiers?", Call(() => webinars.GetWebinarDetails("anything", 1001)).Title);
        }

        [Fact]
        public void AFailedCallLeavesLastErrorAndTheDefault()
        {
            // Pointing the base address at a path with no API makes every request fail with 404.
            ViewModelLocator.BaseApiAddress = TestApp.BackendAddress + "/nowhere";
            var version = Service<IVersionInfo>();
            // Each service reports failure in its own way: null, empty title, false or empty list.
            // LastError sits on ServiceBase, which is why the service is cast.
            Assert.Null(Call(version.GetVersionInfo));
            Assert.Contains("404", ((ServiceBase)version).LastError);
            Assert.Equal(string.Empty, Call(Service<IMagazineService>().GetLatestMagazine).Title);
            Assert.False(Call(() => Service<IForgotAccountService>().ForgotUsername("jane.smith@example.com")));
            Assert.Empty(Call(Service<IToolService>().GetToolInfo));
        }

        [Fact]
        public void SignInChecksThePasswordAndTheProfileIsReadById()
        {
            var members = Service<IMemberService>();
            Assert.Equal(1001, Call(() => members.Login("jsmith", "Coding2026!")).Id);
            // The password check tells case apart. A failed sign-in returns null and puts the 401
            // status in LastError.
            Assert.Null(Call(() => members.Login("jsmith", "coding2026!")));
            Assert.Contains("401", ((ServiceBase)members).LastError);
            Assert.Equal("Luisa", Call(() => members.GetMemberProfile(1003)).MiddleName);
        }
    }
}
