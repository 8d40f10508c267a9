/*
 * Declares reading the member tools as an observable collection that a view can bind to.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Calrilio.Membership.Models;

namespace Calrilio.Membership.Services.Interfaces
{
    public interface IToolService
    {
        Task<ObservableCollection<Tool>> GetToolInfo();
    }
}
