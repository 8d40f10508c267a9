/*
 * Declares the contact calls: sending a question as a case and reading the contact page's links.
 */
using System.Threading.Tasks;
using Calrilio.Membership.Models;

namespace Calrilio.Membership.Services.Interfaces
{
    public interface IContactUsService
    {
        Task<bool> CreateSalesforceCase(ContactUsRequest contactUsRequest);
        Task<LinkUrl> GetContactUsUrl();
    }
}
