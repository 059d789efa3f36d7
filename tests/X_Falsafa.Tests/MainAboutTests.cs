/*
 * Tests the main page and the about page. They check the intro image chosen by the page's shape,
 * the banner and toolbar items that push pages, and the about page's row of images. They also
 * check that settings survive sleep and a restart on the same properties file.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace X_Falsafa.Tests
{
    public class MainAboutTests
    {
        [Fact]
        public void SizeChanged_PicksIntroImageByShape()
        {
            var main = (MainPage)Start.App().CurrentPage;
            string Bild(double width, double height)
            {
                // Lays out the page and then its content at the page bounds, so that size changes
                // are raised before the image source is read.
                main.Layout(new Rectangle(0, 0, width, height));
                ((View)main.Content).Layout(main.Bounds);
                return ((FileImageSource)main.FindByName<Image>("img_intro").Source).File;
            }

            Assert.Equal("bild.png", Bild(400, 800));
            Assert.Equal("bild_L.png", Bild(800, 400));
        }

        [Fact]
        public async Task BannerAndToolbar_OpenTheirPages()
        {
            var navigation = Start.App();
            var main = navigation.CurrentPage;
            // Child 1 of the main page's RelativeLayout is the banner, and its first gesture
            // recognizer is a tap.
            var banner = (View)((RelativeLayout)((ContentPage)main).Content).Children[1];

            ((TapGestureRecognizer)banner.GestureRecognizers[0]).SendTapped(banner);
            Assert.IsType<P_Buch>(navigation.CurrentPage);
            foreach (var (text, page) in new[] { ("الكتاب", typeof(P_Buch)), ("حول التطبيق", typeof(P_About)), ("ملف الثورة", typeof(P_RevoFile)) })
            {
                // Pops back to the main page before each toolbar press, so that every push starts
                // from it.
                await navigation.PopAsync();
                Start.Press(main, text);
                Assert.IsType(page, navigation.CurrentPage);
            }
        }

        [Fact]
        public void About_OpensOnSecondTabAndImagesReachLauncher()
        {
            var about = Start.Open<P_About>("حول التطبيق");
            var row = (StackLayout)((StackLayout)((Grid)((ContentPage)about.CurrentPage).Content).Children[0]).Children[2];
            var images = row.Children.Select(s => (Image)((StackLayout)s).Children[0]).ToArray();

            Assert.Equal("حول التطبيق", about.CurrentPage.Title);
            Assert.Equal(new[] { "revolution", "charter", "nasser" }, images.Select(i => i.ClassId));
            foreach (var image in images)
                Assert.Throws<NotImplementedInReferenceAssemblyException>(
                    () => ((TapGestureRecognizer)image.GestureRecognizers[0]).SendTapped(image));
        }

        [Fact]
        public void Settings_SurviveSleepAndRestart()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            try
            {
                Start.App(path);
                App._mySettings.aktZitat = 7;
                // The test expects SendSleep to write the settings to the properties file at path.
                Application.Current.SendSleep();
                // A new process starts with the first-start defaults.
                App._mySettings = new AppSettings { aktZitat = 0, aktBild = 0, sprache = "ar" };

                Start.App(path);

                Assert.Equal(7, App._mySettings.aktZitat);
            }
            finally
            {
                // Resets the static settings so that later tests start from the defaults.
                App._mySettings = new AppSettings { aktZitat = 0, aktBild = 0, sprache = "ar" };
            }
        }
    }
}
