/*
 * Declares the recovery requests: a forgotten username by e-mail or id, and a forgotten password
 * by e-mail, username or id, each answered with a bool.
 */
using System.Threading.Tasks;

namespace Calrilio.Membership.Services.Interfaces
{
    public interface IForgotAccountService
    {
        Task<bool> ForgotUsername(string email);
        Task<bool> ForgotUsername(int id);
        Task<bool> ForgotPasswordByEmail(string email);
        Task<bool> ForgotPasswordByUsername(string username);
        Task<bool> ForgotPassword(int id);
    }
}
