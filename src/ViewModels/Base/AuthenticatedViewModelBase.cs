using System.Threading.Tasks;
using Calrilio.Membership.Models;
using Calrilio.Membership.Services.Interfaces;

namespace Calrilio.Membership.ViewModels.Base
{
    /// <summary>
    /// Base of the screens of a signed-in member.
    /// </summary>
    public abstract class AuthenticatedViewModelBase : ViewModelBase
    {
        /// <summary>
        /// The signed-in member, one for the whole app.
        /// </summary>
        public static Member CurrentMember { get; set; }

        /// <summary>
        /// True while an upload runs.
        /// </summary>
        public bool IsUploading { get; protected set; }

        /// <summary>
        /// Refreshes CurrentMember from the backend; on failure the member stays as it was.
        /// </summary>
        protected async Task GetMemberProfile()
        {
            var member = await ViewModelLocator.Locator.GetInstance<IMemberService>().GetMemberProfile(CurrentMember.Id);
            if (member != null)
            {
                CurrentMember = member;
            }
        }
    }
}
