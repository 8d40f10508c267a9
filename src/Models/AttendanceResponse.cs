namespace Calrilio.Membership.Models
{
    /// <summary>
    /// The backend's answer to an attendance scan: whether it was recorded, and why not.
    /// </summary>
    public class AttendanceResponse
    {
        public bool IsMarked { get; set; }
        public string Message { get; set; }
    }
}
