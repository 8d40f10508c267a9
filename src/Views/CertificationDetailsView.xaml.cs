/*
 * Puts the given name in the page title and in the element called name; InitializeComponent must
 * run first, as it creates that element.
 */
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CertificationDetailsView : BaseView
    {
        public CertificationDetailsView(string name)
        {
            InitializeComponent();
            Title = name;
            this.name.Text = name;
        }
    }
}
