/*
 * Wraps the Acr.UserDialogs singleton behind IDialogService so that confirmation prompts, alerts
 * and loading indicators go through one injectable service.
 */
using System.Threading.Tasks;

using Acr.UserDialogs;

using Calrilio.Membership.Services.Interfaces;

namespace Calrilio.Membership.Services
{
    public class DialogService : IDialogService
    {
        /// <summary>
        /// Captures UserDialogs.Instance once, when the service is created; subclasses reach it
        /// through the Dialogs property.
        /// </summary>
        private IUserDialogs dialogs = UserDialogs.Instance;

        protected IUserDialogs Dialogs => dialogs;

        public async Task<bool> ConfirmChoice(string message, string title = null, string okText = null, string cancelText = null)
        {
            return await Dialogs.ConfirmAsync(message, title, okText, cancelText);
        }

        public void ShowLoading(string text)
        {
            Dialogs.ShowLoading(text);
        }

        public void HideLoading()
        {
            Dialogs.HideLoading();
        }

        public void ShowAlert(string message, string title = null, string cancel = null)
        {
            Dialogs.Alert(message, title, cancel);
        }
    }
}
