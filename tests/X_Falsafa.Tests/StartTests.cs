/*
 * Runs the stub host's Main in a temporary working directory with empty console input. It then
 * checks the printed first page, the book data loaded from the embedded XML, and the default
 * settings written to properties.json.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xunit;

namespace X_Falsafa.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsMainPageLoadsBookAndStoresDefaults()
        {
            string ordner = Directory.CreateTempSubdirectory().FullName;
            string vorher = Directory.GetCurrentDirectory();
            var ausgabe = new StringWriter();
            var konsole = Console.Out;
            try
            {
                Directory.SetCurrentDirectory(ordner);
                // Empty input ends ReadToEnd at once, so Main goes on to app.SendSleep before
                // returning.
                Console.SetIn(new StringReader(""));
                Console.SetOut(ausgabe);
                AndroidHost.Program.Main();
            }
            finally
            {
                Console.SetOut(konsole);
                Directory.SetCurrentDirectory(vorher);
            }

            var navigation = Assert.IsType<NavigationPage>(Application.Current.MainPage);
            Assert.IsType<MainPage>(navigation.CurrentPage);
            Assert.Equal("MainPage: فلسفة الثورة", ausgabe.ToString().Trim());
            Assert.Equal(new[] { "1", "2", "3" }, App._verzeichnis.Select(v => v.id));
            Assert.Equal("الجزء الثاني", App._verzeichnis[1].hinweis);
            // Passage ids run in pairs, two passages for each chapter.
            Assert.Equal(new[] { "1", "1", "2", "2", "3", "3" }, App._texte.Select(p => p.id));
            Assert.StartsWith("فقرة أخيرة", App._texte[5].text);

            // The host writes Properties as JSON with string values, and appSettings itself holds
            // AppSettings as a JSON string, so the test deserializes twice.
            var properties = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(
                File.ReadAllText(Path.Combine(ordner, "properties.json")));
            var settings = JsonConvert.DeserializeObject<AppSettings>(properties["appSettings"]);
            Assert.Equal((0, 0, "ar"), (settings.aktZitat, settings.aktBild, settings.sprache));
        }
    }
}
