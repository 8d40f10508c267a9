/*
 * Requests account-recovery messages for a forgotten username or password by posting to API
 * endpoints under ViewModelLocator.BaseApiAddress. Each public method only picks an endpoint and
 * hands off to one of two helpers. The helpers append the identifier to the URL, post through
 * ServiceBase.PostAsync, and turn any failure into false with the message stored in LastError.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Calrilio.Membership.Services.Base;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.ViewModels;
using Plugin.Connectivity;

namespace Calrilio.Membership.Services
{
    public class ForgotAccountService : ServiceBase, IForgotAccountService
    {
        public async Task<bool> ForgotUsername(string email)
        {
            return await ForgotByEmail(ViewModelLocator.BaseApiAddress + @"/api/ForgotUsername/SendForEmail/?email=", email);
        }

        public async Task<bool> ForgotUsername(int id)
        {
            return await ForgotById(ViewModelLocator.BaseApiAddress + @"/api/ForgotUsername/SendForId/", id); 
        }
        #region Password Retrieval
        public async Task<bool> ForgotPasswordByEmail(string email)
        {
            return await ForgotByEmail(ViewModelLocator.BaseApiAddress + "/api/ForgotPassword/SendForEmail/?email=", email);
        }

        public async Task<bool> ForgotPasswordByUsername(string username)
        {
            // The username goes through the email helper, so it is escaped into the query string
            // and the request body labels it email.
            return await ForgotByEmail(ViewModelLocator.BaseApiAddress + @"/api/ForgotPassword/SendForUsername/?username=", username);
        }

        public async Task<bool> ForgotPassword(int id)
        {
            return await ForgotById(ViewModelLocator.BaseApiAddress + "/api/ForgotPassword/SendForId/", id);
        }
        #endregion

        /// <summary>
        /// Appends the escaped value as the final query value, so the URL must end with its key and
        /// '='; for example, 'a b' becomes 'a%20b', and null becomes an empty value.
        /// </summary>
        private async Task<bool> ForgotByEmail(string url, string email)
        {
            var result = false;
            try
            {
                var stringContent = new StringContent($"email = {email}");
                result = await PostAsync<bool>(url + Uri.EscapeDataString(email ?? string.Empty), stringContent);
            }
            catch (Exception e)
            {
                // Every exception is swallowed, so callers read LastError to tell a failed call
                // from a false reply.
                LastError = e.Message;
            }

            return result;
        }

        private async Task<bool> ForgotById(string url, int id)
        {
            var result = false;
            try
            {
                var parameter = id.ToString(); 
                var stringContent = new StringContent($"id = {parameter}");
                // The id becomes a path segment, for example 42 gives .../SendForId/42.
                result = await PostAsync<bool>(url + parameter, stringContent);
            }
            catch (Exception e)
            {
                LastError = e.Message;
            }

            return result;
            }

        }
}
