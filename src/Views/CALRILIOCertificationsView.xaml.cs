/*
 * Builds the page from its compiled XAML, then binds a new CALRILIOCertificationsViewModel that
 * each such page owns alone.
 */
using Calrilio.Membership.ViewModels;
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CALRILIOCertificationsView : BaseView
    {
        public CALRILIOCertificationsView()
        {
            InitializeComponent();
            BindingContext = new CALRILIOCertificationsViewModel();
        }
    }
}
