// Stand-in for the Android host (Android with Xamarin.Forms.Platform.Android): no renderer, only what
// the platform does for this app: platform services, stored properties, start and page appearing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
    public static class Host
    {
        public static void Init(string propertiesPath)
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
            DependencyService.RegisterSingleton<IDeserializer>(new PropertiesFile(propertiesPath));
        }

        public static void LoadApplication(Application application)
        {
            application.SendStart();
            if (application.MainPage is NavigationPage navigation)
            {
                Page shown = navigation.CurrentPage;
                EventHandler<NavigationEventArgs> zeige = (sender, e) =>
                {
                    shown.SendDisappearing();
                    shown = navigation.CurrentPage;
                    shown.SendAppearing();
                };
                navigation.Pushed += zeige;
                navigation.Popped += zeige;
            }
            application.MainPage.SendAppearing();
        }

        class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public string RuntimePlatform => Device.Android;
            /// <summary>
            /// This stub always gives Light, whereas Android reports the device's current theme.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            // One size for every named size: nothing draws text here.
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

            /// <summary>
            /// This stub runs the action at once on the caller's thread, whereas Xamarin.Forms on
            /// Android posts it to the UI thread.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                // In this stub the callback runs on thread-pool threads, while Xamarin.Forms on
                // Android runs it on the UI thread.
                timer = new Timer(_ => { if (!callback()) timer.Dispose(); }, null, interval, interval);
            }

            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public Color GetNamedColor(string name) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        }

        class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>
        /// Keeps Application.Properties as JSON in one file.
        /// </summary>
        class PropertiesFile : IDeserializer
        {
            readonly string path;

            public PropertiesFile(string path)
            {
                this.path = path;
            }

            public Task<IDictionary<string, object>> DeserializePropertiesAsync()
            {
                IDictionary<string, object> properties = File.Exists(path)
                    ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path))
                    : null;
                return Task.FromResult(properties);
            }

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                File.WriteAllText(path, JsonConvert.SerializeObject(properties));
                return Task.CompletedTask;
            }
        }
    }
}
