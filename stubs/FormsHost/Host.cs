// Stand-in for the phone's Xamarin.Forms platform: Init() installs the platform services, and
// Run() plays the phone's main thread, running a step and the app's work that follows it, then
// shows the page on top as a phone would (a new main page closes the modal pages, and the page
// that comes on top gets its Appearing).
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost
{
    public static class Host
    {
        internal static readonly MainLoop Loop = new MainLoop();

        private static Page shownMainPage;
        private static Page shownPage;

        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
        }

        /// <summary>
        /// The page the user sees: the top modal page, else the main page, then the current page
        /// of each navigation or tabbed page in it.
        /// </summary>
        public static Page TopPage
        {
            get
            {
                var main = Application.Current?.MainPage;
                var page = main?.Navigation.ModalStack.LastOrDefault() ?? main;
                while (page is IPageContainer<Page> container && container.CurrentPage != null)
                    page = container.CurrentPage;
                return page;
            }
        }

        /// <summary>
        /// Runs the step on the main thread, then the app's work until none is left.
        /// </summary>
        public static void Run(Action step)
        {
            Loop.Post(_ => step(), null);
            do
            {
                Loop.RunUntilIdle();
            }
            while (ShowTopPage());
        }

        private static bool ShowTopPage()
        {
            var main = Application.Current?.MainPage;
            if (main != shownMainPage)
            {
                shownMainPage = main;
                while (main.Navigation.ModalStack.Count > 0)
                    main.Navigation.PopModalAsync(false);
            }
            var top = TopPage;
            if (top == shownPage)
                return false;
            Loop.Post(_ =>
            {
                shownPage?.SendDisappearing();
                shownPage = top;
                top.SendAppearing();
            }, null);
            return true;
        }
    }

    /// <summary>
    /// The main thread's queue; it counts the async void methods started on it, so that it knows
    /// when the app's work is done.
    /// </summary>
    internal class MainLoop : SynchronizationContext
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        private readonly BlockingCollection<(SendOrPostCallback callback, object state)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        private int operations;

        public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

        public override void OperationStarted() => Interlocked.Increment(ref operations);

        public override void OperationCompleted() => Interlocked.Decrement(ref operations);

        public void RunUntilIdle()
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                var deadline = DateTime.UtcNow + Timeout;
                while (queue.Count > 0 || Volatile.Read(ref operations) > 0)
                {
                    if (!queue.TryTake(out var item, TimeSpan.FromMilliseconds(50)))
                    {
                        if (DateTime.UtcNow > deadline)
                            throw new TimeoutException("The app's work did not finish.");
                        continue;
                    }
                    item.callback(item.state);
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
