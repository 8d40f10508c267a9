namespace Calrilio.Membership.Models
{
    /// <summary>
    /// One of the member tools.
    /// </summary>
    public class Tool
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
    }
}
