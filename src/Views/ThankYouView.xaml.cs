/*
 * Code-behind for a XAML page that builds its compiled layout, keeps content inside the iOS safe
 * area, and binds to its own view model.
 */
using Calrilio.Membership.ViewModels;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThankYouView : BaseView
    {
        public ThankYouView()
        {
            InitializeComponent();
            
            // Keeps iOS content clear of the notch and home indicator; other platforms ignore this
            // setting.
            On<iOS>().SetUseSafeArea(true);
            // Each page gets a new view model, so no binding state is shared between instances.
            BindingContext = new ThankYouViewModel(); 
        }
    }
}
