/*
 * Checks the static state of EventFilter and CurrentEventFilter: Reset must clear every event-type
 * flag, and CurrentEventFilter's request must turn its dates and location into a query string.
 * Flags are reached by name through reflection, so both classes must expose the eight event types
 * under these names.
 */
using System;
using System.Linq;
using Calrilio.Membership.Models;
using Calrilio.Membership.ViewModels;

namespace Calrilio.Membership.Tests
{
    public class EventFilterTests
    {
        /// <summary>
        /// Flags reads exactly these eight, in this order, from both filter classes.
        /// </summary>
        private static readonly string[] EventTypes = { "IsConference", "IsLocalChapter", "IsMeeting", "IsWebinar", "IsWorkshop", "IsExam", "IsExamPrep", "IsSeminar" };

        /// <summary>
        /// Sets static bool properties by name; the null-conditional call skips any name the type
        /// lacks, such as the extra ones.
        /// </summary>
        private static void SetFlags(Type filter, bool value)
        {
            foreach (var name in EventTypes.Append("IsCustomerLocalChapter").Append("IsEventFilter").Append("IsDateFilter").Append("IsFilterApplied"))
                filter.GetProperty(name)?.SetValue(null, value);
        }

        /// <summary>
        /// Unlike SetFlags, this throws when a type lacks one of the eight, because GetProperty
        /// then gives null.
        /// </summary>
        private static bool[] Flags(Type filter) => EventTypes.Select(name => (bool)filter.GetProperty(name).GetValue(null)).ToArray();

        [Fact]
        public void EventFilterResetClearsEveryFlagTheRangeAndTheLocation()
        {
            SetFlags(typeof(EventFilter), true);
            EventsFilterViewModel.IsFilter = true;
            EventFilter.SelectedCountry = "US";
            EventFilter.SelectedMiles = "25";
            EventFilter.Reset();

            Assert.All(Flags(typeof(EventFilter)), Assert.False);
            Assert.False(EventFilter.IsCustomerLocalChapter || EventFilter.IsEventFilter || EventFilter.IsDateFilter || EventFilter.IsFilterApplied);
            Assert.False(EventsFilterViewModel.IsFilter);
            Assert.Equal(DateTime.Today, EventFilter.FromDate);
            Assert.Equal(DateTime.Today.AddYears(1), EventFilter.ToDate);
            // Concatenation turns null into empty text, so this passes whether Reset leaves each
            // location value null or empty.
            Assert.Equal("", EventFilter.SelectedCountry + EventFilter.SelectedMiles + EventFilter.SelectedRegion + EventFilter.SelectedZipCode);
        }

        [Fact]
        public void CurrentEventFilterResetClearsEveryFlagAndItsRequestCarriesTheOtherValues()
        {
            SetFlags(typeof(CurrentEventFilter), true);
            CurrentEventFilter.CountryName = "Trinidad & Tobago";
            CurrentEventFilter.RegionName = " ";
            CurrentEventFilter.ZipCode = "84101";
            CurrentEventFilter.Miles = null;
            CurrentEventFilter.LocalChapter = "Salt Lake City";
            CurrentEventFilter.ExamIndex = "";
            // The location values are set before Reset and still appear in the expected query, so
            // Reset must leave them in place.
            CurrentEventFilter.Reset();
            Assert.All(Flags(typeof(CurrentEventFilter)), Assert.False);

            CurrentEventFilter.FromDate = new DateTime(2026, 3, 5, 14, 30, 0);
            CurrentEventFilter.ToDate = new DateTime(2027, 12, 25);
            // Expected: dates as month/day/year with the 14:30 time dropped, the & and spaces
            // percent-escaped, and the blank region, null miles and empty exam index left out;
            // LocalChapter goes out as localChapters.
            Assert.Equal("&startDate=3/5/2026&endDate=12/25/2027&country=Trinidad%20%26%20Tobago&zipCode=84101&localChapters=Salt%20Lake%20City",
                CurrentEventFilter.CreateRequest().ToQueryString());
        }
    }
}
