namespace Calrilio.Membership.Models
{
    /// <summary>
    /// A question sent to member services as a case.
    /// </summary>
    public class ContactUsRequest
    {
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }
    }
}
