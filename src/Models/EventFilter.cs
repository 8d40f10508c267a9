/*
 * Keeps the events screen's filter choices in static properties shared by all callers. These cover
 * title search, date range, event-type flags, a customer-chapter flag and a selected location.
 * Reset returns most of them to defaults. It also clears EventsFilterViewModel.IsFilter, so one
 * call resets state held in two classes. FromDate and ToDate remain DateTime.MinValue until Reset
 * runs or they are assigned.
 */
using Calrilio.Membership.Helpers;
using Calrilio.Membership.ViewModels;
using System;

namespace Calrilio.Membership.Models
{
    public static class EventFilter
    {
        public static bool IsTitleSelected { get; set; }
        public static string EnteredTitle { get; set; }
        public static bool IsFilterApplied { get; set; }
        public static DateTime FromDate { get; set; }
        public static DateTime ToDate { get; set; }
        public static bool IsDateFilter { get; set; }
        public static bool IsEventFilter { get; set; }
        public static bool IsConference { get; set; }
        public static bool IsLocalChapter { get; set; }
        public static bool IsMeeting { get; set; }
        public static bool IsWebinar { get; set; }
        public static bool IsWorkshop { get; set; }
        public static bool IsExam { get; set; }
        public static bool IsExamPrep { get; set; }
        public static bool IsSeminar { get; set; }
        /// <summary>
        /// This flag is separate from IsLocalChapter, and Reset clears both of them.
        /// </summary>
        public static bool IsCustomerLocalChapter { get; set; }

        public static bool IsEventSelected { get; set; }
        public static bool IsLocationSelected { get; set; }
        public static string SelectedCountry { get; set; }
        public static string SelectedRegion { get; set; }
        public static string SelectedZipCode { get; set; }
        public static string SelectedMiles { get; set; }

        public static void Reset()
        {
            // Reset writes to another class's static flag, so calling it also changes what that
            // view model reports.
            EventsFilterViewModel.IsFilter = false;
            IsFilterApplied = false;
            FromDate = DateTime.Now.Date;
            // For example, a Reset on day D sets the range to D at midnight through the same day
            // one year later.
            ToDate = DateTime.Now.Date.AddYears(1);
            // The location strings become empty rather than null, whereas CurrentEventFilter.Reset
            // leaves its location values untouched.
            SelectedMiles = string.Empty;
            SelectedZipCode = string.Empty;
            SelectedRegion = string.Empty;
            SelectedCountry = string.Empty;
            IsEventSelected = false;
            // IsTitleSelected, EnteredTitle and IsLocationSelected are not cleared here, so they
            // survive a reset.
            IsCustomerLocalChapter = false;
            IsLocalChapter = false;
            IsSeminar = false;
            IsExamPrep = false;
            IsExam = false;
            IsWebinar = false;
            IsWorkshop = false;
            IsMeeting = false;
            IsConference = false;
            IsEventFilter = false;
            IsDateFilter = false;
        }
    }
}
