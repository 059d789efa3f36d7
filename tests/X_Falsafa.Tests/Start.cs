/*
 * Test helpers that start the app through the stub host, open a page by its toolbar text and press
 * toolbar items. Test parallelization is off because the host, Application.Current and App's
 * settings are static.
 */
using System;
using System.IO;
using AndroidHost;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace X_Falsafa.Tests
{
    /// <summary>
    /// Starts the app as the host does, on a fresh properties file unless one is given.
    /// </summary>
    static class Start
    {
        public static NavigationPage App(string propertiesPath = null)
        {
            // A new GUID file name means no properties file exists yet, so the host reads no
            // stored properties.
            Host.Init(propertiesPath ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json"));
            var app = new App();
            Host.LoadApplication(app);
            return (NavigationPage)app.MainPage;
        }

        public static T Open<T>(string toolbarText) where T : Page
        {
            var navigation = App();
            Press(navigation.CurrentPage, toolbarText);
            return Assert.IsType<T>(navigation.CurrentPage);
        }

        public static void Press(Page page, string text)
        {
            foreach (var item in page.ToolbarItems)
                if (item.Text == text) ((IMenuItemController)item).Activate();
        }
    }
}
