/*
 * Holds a fellowship status string and the time it was created.
 */
using System;

namespace Calrilio.Membership.Models
{
    public class FellowshipInfo
    {
        public string FellowshipStatus { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
