/*
 * Loads webinar details for a title and customer number from the API when online, then caches the
 * result. When offline, it returns the cached copy. Exceptions are caught and their message is
 * stored in LastError.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Calrilio.Membership.ViewModels;
using Plugin.Connectivity;
using Calrilio.Membership.Models;
using Calrilio.Membership.Services.Base;
using Calrilio.Membership.Services.Interfaces;

namespace Calrilio.Membership.Services
{ 
    public class WebinarService : ServiceBase, IWebinarService
    {
        public async Task<WebinarDetails> GetWebinarDetails(string title,int coustomer)
        {
            // Starts as an empty instance, so a failure before any assignment returns an empty
            // object rather than null.
            WebinarDetails _result = new WebinarDetails();
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    // Escaping keeps reserved characters from breaking the query string; for
                    // example "A&B" becomes "A%26B".
                    string encodedTitle = title == null ? null : Uri.EscapeDataString(title);
                    _result = await GetAsync<WebinarDetails>(string.Format("{0}/api/Webinar/Get?Title={1}&customer={2}",ViewModelLocator.BaseApiAddress,encodedTitle,coustomer));
                    // The cache key ignores title and customer, so offline calls return the last
                    // fetched webinar whatever title is asked for.
                    if (_result != null)
                        await ViewModelLocator.GetCache().InsertObject<WebinarDetails>("WebinarDetails", _result);
                }
                else
                    _result = await ViewModelLocator.GetCache().GetObject<WebinarDetails>("WebinarDetails");
            }
            catch (Exception e)
            {
                LastError = e.Message;
            }
            return _result;
        }
    }
}
