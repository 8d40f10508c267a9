/*
 * Binds a new MemberViewModelBase, the same view model type MembershipView uses, after building
 * the compiled XAML.
 */
using Calrilio.Membership.ViewModels.Base;
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberView : BaseView
    {
        public MemberView()
        {
            InitializeComponent();
            BindingContext = new MemberViewModelBase();
        }
    }
}
