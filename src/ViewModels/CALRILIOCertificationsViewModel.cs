/*
 * Turns a certification name from the view into navigation to the certification details page.
 * ShowCertificationDetailsCommand is created once in the constructor and passes its string
 * parameter to ShowCertificationDetails. That method forwards one of six known names to the
 * navigation service; other names, and null or empty parameters, cause no navigation.
 */
using System;
using Calrilio.Membership.ViewModels.Base;
using Xamarin.Forms;
using System.Windows.Input;
using Calrilio.Membership.Services.Interfaces;

namespace Calrilio.Membership.ViewModels
{
    public class CALRILIOCertificationsViewModel : AuthenticatedViewModelBase
    {
        public ICommand ShowCertificationDetailsCommand { get; private set; }
        public CALRILIOCertificationsViewModel() : base()
        {
            ShowCertificationDetailsCommand = new Command<string>(ShowCertificationDetails);
           
        }

        public void ShowCertificationDetails(string param)
        {
            // Null and empty strings stop here; whitespace-only strings pass this check but match
            // no case below.
            if ((param != null && !param.Equals(string.Empty)))
            {
                // Each case forwards the same literal it matched, so the name passed to
                // NavigateToCertificationDetails equals param exactly. Matching is case-sensitive:
                // "medical coding certification" leads nowhere.
                switch (param)
                {
                    case "Medical Coding Certification":
                        ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateToCertificationDetails("Medical Coding Certification");
                        break;
                    case "Medical Billing Certification":
                        ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateToCertificationDetails("Medical Billing Certification");
                        break;
                    case "Medical Auditing Certification":
                        ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateToCertificationDetails("Medical Auditing Certification");
                        break;
                    case "Medical Documentation Certification":
                        ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateToCertificationDetails("Medical Documentation Certification");
                        break;
                    case "Medical Compliance Certification":
                        ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateToCertificationDetails("Medical Compliance Certification");
                        break;
                    case "Physician Practice Manager Certification":
                        ViewModelLocator.Locator.GetInstance<INavigationService>().NavigateToCertificationDetails("Physician Practice Manager Certification");
                        break;
                }
            }

        
        }
    }
}
