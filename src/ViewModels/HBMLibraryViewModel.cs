/*
 * Reads the magazine issues for the signed-in member's customer Guid when InitializeAsync runs and
 * keeps them in Issues for binding.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Calrilio.Membership.Models;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.ViewModels.Base;

namespace Calrilio.Membership.ViewModels
{
    /// <summary>
    /// The magazine issues of the signed-in member, read when the page appears.
    /// </summary>
    public class HBMLibraryViewModel : AuthenticatedViewModelBase
    {
        private List<CodingEdgeArchive> _issues;

        public List<CodingEdgeArchive> Issues
        {
            get => _issues;
            set => SetPropertyAndRaise(ref _issues, value);
        }

        public override async Task InitializeAsync()
        {
            try
            {
                // CurrentMember must already be set by sign-in; if it is null, the access throws
                // inside the try and the alert below is shown.
                Issues = await ViewModelLocator.Locator.GetInstance<IMagazineService>().GetLatestMagazineArchives(CurrentMember.CustomerGuid);
            }
            catch (Exception)
            {
                // Any exception, not only a network failure, leads to this alert, and Issues keeps
                // its earlier value.
                ViewModelLocator.Locator.GetInstance<IDialogService>().ShowAlert("Uh-Oh ☹\uFE0F! Please check your internet or try again later.",
                "Can't reach server", "Ok");
            }
        }
    }
}
