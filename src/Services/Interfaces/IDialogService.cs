/*
 * Declares the dialogs that view models use: a choice answered as a bool, a loading indicator
 * shown and hidden, and an alert.
 */
using System.Threading.Tasks;

namespace Calrilio.Membership.Services.Interfaces
{
    public interface IDialogService
    {
        Task<bool> ConfirmChoice(string message, string title = null, string okText = null, string cancelText = null);
        void ShowLoading(string text);
        void HideLoading();
        void ShowAlert(string message, string title = null, string cancel = null);
    }
}
