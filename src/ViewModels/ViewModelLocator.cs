using Calrilio.Membership.Services;
using Calrilio.Membership.Services.Cache;
using Calrilio.Membership.Services.Interfaces;
using GalaSoft.MvvmLight.Ioc;

namespace Calrilio.Membership.ViewModels
{
    /// <summary>
    /// Holds the app's settings and its service locator, where every service is registered once
    /// with its interface.
    /// </summary>
    public static class ViewModelLocator
    {
        private static readonly ObjectCache cache = new ObjectCache();

        static ViewModelLocator()
        {
            Locator.Register<IDialogService, DialogService>();
            Locator.Register<INavigationService, NavigationService>();
            Locator.Register<IMemberService, MemberService>();
            Locator.Register<IContactUsService, ContactUsService>();
            Locator.Register<IForgotAccountService, ForgotAccountService>();
            Locator.Register<IMagazineService, MagazineService>();
            Locator.Register<IMarkAttendanceService, MarkAttendanceService>();
            Locator.Register<IVersionInfo, VersionInfoService>();
            Locator.Register<IWebinarService, WebinarService>();
            Locator.Register<IToolService, ToolService>();
        }

        public static SimpleIoc Locator => SimpleIoc.Default;

        /// <summary>
        /// The backend's address; by default the backend replacement on this machine.
        /// </summary>
        public static string BaseApiAddress { get; set; } = "http://localhost:5080";

        /// <summary>
        /// The member site's form for adding CEUs.
        /// </summary>
        public static string LinkAddCEUs => BaseApiAddress + "/Member/AddCEUs";

        /// <summary>
        /// The member site's CEU tracker.
        /// </summary>
        public static string LinkCEUsTracker => BaseApiAddress + "/Member/CEUTracker";

        public static ObjectCache GetCache()
        {
            return cache;
        }
    }
}
