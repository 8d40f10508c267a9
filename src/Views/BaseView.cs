using Calrilio.Membership.ViewModels.Base;
using Xamarin.Forms;

namespace Calrilio.Membership.Views
{
    /// <summary>
    /// A page whose view model is initialized each time the page appears.
    /// </summary>
    public class BaseView : ContentPage
    {
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (BindingContext is ViewModelBase viewModel)
            {
                await viewModel.InitializeAsync();
            }
        }
    }
}
