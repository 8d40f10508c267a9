/*
 * Both calls go through ServiceBase's shared client and build their address from
 * ViewModelLocator.BaseApiAddress at the moment of the call, so a change to that address takes
 * effect on the next call.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Calrilio.Membership.Models;
using Calrilio.Membership.Services.Base;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.ViewModels;
using Newtonsoft.Json;

namespace Calrilio.Membership.Services
{
    /// <summary>
    /// Signs a member in and reads a member's profile; each call yields null on failure, with the
    /// message kept in LastError.
    /// </summary>
    public class MemberService : ServiceBase, IMemberService
    {
        public async Task<Member> Login(string username, string password)
        {
            try
            {
                // The anonymous object serializes as a JSON object with Username and Password
                // members, and it is sent as a UTF-8 application/json body.
                var credentials = JsonConvert.SerializeObject(new { Username = username, Password = password });
                var content = new StringContent(credentials, Encoding.UTF8, "application/json");
                return await PostAsync<Member>(ViewModelLocator.BaseApiAddress + "/api/Member/Login", content);
            }
            catch (Exception e)
            {
                // A failed request, a non-success status (ReadAsync throws on it) or unreadable
                // JSON all end here, so callers only see null and must read LastError for the
                // reason.
                LastError = e.Message;
                return null;
            }
        }

        public async Task<Member> GetMemberProfile(int id)
        {
            try
            {
                return await GetAsync<Member>($"{ViewModelLocator.BaseApiAddress}/api/Member/Get/{id}");
            }
            catch (Exception e)
            {
                LastError = e.Message;
                return null;
            }
        }
    }
}
