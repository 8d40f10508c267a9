using System;
using System.Windows.Input;
using Calrilio.Membership.ViewModels.Base;
using Calrilio.Membership.Views;
using Xamarin.Forms;

namespace Calrilio.Membership.ViewModels
{
    /// <summary>
    /// After a recovery request: call member services, contact them, or go back to sign in.
    /// </summary>
    public class ThankYouViewModel : ViewModelBase
    {
        public ICommand CallCalrilio => new Command(() => Device.OpenUri(new Uri("tel:18005550100")));

        public ICommand NavigateContactUsLoggedOut => new Command(async () => await Application.Current.MainPage.Navigation.PushModalAsync(new ContactUsView()));

        public ICommand BackToLogin => new Command(() => Application.Current.MainPage = new LoginView());
    }
}
