/*
 * Builds the page from its compiled XAML alone; no binding context is set in code.
 */
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CEUScannerView : BaseView
    {
        public CEUScannerView()
        {
            InitializeComponent();
        }
    }
}
