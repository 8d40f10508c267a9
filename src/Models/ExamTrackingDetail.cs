/*
 * Pairs a track number with a void flag, both held as strings.
 */
namespace Calrilio.Membership.Models
{
    public class ExamTrackingDetail
    {
        public string TrackNumber { get; set; }
        public string VoidFlag { get; set; }
    }
}
