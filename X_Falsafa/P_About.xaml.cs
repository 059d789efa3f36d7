/*
 * Shows a tabbed about screen that starts on its second tab and, when an image is tapped, opens
 * the web page chosen by that image's ClassId.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace X_Falsafa
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P_About : TabbedPage
    {
        public P_About()
        {
            InitializeComponent();
            // Children is filled by InitializeComponent, so this must follow it and needs at least
            // two tabs declared in the XAML.
            CurrentPage = Children[1];
        }

        private void img_Clicked(object sender, EventArgs e)
        {
            // A ClassId matching none of the three cases does nothing.
            switch ((sender as Image).ClassId)
            {

                case "revolution":
                    // OpenAsync is not awaited, so the handler returns before the page opens.
                    Launcher.OpenAsync(new Uri("https://www.facebook.com/example-revolution-page/"));
                    break;
                case "charter":
                    Launcher.OpenAsync(new Uri("https://www.facebook.com/example-charter-page/"));
                    break;
                case "nasser":
                    Launcher.OpenAsync(new Uri("https://www.facebook.com/example-teacher-page"));
                    break;
            }
        }
    }
}
