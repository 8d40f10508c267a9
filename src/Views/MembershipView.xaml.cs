/*
 * Binds a new MemberViewModelBase after building the compiled XAML, exactly as MemberView does, so
 * both pages show one model type.
 */
using Calrilio.Membership.ViewModels.Base;
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MembershipView : BaseView
    {
        public MembershipView()
        {
            InitializeComponent();
            BindingContext = new MemberViewModelBase();
        }
    }
}
