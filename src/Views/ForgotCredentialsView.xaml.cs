/*
 * Loads the page's compiled XAML, keeps its content inside the iOS safe area, and binds it to a
 * new ForgotCredentialsViewModel.
 */
using Calrilio.Membership.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
namespace Calrilio.Membership.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotCredentialsView : Calrilio.Membership.Views.BaseView {
        public ForgotCredentialsView() {
            InitializeComponent();
            On<iOS>().SetUseSafeArea(true);
            // Each constructed view gets its own view model instance.
            BindingContext = new ForgotCredentialsViewModel();
        }
    }
}
