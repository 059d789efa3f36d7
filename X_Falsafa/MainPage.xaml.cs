/*
 * Start page that shows an intro image matching the screen's orientation and opens other pages by
 * pushing them onto the navigation stack; the start tap and the book button both open a new P_Buch
 * page.
 */
using System;
using Xamarin.Forms;

namespace X_Falsafa
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Portrait only when width is less than height, so a square size shows the landscape
        /// image.
        /// </summary>
        void ContentPage_SizeChanged(object sender, System.EventArgs e)
        {
            if (this.Width < this.Height)
                img_intro.Source = ImageSource.FromFile("bild.png");
            else
                img_intro.Source = ImageSource.FromFile("bild_L.png");
        }

        /// <summary>
        /// Each tap pushes a new page instance.
        /// </summary>
        async void TapGR_start_Tapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new P_Buch());
        }

        async void Btn_about_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new P_About());
        }

        async void Btn_Buch_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new P_Buch());
        }

        async void Btn_file_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new P_RevoFile());
        }

    }
}
