using FenreLor.Vistas;
using Plugin.MauiMTAdmob;
using OneSignalSDK.DotNet;
using OneSignalSDK.DotNet.Core;
using CommunityToolkit.Maui.Views;

namespace FenreLor
{
    public partial class App : Application
    {
        internal static MediaElement mediaElement;

        public App()
        {
            InitializeComponent();

            OneSignal.Default.LogLevel = LogLevel.VERBOSE;
            OneSignal.Default.Initialize("YOUR_ONESIGNAL_APP_ID");

            // Optional:
            // will show the native iOS or Android notification permission prompt.
            // We recommend removing the following code and instead using an In-App Message to prompt for notification permission (See step below)
            OneSignal.Default.PromptForPushNotificationsWithUserResponse(true);

            // Each interstitial is shown as soon as it finishes loading.
            CrossMauiMTAdmob.Current.OnInterstitialLoaded += (sender, e) =>
            {
                

                CrossMauiMTAdmob.Current.ShowInterstitial();
            };
            

            // The welcome page shows only on the very first launch. The flag is saved before the
            // user leaves that page, so every later launch opens the catalogue even if the welcome
            // page was closed early.
            if (Preferences.Get("HasSeenWelcomePage", false))
            {
                MainPage = new NavigationPage(new FenreLor.Vistas.ListaPelicula());
            }
            else
            {
                MainPage = new NavigationPage(new FenreLor.Vistas.PagPrincipal.PaginaIncio());
                Preferences.Set("HasSeenWelcomePage", true);
            }
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {

        }

        protected override void OnResume()
        {

        }
    }
}
