/*
 * Declares finding a webinar's details by its title and a customer number.
 */
using System.Threading.Tasks;
using Calrilio.Membership.Models;

namespace Calrilio.Membership.Services.Interfaces
{
    public interface IWebinarService
    {
        Task<WebinarDetails> GetWebinarDetails(string title, int coustomer);
    }
}
