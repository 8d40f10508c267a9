/*
 * Builds the page from compiled XAML and binds a new ForgotUsernameViewModel, whose send command
 * the logged-out tests run.
 */
using Calrilio.Membership.ViewModels;
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotUsernameView : BaseView
    {
        public ForgotUsernameView()
        {
            InitializeComponent();
            BindingContext = new ForgotUsernameViewModel();
        }
    }
}
