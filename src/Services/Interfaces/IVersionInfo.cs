/*
 * Declares reading the app versions published for each platform.
 */
using System.Threading.Tasks;
using Calrilio.Membership.Models;

namespace Calrilio.Membership.Services.Interfaces
{
    public interface IVersionInfo
    {
        Task<MobileVersion> GetVersionInfo();
    }
}
