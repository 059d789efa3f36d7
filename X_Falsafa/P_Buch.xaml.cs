/*
 * Shows a book in three tabs, fed from the shared lists on App: a chapter index, one chapter's
 * text and a search over all texts. Appearing opens the third tab on chapter "1". Picking an index
 * entry loads that chapter in the second tab. Typing in the filter re-filters the search list.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Falsafa
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P_Buch : TabbedPage
    {
        /// <summary>
        /// Static, so the value is shared by every instance of the page.
        /// </summary>
        private static string lastSearch = "";

        public P_Buch()
        {
            InitializeComponent();
        }

        private void TabbedPage_Appearing(object sender, EventArgs e)
        {
            LV_verzeichnis.ItemsSource = App._verzeichnis;
            LV_suchens.ItemsSource = App._texte;

            this.CurrentPage = Children[2];

            var search = (from p in App._texte where p.id == "1" select p).ToList();
            // Indexing [0] throws if no text has id "1".
            Lbl_header.Text = search[0].hinweis;

            LV_Inhalt.ItemsSource = search;
        }

        private string GetKopf(string key)
        {
            // Returns null when no index entry has the key.
            return (from v in App._verzeichnis where v.id == key select v.hinweis).FirstOrDefault();
        }

        private void LV_verzeichnis_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var c = LV_verzeichnis.SelectedItem;
            if (c == null) return;
            string kapitel = (c as Info).id;
            var search = (from p in App._texte where p.id == kapitel select p).ToList();

            Lbl_header.Text = (c as Info).hinweis;

            LV_Inhalt.ItemsSource = search;
            // First throws if the chapter has no texts.
            LV_Inhalt.ScrollTo(search.First(), ScrollToPosition.Start, false);
            this.CurrentPage = Children[1];
        }

        private void entry_filter_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Eliminar diacríticos
            lastSearch = entry_filter.Text;
            // Lowercasing both sides makes the match case-insensitive.
            var search = from g in App._texte where XMethoden.removeDiacritics(g.text.ToLower()).Contains(lastSearch.ToLower()) select g;
            LV_suchens.ItemsSource = search;
        }
    }
}
