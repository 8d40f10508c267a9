using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Calrilio.Membership.Services.Base
{
    /// <summary>
    /// Calls the backend through one HttpClient shared by every service; a status other than
    /// success throws, and a body is read as JSON.
    /// </summary>
    public abstract class ServiceBase
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// The message of the last failure a service caught.
        /// </summary>
        public string LastError { get; protected set; }

        protected async Task<T> GetAsync<T>(string url)
        {
            using (var response = await client.GetAsync(url))
            {
                return await ReadAsync<T>(response);
            }
        }

        protected async Task<T> PostAsync<T>(string url, HttpContent content)
        {
            using (var response = await client.PostAsync(url, content))
            {
                return await ReadAsync<T>(response);
            }
        }

        private static async Task<T> ReadAsync<T>(HttpResponseMessage response)
        {
            response.EnsureSuccessStatusCode();
            var body = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<T>(body);
        }
    }
}
