/*
 * Loads the tool list from the API when the device is online and stores it in the cache under
 * "Tools". When offline, it reads that cached list instead. Any exception is caught, its message
 * goes to LastError, and the list held at that moment is returned.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Plugin.Connectivity;
using Calrilio.Membership.ViewModels;
using Calrilio.Membership.Models;
using Calrilio.Membership.Services.Base;
using Calrilio.Membership.Services.Interfaces;

namespace Calrilio.Membership.Services.Interfaces
{
    public class ToolService : ServiceBase, IToolService 
    { 
        public async Task<ObservableCollection<Tool>> GetToolInfo()
        {
            // Starts as an empty collection, so a failure before any assignment returns an empty
            // list rather than null.
            ObservableCollection<Tool> _tools = new ObservableCollection<Tool>();
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    _tools = await GetAsync<ObservableCollection<Tool>>(ViewModelLocator.BaseApiAddress + "/api/Tool/GetToolDetails");
                    // Only a non-empty reply is cached, so an empty reply leaves the last cached
                    // list in place for offline use.
                    if (_tools != null && _tools.Count>0)
                        await ViewModelLocator.GetCache().InsertObject<ObservableCollection<Tool>>("Tools", _tools);
                }
                else
                    _tools = await ViewModelLocator.GetCache().GetObject<ObservableCollection<Tool>>("Tools");
            }
            catch (Exception e)
            {
                LastError = e.Message;
            }
            return _tools;
        }
    }
}
