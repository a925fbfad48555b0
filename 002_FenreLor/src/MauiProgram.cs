using CommunityToolkit.Maui;
using Microsoft.Extensions.Logging;
using Plugin.LocalNotification;
using Firebase;
using Firebase.Auth;
using FenreLor.Servicios;
using FenreLor.Vistas;
using FenreLor.Vistas.PagPrincipal;
using Controls.UserDialogs.Maui;

#if ANDROID
using Android.Gms.Ads;
#endif

namespace FenreLor
{
    public static class MauiProgram
    {
        public static MauiApp CreateMauiApp()
        {
            var builder = MauiApp.CreateBuilder();
            builder
                .UseMauiApp<App>()
                .UseUserDialogs(() =>
                {
                    AlertConfig.DefaultBackgroundColor = Colors.Red;
                    AlertConfig.DefaultMessageFontFamily = "OpenSans-Regular.ttf";
                    ToastConfig.DefaultCornerRadius = 15;
                })
                .ConfigureFonts(fonts =>
                {
                    fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                    fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");

                    fonts.AddFont("rimo.otf", "rim");
                    fonts.AddFont("OstrichSans.otf", "os");
                    fonts.AddFont("FontAweson.otf", "awe");
                })
                .UseLocalNotification()
                .UseMauiCommunityToolkit()
                .UseMauiCommunityToolkitMediaElement();
             

#if ANDROID
MobileAds.Initialize(Microsoft.Maui.ApplicationModel.Platform.AppContext);

            Microsoft.Maui.Handlers.EntryHandler.Mapper.AppendToMapping("CustomEntryHandler", (handler, view) =>
            {
#if ANDROID
                handler.PlatformView.SetBackgroundColor(Android.Graphics.Color.Transparent);
#endif

            });
#endif
            return builder.Build();
        }

    }


}
