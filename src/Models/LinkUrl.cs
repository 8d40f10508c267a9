namespace Calrilio.Membership.Models
{
    /// <summary>
    /// The links of the contact page.
    /// </summary>
    public class LinkUrl
    {
        public string ContactUsUrl { get; set; }
        public string FaqUrl { get; set; }
        public string LiveChatUrl { get; set; }
    }
}
