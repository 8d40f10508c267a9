/*
 * Builds the page from its compiled XAML only, setting no view model from code.
 */
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CEUsInstructionView : BaseView
    {
        public CEUsInstructionView()
        {
            InitializeComponent();
        }
    }
}
