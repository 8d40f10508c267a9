/*
 * Shows the given URL as the text of the element named address and loads it as the web view's
 * source.
 */
using Xamarin.Forms.Xaml;

namespace Calrilio.Membership.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebPageView : BaseView
    {
        public WebPageView(string url)
        {
            InitializeComponent();
            address.Text = url;
            web.Source = url;
        }
    }
}
