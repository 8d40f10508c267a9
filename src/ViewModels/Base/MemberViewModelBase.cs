/*
 * Exposes the signed-in member's details to bindings and offers commands that open member pages.
 * Display properties read straight from CurrentMember. Each command getter builds a new Command on
 * every read, and each handler resolves INavigationService from ViewModelLocator when it runs.
 */
using Calrilio.Membership.Services.Interfaces;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Calrilio.Membership.ViewModels.Base
{
    public class MemberViewModelBase : AuthenticatedViewModelBase
    {
        #region Fields and Properties        

        public string Email => CurrentMember.Email;

        /// <summary>
        /// FormatName adds a trailing space only to non-blank parts, so first "Ann", middle null
        /// and last "Lee" give "Ann Lee" with no double space.
        /// </summary>
        public string FullName => $"{FormatName(CurrentMember.FirstName)}{FormatName(CurrentMember.MiddleName)}{CurrentMember.LastName}";

        /// <summary>
        /// Built from ViewModelLocator's base API address and the member Id, giving
        /// {base}/api/MemberCard/Get/{Id}.
        /// </summary>
        public string MembershipCardUrl => $"{ViewModelLocator.BaseApiAddress}/api/MemberCard/Get/{CurrentMember.Id}";


        public DateTime? ExpirationDate
        {
            get => CurrentMember.MembershipExpirationDate;
            set
            {
                // The value is written through to CurrentMember rather than to a backing field, so
                // SetPropertyAndRaise can't be used here, and the notice is raised even when the
                // date is unchanged.
                CurrentMember.MembershipExpirationDate = value;
                RaisePropertyChanged(() => ExpirationDate);
            }
        }

        protected string FormatName(string name)
        {
            if (!String.IsNullOrWhiteSpace(name))
            {
                return name + " ";
            }
            else
            {
                return String.Empty;
            }
        }

        #endregion

        #region Commands

        public ICommand NavigateSideMenuMemberCommand
        {
            get
            {
                return new Command<string>(param => NavigateSideMenuMember(param));
            }
        }

        public ICommand NavigateCeusCommand
        {
            get
            {
                return new Command(NavigateCeusPage);
            }
        }

        public ICommand NavigateToAttendanceCommand
        {
            get
            {
                return new Command(NavigateToAttendance);
            }
        }

        #endregion

        #region MemberPages

        private void NavigateToAttendance()
        {
            ViewModelLocator.Locator.GetInstance<INavigationService>().ShowAdminMainPage();
        }

        private async void NavigateCeusPage()
        {
            await ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateToCEUHome(true);
        }

        private void NavigateSideMenuMember(String param)
        {
            // Only the exact string "Renew Now" opens the purchase page, and any other parameter,
            // including null, goes to the membership page.
            if (param == "Renew Now")
                ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateMembershipPurchase();
            else
                ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateMembership();
        }

        #endregion
    }
}
