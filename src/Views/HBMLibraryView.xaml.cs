/*
 * Builds the page from compiled XAML, then gives it its own new HBMLibraryViewModel as binding
 * context.
 */
using Calrilio.Membership.ViewModels;
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HBMLibraryView : BaseView
    {
        public HBMLibraryView()
        {
            InitializeComponent();
            BindingContext = new HBMLibraryViewModel();
        }
    }
}
