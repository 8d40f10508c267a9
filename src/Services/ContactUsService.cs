/*
 * Sends contact-us requests to the backend API as JSON and retrieves the contact-us links, falling
 * back to a local cache when the device is offline. Neither method throws: each catches
 * exceptions, stores the message in LastError, and returns false or whatever links value was last
 * assigned.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Calrilio.Membership.Models;
using Calrilio.Membership.Services.Base;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.ViewModels;
using Newtonsoft.Json;
using Plugin.Connectivity;

namespace Calrilio.Membership.Services
{
    public class ContactUsService : ServiceBase, IContactUsService
    {
        /// <summary>
        /// Create Salesforce Case
        /// </summary>
        /// <param name="contactUsRequest">Contact Us request</param>
        /// <returns></returns>
        public async Task<bool> CreateSalesforceCase(ContactUsRequest contactUsRequest)
        {
            // Stays false when the request is null, and also when serialization or the post
            // throws, so callers get false rather than an exception.
            bool result = false;
            if (contactUsRequest != null)
            {
                try
                {
                    
                    var httpContent = JsonConvert.SerializeObject(contactUsRequest);
                    // The JSON is sent as UTF-8 bytes with an explicit application/json content
                    // type, because ByteArrayContent sets no content type itself.
                    var postData = new ByteArrayContent(Encoding.UTF8.GetBytes(httpContent));
                    postData.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    result = await PostAsync<bool>(ViewModelLocator.BaseApiAddress + "/api/ContactUs/SendCaseQuery", postData);
                }
                catch (Exception dataex)
                {
                    LastError = dataex.Message;
                }
            }
            return result;
        }
        
        

        /// <summary>
        /// Get Contact Us Url
        /// </summary>
        /// <returns></returns>
        public async Task<LinkUrl> GetContactUsUrl()
        {
            // Starts as an empty LinkUrl so that a failure before any assignment returns an empty
            // object; a null returned by GetAsync is passed back as null.
            var contactUsLinks = new LinkUrl();
            try
            {
                 
                var connection = CrossConnectivity.Current;
                if (connection.IsConnected)
                {
                    contactUsLinks = await GetAsync<LinkUrl>(ViewModelLocator.BaseApiAddress + "/api/ContactUs/GetContactUsLinks");
                    // Only a non-null response is cached, under the ContactUsLinks key that the
                    // offline branch reads back.
                    if (contactUsLinks != null)
                     await ViewModelLocator.GetCache().InsertObject<LinkUrl>("ContactUsLinks", contactUsLinks);
                }
                else
                {
                    // When offline, no request is made and the links last cached by an online call
                    // are returned.
                    contactUsLinks = await ViewModelLocator.GetCache().GetObject<LinkUrl>("ContactUsLinks");
                }
            }
            catch (Exception exp)
            {
                LastError = exp.Message;
            }


            return contactUsLinks;
        }
    }
}
