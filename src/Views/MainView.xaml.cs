using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    /// <summary>
    /// The member's tabs: home, CEUs, certifications and the member menu.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainView : TabbedPage
    {
        public MainView()
        {
            InitializeComponent();
        }
    }
}
