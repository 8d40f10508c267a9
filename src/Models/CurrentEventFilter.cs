/*
 * Holds one process-wide set of event-search settings in static properties, so every caller reads
 * and writes the same values. Reset restores the date window and clears the event-type flags.
 * CreateRequest copies the current values into a new EventFilterRequest. The type flags are not
 * copied, so they never reach that request. FromDate and ToDate stay at DateTime.MinValue until
 * Reset runs or they are set.
 */
using Calrilio.Membership.Helpers;
using System;

namespace Calrilio.Membership.Models
{
    public static class CurrentEventFilter
    {
        public static DateTime FromDate { get; set; }
        public static DateTime ToDate { get; set; }
        public static bool IsConference { get; set; }
        public static bool IsLocalChapter { get; set; }
        public static bool IsMeeting { get; set; }
        public static bool IsWebinar { get; set; }
        public static bool IsWorkshop { get; set; }
        public static bool IsExam { get; set; }
        public static bool IsExamPrep { get; set; }
        public static bool IsSeminar { get; set; }

        public static string CountryName { get; set; }
        public static string RegionName { get; set; }
        /// <summary>
        /// Distance is held as a string and passed through unchanged as the request's Proximity.
        /// </summary>
        public static string Miles { get; set; }
        public static string ZipCode { get; set; }

        public static string ExamIndex { get; set; }
        public static string LocalChapter { get; set; }

        /// <summary>
        /// Only the date range and event-type flags are cleared; country, region, miles, zip code,
        /// exam index and local chapter keep their previous values.
        /// </summary>
        public static void Reset()
        {
            FromDate = DateTime.Now.Date;
            // The window runs from today's midnight to the same date one year later, so Reset on
            // day D gives D through D plus one year.
            ToDate = DateTime.Now.Date.AddYears(1);
            IsSeminar = false;
            IsExamPrep = false;
            IsExam = false;
            IsWebinar = false;
            IsWorkshop = false;
            IsMeeting = false;
            IsLocalChapter = false;
            IsConference = false;
        }

        /// <summary>
        /// Each call builds a new request from the values at that moment, so later changes to this
        /// class do not alter requests already returned.
        /// </summary>
        public static EventFilterRequest CreateRequest()
        {
            EventFilterRequest eventFilterRequest = new EventFilterRequest
            {
                StartDate = FromDate,
                EndDate = ToDate,
                Country = CountryName,
                Region = RegionName,
                ZipCode = ZipCode,
                Proximity = Miles,
                LocalChapter = LocalChapter,
                ExamIndex = ExamIndex
            };
            return eventFilterRequest;
        }
    }
}
