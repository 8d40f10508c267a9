namespace Calrilio.Membership.Models
{
    /// <summary>
    /// The app versions published for each platform.
    /// </summary>
    public class MobileVersion
    {
        public string AndroidVersion { get; set; }
        public string IOSVersion { get; set; }
        public bool IsForceUpdate { get; set; }
    }
}
