/*
 * Builds the page from its compiled XAML alone, with no view model set in code.
 */
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MembershipPurchaseView : BaseView
    {
        public MembershipPurchaseView()
        {
            InitializeComponent();
        }
    }
}
