/*
 * Tests the book page P_Buch, opened through the main page's toolbar. They check what its lists
 * show when it appears, how choosing a chapter switches the tab and the passages, and how the
 * search entry filters all passages.
 */
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace X_Falsafa.Tests
{
    public class BuchTests
    {
        /// <summary>
        /// Reads a named ListView's current items as Inhalt, so that a list can be compared item by
        /// item with App._texte.
        /// </summary>
        static Inhalt[] Items(P_Buch buch, string name) => buch.FindByName<ListView>(name).ItemsSource.Cast<Inhalt>().ToArray();

        [Fact]
        public void Appearing_ShowsContentsAllPassagesAndChapterOne()
        {
            var buch = Start.Open<P_Buch>("الكتاب");

            Assert.Equal("ألفهرس", buch.CurrentPage.Title);
            Assert.Same(App._verzeichnis, buch.FindByName<ListView>("LV_verzeichnis").ItemsSource);
            Assert.Equal(App._texte, Items(buch, "LV_suchens"));
            // Passage ids run 1,1,2,2,3,3, so chapter one is the first two passages.
            Assert.Equal(App._texte.Take(2), Items(buch, "LV_Inhalt"));
            Assert.Equal("الجزء الأول", buch.FindByName<Label>("Lbl_header").Text);
        }

        [Fact]
        public void ChoosingChapter_ShowsItsPassagesAndNullChangesNothing()
        {
            var buch = Start.Open<P_Buch>("الكتاب");
            var verzeichnis = buch.FindByName<ListView>("LV_verzeichnis");

            verzeichnis.SelectedItem = App._verzeichnis[2];
            // Clearing the selection afterwards must leave the chosen chapter and the content tab
            // in place.
            verzeichnis.SelectedItem = null;

            Assert.Equal("ألمحتوى", buch.CurrentPage.Title);
            Assert.Equal(App._texte.Where(p => p.id == "3"), Items(buch, "LV_Inhalt"));
            Assert.Equal("الجزء الثالث", buch.FindByName<Label>("Lbl_header").Text);
        }

        [Fact]
        public void Search_IgnoresHarakatAndLetterCase()
        {
            var buch = Start.Open<P_Buch>("الكتاب");
            var filter = buch.FindByName<Entry>("entry_filter");

            filter.Text = "مؤقت";
            Assert.Equal(new[] { 0, 1, 2, 4 }.Select(i => App._texte[i]), Items(buch, "LV_suchens"));
            filter.Text = "PLACEHOLDER";
            Assert.Equal(new[] { App._texte[1] }, Items(buch, "LV_suchens"));
            filter.Text = "غير موجود";
            Assert.Empty(Items(buch, "LV_suchens"));
        }
    }
}
