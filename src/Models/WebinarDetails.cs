using System;

namespace Calrilio.Membership.Models
{
    /// <summary>
    /// A webinar found by its title.
    /// </summary>
    public class WebinarDetails
    {
        public string Title { get; set; }
        public DateTime? Start { get; set; }
        public string Url { get; set; }
    }
}
