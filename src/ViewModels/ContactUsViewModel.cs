/*
 * Reads the contact links from the contact service when InitializeAsync runs and keeps them in
 * Links, raising a change so that bound views refresh.
 */
using System.Threading.Tasks;
using Calrilio.Membership.Models;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.ViewModels.Base;

namespace Calrilio.Membership.ViewModels
{
    /// <summary>
    /// The contact links, read when the page appears.
    /// </summary>
    public class ContactUsViewModel : ViewModelBase
    {
        private LinkUrl _links;

        public LinkUrl Links
        {
            get => _links;
            set => SetPropertyAndRaise(ref _links, value);
        }

        public override async Task InitializeAsync()
        {
            // The service is resolved from the locator on each run, and Links stays null until
            // this call returns.
            Links = await ViewModelLocator.Locator.GetInstance<IContactUsService>().GetContactUsUrl();
        }
    }
}
