using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Calrilio.Api;
using Calrilio.Membership.ViewModels;
using FormsHost;
using Plugin.Connectivity;
using Xamarin.Forms;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calrilio.Membership.Tests
{
    /// <summary>
    /// The app as the phone starts it, against the backend replacement on a free loopback port,
    /// with its offline cache in a folder of its own.
    /// </summary>
    public static class TestApp
    {
        public static readonly string BackendAddress;

        static TestApp()
        {
            var backend = Backend.Create(new[] { "--urls", "http://127.0.0.1:0" });
            backend.StartAsync().Wait();
            BackendAddress = backend.Urls.First();
            Host.Init();
        }

        /// <summary>
        /// Starts the app anew, online, with an empty cache; signs the member in when given.
        /// </summary>
        public static void Start(string username = null, string password = null)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "calrilio-tests", Guid.NewGuid().ToString()));
            ViewModelLocator.BaseApiAddress = BackendAddress;
            CrossConnectivity.Current.IsConnected = true;
            Host.Run(() => Application.Current = new App());
            if (username != null)
            {
                var login = (LoginViewModel)Page.BindingContext;
                login.Username = username;
                login.Password = password;
                Execute(login.LoginCommand);
            }
        }

        /// <summary>
        /// The page the user sees.
        /// </summary>
        public static Page Page => Host.TopPage;

        public static T ViewModel<T>() => (T)Page.BindingContext;

        /// <summary>
        /// Runs the step as the phone would and returns what was written to standard output.
        /// </summary>
        public static string Run(Action step)
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                Host.Run(step);
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        public static string Execute(ICommand command, object parameter = null) => Run(() => command.Execute(parameter));

        /// <summary>
        /// Shows the member tab of the given type and returns its view model.
        /// </summary>
        public static T Tab<T>()
        {
            var tabs = (TabbedPage)((NavigationPage)Application.Current.MainPage).RootPage;
            Run(() => tabs.CurrentPage = tabs.Children.First(tab => tab.BindingContext is T));
            return ViewModel<T>();
        }

        public static void Back() => Run(() => Application.Current.MainPage.Navigation.PopAsync());
    }
}
