/*
 * Builds the admin main page from its XAML; no binding context is set here.
 */
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdminMainView : BaseView
    {
        public AdminMainView()
        {
            InitializeComponent();
        }
    }
}
