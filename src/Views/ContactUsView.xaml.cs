/*
 * Builds the page from compiled XAML, then binds a fresh ContactUsViewModel, so each page keeps
 * its own state.
 */
using Calrilio.Membership.ViewModels;
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactUsView : BaseView
    {
        public ContactUsView()
        {
            InitializeComponent();
            BindingContext = new ContactUsViewModel();
        }
    }
}
