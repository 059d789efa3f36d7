/*
 * Loads two language-specific embedded XML lists when the page appears, groups the text entries by
 * id under headings taken from the topic list, and shows them on the second tab. Picking an entry
 * shows it on the first tab. The previous and next buttons step through the loaded text list by
 * index and reselect, which shows the new entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Falsafa
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class P_RevoFile : TabbedPage
	{
		int aktBildNr;
		List<Inhalt> texte;

		public P_RevoFile()
		{
			InitializeComponent();
		}

		private async void TabbedPage_Appearing(object sender, EventArgs e)
		{
			var themen = await XStorage.GetEmbeddedXML<List<Info>>($"revolFile_{App._mySettings.sprache}.xml");
			// The buttons step through this list in load order, not the sorted grouped order.
			texte = await XStorage.GetEmbeddedXML<List<Inhalt>>($"revolFileText_{App._mySettings.sprache}.xml");

			CurrentPage = this.Children[1];

			var rootGroup =
				from p in texte
				orderby p.id
				group p by p.id
				into g
				select new ListViewGroupingClass<string, Inhalt>(GetKopf(g.Key, themen), g);

			LV_themen.ItemsSource = rootGroup;
		}

		private string GetKopf(string key, List<Info> themen)
		{
			// Yields null when no topic has a matching id.
			return (from v in themen
					where v.id == key
					select v.hinweis).FirstOrDefault();
		}

		private void LV_verzeichnis_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			this.Pg_content.BindingContext = e.SelectedItem;
			CurrentPage = this.Children[0];
		}

		private void btn_prev_Activated(object sender, EventArgs e)
		{
			// With nothing selected, IndexOf returns -1, so this gives -2 and does nothing, while
			// next gives 0 and selects the first entry.
			int next = texte.IndexOf(LV_themen.SelectedItem as Inhalt) - 1;
			if (next >= 0)
				LV_themen.SelectedItem = texte[next];
		}

		private void btn_next_Activated(object sender, EventArgs e)
		{
			int next = texte.IndexOf(LV_themen.SelectedItem as Inhalt) + 1;
			if (next < texte.Count)
				LV_themen.SelectedItem = texte[next];
		}
	}
}
