// Stand-in for Plugin.Connectivity, which no registry here serves: connected unless a caller
// turns it off.
namespace Plugin.Connectivity
{
    public class CrossConnectivity
    {
        public static CrossConnectivity Current { get; } = new CrossConnectivity();

        public bool IsConnected { get; set; } = true;
    }
}
