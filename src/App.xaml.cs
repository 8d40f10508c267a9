using Calrilio.Membership.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership
{
    /// <summary>
    /// The app the phone's host creates; it starts on the login page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            MainPage = new LoginView();
        }
    }
}
