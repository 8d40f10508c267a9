/*
 * Loads the mobile version record from the API when online and caches it under "MobileVersion".
 * When offline, it returns the cached copy. Exceptions are caught and their message is stored in
 * LastError.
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
    public class VersionInfoService : ServiceBase, IVersionInfo
    {
        public async Task<MobileVersion> GetVersionInfo()
        {
            // Starts as null, so a failure before any assignment makes the method return null.
            MobileVersion _versionInfo = null;
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    _versionInfo = await GetAsync<MobileVersion>(ViewModelLocator.BaseApiAddress + "/api/MobileVersion/GetMobileVersion");
                    // A null reply is not cached, which keeps the earlier cached version available
                    // offline.
                    if (_versionInfo != null)
                        await ViewModelLocator.GetCache().InsertObject<MobileVersion>("MobileVersion", _versionInfo);
                }
                else
                    _versionInfo = await ViewModelLocator.GetCache().GetObject<MobileVersion>("MobileVersion");
            }
            catch (Exception e)
            {
                LastError = e.Message;
            }
            return _versionInfo;
        }
    }
}
