/*
 * Sets up the app: it restores saved settings from the application properties, or stores the
 * defaults on first launch, and opens a navigation page. On start it loads two embedded XML lists
 * for the chosen language, and on sleep it saves the settings again. Other code reads the static
 * fields.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Falsafa
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        /// <summary>
        /// Stays null until the awaited load in OnStart finishes.
        /// </summary>
        public static List<Inhalt> _texte;
        public static List<Info> _verzeichnis;
        /// <summary>
        /// These defaults are kept only on first launch; later launches replace them with the
        /// stored copy.
        /// </summary>
        public static AppSettings _mySettings = new AppSettings { aktZitat=0, aktBild=0, sprache="ar" };

        public App()
        {
            //App Settings
            if (!Current.Properties.ContainsKey("appSettings")) Current.Properties.Add("appSettings", JsonConvert.SerializeObject(_mySettings));
            else _mySettings = JsonConvert.DeserializeObject<AppSettings>(Current.Properties["appSettings"] as string);

            InitializeComponent();

            MainPage = new NavigationPage(new MainPage());
        }

        protected override async void OnStart()
        {
            // The file name comes from the language code, so "ar" gives falsafa_ar.xml.
            _verzeichnis = await XStorage.GetEmbeddedXML<List<Info>>(string.Format("falsafa_{0}.xml", _mySettings.sprache));
            _texte = await XStorage.GetEmbeddedXML<List<Inhalt>>(string.Format("falsafaText_{0}.xml", _mySettings.sprache));
        }

        protected override void OnSleep()
        {
            // Saving here lets the constructor restore the same settings on the next launch.
            Current.Properties["appSettings"] = JsonConvert.SerializeObject(_mySettings);
            Current.SavePropertiesAsync();
        }

        protected override void OnResume()
        {
        }
    }
}
