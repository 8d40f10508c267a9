namespace Calrilio.Membership.ViewModels
{
    public class EventsFilterViewModel
    {
        /// <summary>
        /// True while the events list is filtered.
        /// </summary>
        public static bool IsFilter { get; set; }
    }
}
