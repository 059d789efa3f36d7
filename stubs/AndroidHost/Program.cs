// Stand-in for the Android host's start: loads the app, shows its page, sleeps it when input ends.
using System;
using System.IO;
using Xamarin.Forms;
using X_Falsafa;

namespace AndroidHost
{
    public static class Program
    {
        public static void Main()
        {
            Host.Init(Path.Combine(Directory.GetCurrentDirectory(), "properties.json"));
            var app = new App();
            Host.LoadApplication(app);
            var shown = ((NavigationPage)app.MainPage).CurrentPage;
            Console.WriteLine($"{shown.GetType().Name}: {shown.Title}");
            Console.In.ReadToEnd();
            app.SendSleep();
        }
    }
}
