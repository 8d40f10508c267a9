/*
 * Starts the app and checks that the login page comes first. It then builds every Page type in the
 * views namespace and asserts that each SvgCachedImage it contains points at an embedded manifest
 * resource of the app assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calrilio.Membership.Models;
using Calrilio.Membership.ViewModels.Base;
using Calrilio.Membership.Views;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace Calrilio.Membership.Tests
{
    public class StartTests
    {
        [Fact]
        public void AppStartsOnLoginAndEveryViewFindsItsResourcesAndIcons()
        {
            TestApp.Start();
            Assert.IsType<LoginView>(TestApp.Page);

            AuthenticatedViewModelBase.CurrentMember = new Member { FirstName = "Ann", LastName = "Lee" };
            var resources = typeof(App).Assembly.GetManifestResourceNames();
            var views = typeof(App).Assembly.GetTypes().Where(type => type.Namespace == typeof(LoginView).Namespace && typeof(Page).IsAssignableFrom(type));
            foreach (var type in views)
            {
                // Uses the first constructor and passes the string "text" for every one of its
                // parameters.
                var arguments = type.GetConstructors()[0].GetParameters().Select(parameter => (object)"text").ToArray();
                var page = (Page)Activator.CreateInstance(type, arguments);
                foreach (var icon in Descendants(page).OfType<SvgCachedImage>())
                {
                    // Stripping the resource scheme leaves the bare manifest resource name, which
                    // must be one of the assembly's resources.
                    Assert.Contains(((UriImageSource)icon.Source).Uri.OriginalString.Replace("resource://", ""), resources);
                }
            }
        }

        private static IEnumerable<Element> Descendants(Element element)
        {
            // Recurses depth-first over LogicalChildren, yielding each child before its own
            // descendants. The root itself is not included.
            return ((IElementController)element).LogicalChildren.SelectMany(child => Descendants(child).Prepend(child));
        }
    }
}
