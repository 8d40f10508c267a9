using System;

namespace Calrilio.Membership.Models
{
    /// <summary>
    /// A local chapter meeting that counts toward a reimbursement quarter.
    /// </summary>
    public class ChapterReimbursementMeeting
    {
        public Guid EventSchedule { get; set; }
        public string Title { get; set; }
        public DateTime? Start { get; set; }
    }
}
