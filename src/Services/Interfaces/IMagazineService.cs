/*
 * Declares reading the latest magazine issue and the list of issues for a customer given by its
 * Guid.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Calrilio.Membership.Models;

namespace Calrilio.Membership.Services.Interfaces
{
    public interface IMagazineService
    {
        Task<CodingEdgeArchive> GetLatestMagazine();
        Task<List<CodingEdgeArchive>> GetLatestMagazineArchives(Guid customerGuid);
    }
}
