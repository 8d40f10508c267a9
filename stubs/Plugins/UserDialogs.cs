// Stand-in for Acr.UserDialogs, which no registry here serves: there is no phone screen, so each
// dialog is written to standard output, and a confirmation is answered from a line of input.
using System;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);
        void ShowLoading(string title = null);
        void HideLoading();
        void Alert(string message, string title = null, string okText = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new ConsoleDialogs();
    }

    internal class ConsoleDialogs : IUserDialogs
    {
        public async Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            Console.WriteLine($"[confirm] {title}: {message} ({okText ?? "OK"}/{cancelText ?? "Cancel"})");
            var answer = await Task.Run(() => Console.ReadLine());
            return string.Equals(answer?.Trim(), okText ?? "OK", StringComparison.OrdinalIgnoreCase);
        }

        public void ShowLoading(string title = null)
        {
            Console.WriteLine($"[loading] {title}");
        }

        public void HideLoading()
        {
            Console.WriteLine("[loading done]");
        }

        public void Alert(string message, string title = null, string okText = null)
        {
            Console.WriteLine($"[alert] {title}: {message} [{okText}]");
        }
    }
}
