/*
 * Keeps three form fields and validates them so that exactly one is filled and well formed, then
 * sends the password-recovery request chosen by that field and replaces the main page with the
 * thank-you page. Validate runs the three field checks first, then the one-field rule, and clears
 * every error when all of them pass. Validate, ValidateIsOnlyOne and ClearErrors are virtual, so a
 * subclass can change these rules.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Windows.Input;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.Validations;
using Calrilio.Membership.ViewModels.Base;
using Calrilio.Membership.Views;
using Xamarin.Forms;

namespace Calrilio.Membership.ViewModels
{
    /// <summary>
    /// Lets a member recover a password by username, member id or e-mail, exactly one of the
    /// three; the base of the forgot-username form.
    /// </summary>
    public class ForgotAccountViewModel : ViewModelBase
    {
        #region Fields and Properties

        public ValidatableObject<string> Username { get; } = new ValidatableObject<string>();

        public ValidatableObject<string> MemberId { get; } = new ValidatableObject<string>();

        public ValidatableObject<string> Email { get; } = new ValidatableObject<string>();

        #endregion

        #region Commands

        public ICommand SendForgotPasswordCommand
        {
            get
            {
                // A new Command is built each time the property is read.
                return new Command(async () => await SendForgotPasswordEmail());
            }
        }

        protected async Task SendForgotPasswordEmail()
        {
            if (Validate())
            {
                try
                {
                    // When offline, nothing is sent and this method shows no message, although the
                    // finally still hides the loader.
                    if (IsInternetConnected())
                    {
                        ShowLoader("Sending...");
                        var service = ViewModelLocator.Locator.GetInstance<IForgotAccountService>();
                        // Username is checked before member id and member id before e-mail, but
                        // after Validate only one of them is filled.
                        if (!string.IsNullOrEmpty(Username.Value))
                            await service.ForgotPasswordByUsername(Username.Value);
                        else if (!string.IsNullOrEmpty(MemberId.Value))
                            await service.ForgotPassword(int.Parse(MemberId.Value));
                        else
                            await service.ForgotPasswordByEmail(Email.Value);

                        // Reached after any request that does not throw, whatever bool the service
                        // returns.
                        Application.Current.MainPage = new ThankYouView();
                    }
                }
                finally { HideLoader(); }
            }
        }

        #endregion

        #region Validation

        public bool ValidateUsername(bool isRequired)
        {
            // Any non-empty username passes, because only emptiness is checked.
            return ValidateField(Username, isRequired, "A username is required.", value => true, null);
        }

        public bool ValidateMemberId(bool isRequired)
        {
            // NumberStyles.None accepts digits only: "123" passes, while " 123", "-5" and "1,000"
            // fail. A value above int.MaxValue, such as "3000000000", also fails, so the int.Parse
            // in the send step cannot overflow.
            return ValidateField(MemberId, isRequired, "A member id is required.",
                value => int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out _), "A member id has digits only.");
        }

        public bool ValidateEmail(bool isRequired)
        {
            return ValidateField(Email, isRequired, "An email address is required.", IsEmailAddress, "Enter a valid email address.");
        }

        /// <summary>
        /// A field left empty is valid unless it is required; a filled one must pass isValid.
        /// </summary>
        private bool ValidateField(ValidatableObject<string> field, bool isRequired, string requiredError, Func<string, bool> isValid, string invalidError)
        {
            // Old errors are removed first, so each run shows only its own result.
            field.Clear();
            if (string.IsNullOrEmpty(field.Value))
            {
                if (isRequired)
                    field.Errors.Add(requiredError);
                // An empty optional field returns true with no error, and an empty required field
                // returns false with requiredError.
                return !isRequired;
            }
            if (!isValid(field.Value))
            {
                field.Errors.Add(invalidError);
                return false;
            }
            return true;
        }

        private static bool IsEmailAddress(string value)
        {
            try
            {
                return new MailAddress(value).Address == value && value.Split('@').Last().Contains(".");
            }
            catch (FormatException)
            {
                return false;
            }
        }

        protected virtual bool Validate()
        {
            // All three checks run without short-circuiting, so each field gets its own errors
            // before the one-field rule is applied.
            bool isUsernameValid = ValidateUsername(false);
            bool isMemberIdValid = ValidateMemberId(false);
            bool isEmailValid = ValidateEmail(false);

            // When no field or more than one field is filled, the field errors are dropped and one
            // message goes under Username; for example, a username and an e-mail both filled give
            // only that message.
            if (!ValidateIsOnlyOne())
            {
                ClearErrors();
                Username.Errors.Add("You must enter either a username, a member id or an email address.");
                return false;
            }
            // With exactly one field filled, the two empty optional fields pass, so this depends
            // only on the filled field's own check.
            if (isUsernameValid && isMemberIdValid && isEmailValid)
            {
                ClearErrors();
                return true;
            }
            return false;
        }

        protected virtual bool ValidateIsOnlyOne()
        {
            // A field of spaces counts as filled, so " " in MemberId together with a username
            // fails the rule.
            return new[] { Username.Value, MemberId.Value, Email.Value }.Count(value => !string.IsNullOrEmpty(value)) == 1;
        }

        protected virtual void ClearErrors()
        {
            Username.Clear();
            MemberId.Clear();
            Email.Clear();
        }

        #endregion
    }
}
