/*
 * Builds the page from compiled XAML, then gives it its own new HBMHomeViewModel as binding
 * context.
 */
using Calrilio.Membership.ViewModels;
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HBMHomeView : BaseView
    {
        public HBMHomeView()
        {
            InitializeComponent();
            BindingContext = new HBMHomeViewModel();
        }
    }
}
