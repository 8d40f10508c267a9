/*
 * Builds the page from compiled XAML and binds a new ForgotAccountViewModel, the type the password
 * form's tests drive.
 */
using Calrilio.Membership.ViewModels;
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordView : BaseView
    {
        public ForgotPasswordView()
        {
            InitializeComponent();
            BindingContext = new ForgotAccountViewModel();
        }
    }
}
