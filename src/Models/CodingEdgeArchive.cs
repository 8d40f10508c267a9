namespace Calrilio.Membership.Models
{
    /// <summary>
    /// One magazine issue: its title, description, thumbnail and the link to read it.
    /// </summary>
    public class CodingEdgeArchive
    {
        public string Title { get; set; }
        public string HbmIssueTitle { get; set; }
        public string HbmThumbnail { get; set; }
        public string EMagazine { get; set; }
    }
}
