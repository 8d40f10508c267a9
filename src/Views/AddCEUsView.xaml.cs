/*
 * Builds the add-CEUs page from its XAML and binds it to a new AddCEUsViewModel created for each
 * page.
 */
using Calrilio.Membership.ViewModels;
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddCEUsView : BaseView
    {
        public AddCEUsView()
        {
            InitializeComponent();
            BindingContext = new AddCEUsViewModel();
        }
    }
}
