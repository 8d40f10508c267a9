/*
 * Sends a forgotten-username request using either a member id or an email address, and the user
 * must fill in exactly one of them. The command runs the send method, which runs Validate first.
 * Validate uses ValidateIsOnlyOne and ClearErrors to settle which field's error message is shown.
 * After a request is attempted while online, the app's main page is replaced with the thank-you
 * view.
 */
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.ViewModels.Base;
using Calrilio.Membership.Views;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Calrilio.Membership.ViewModels
{
    public class ForgotUsernameViewModel : ForgotAccountViewModel
    {
        public System.Windows.Input.ICommand SendForgotUsernameCommand
        {
            get
            {
                // A new Command is built on each read of the property, so bindings that read it
                // more than once get separate instances.
                return new Command(async () => await SendForgotUsernameEmail());
            }
        }

        protected async Task SendForgotUsernameEmail()
        {
            // Nothing is sent and no loader is shown unless Validate returns true.
            if (Validate())
            {
                try
                {
                    // When offline, the method falls through to the finally block, so HideLoader
                    // runs even though ShowLoader was never called.
                    if (ViewModelBase.IsInternetConnected())
                    {
                        ShowLoader("Sending...");
                        // A filled member id takes precedence over the email address. It is sent
                        // as an int only when int.TryParse succeeds, so "12a" produces no service
                        // call.
                        if (!string.IsNullOrEmpty(MemberId.Value))
                        {
                            var number = 0;
                            if (int.TryParse(MemberId.Value, out number))
                            {
                                await ViewModelLocator.Locator.GetInstance<IForgotAccountService>().ForgotUsername(number);
                            }
                        }
                        else
                            await ViewModelLocator.Locator.GetInstance<IForgotAccountService>().ForgotUsername(Email.Value);

                        Application.Current.MainPage = new ThankYouView();
                    }
                }
                finally { HideLoader(); }
            }
        }

        /// <summary>
        /// Both field validators run before the exactly-one check. For example, with both fields
        /// empty the check fails, errors are cleared and one message is added to MemberId, so the
        /// result is false.
        /// </summary>
        protected override bool Validate()
        {
            bool isValid = false;
            bool isMemberIdValid = ValidateMemberId(false);
            bool isEmailValid = ValidateEmail(false);

            //Only one or the other can be entered!
            if (!ValidateIsOnlyOne())
            {
                ClearErrors();
                MemberId.Errors.Add("You must enter either a member id or an email address.");
            }
            else
            {
                if (isMemberIdValid && isEmailValid)
                {
                    ClearErrors();
                    isValid = true;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Counts the non-empty fields and returns true only for a count of exactly 1. Both filled
        /// gives 2, and neither filled gives 0, and both of those return false.
        /// </summary>
        protected override bool ValidateIsOnlyOne()
        {
            int id_or_email = 0;

            if (string.IsNullOrEmpty(MemberId.Value) == false)
                id_or_email++;

            if (string.IsNullOrEmpty(Email.Value) == false)
                id_or_email++;

            if (id_or_email == 1)
                return true;
            else
                return false;
        }

        protected override void ClearErrors()
        {
            MemberId.Clear();
            Email.Clear();
        }
    }
}
