/*
 * Declares signing a member in by username and password, and reading a profile by id.
 */
using System.Threading.Tasks;
using Calrilio.Membership.Models;

namespace Calrilio.Membership.Services.Interfaces
{
    public interface IMemberService
    {
        Task<Member> Login(string username, string password);
        Task<Member> GetMemberProfile(int id);
    }
}
