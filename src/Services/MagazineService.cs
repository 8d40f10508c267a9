/*
 * Fetches the latest magazine issue and a customer's archive list from the API, caching the latest
 * issue so it can still be returned when the device is offline.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Calrilio.Membership.Models;
using Calrilio.Membership.Services.Base;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.ViewModels;
using Plugin.Connectivity;

namespace Calrilio.Membership.Services
{
    public class MagazineService : ServiceBase, IMagazineService
    {
        public async Task<CodingEdgeArchive> GetLatestMagazine()
        {
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    var result = await GetAsync<CodingEdgeArchive>(ViewModelLocator.BaseApiAddress + "/api/Magazine/LatestIssue/");
                    if (result != null)
                    {
                        // Only a non-null issue replaces the cached copy under
                        // 'CurrentMagEdition', the key the offline branch reads back.
                        await ViewModelLocator.GetCache().InsertObject("CurrentMagEdition", result);
                    }
                    return result;
                }
                return await ViewModelLocator.GetCache().GetObject<CodingEdgeArchive>("CurrentMagEdition");
            }
            catch (Exception)
            {
                // On any exception callers get an issue with an empty Title rather than an
                // exception.
                return new CodingEdgeArchive
                {
                    Title = string.Empty
                };
            }
        }

        public async Task<List<CodingEdgeArchive>> GetLatestMagazineArchives(Guid customerGuid)
        {
            // With no connectivity check or catch here, failures reach the caller; the Guid is
            // appended in its default hyphenated form.
            return await GetAsync<List<CodingEdgeArchive>>(ViewModelLocator.BaseApiAddress+"/Api/Magazine/GetMagazineArchives?customerGuid="+customerGuid);
        }
    }
}
