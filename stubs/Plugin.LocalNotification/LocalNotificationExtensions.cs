// Stand-in for the Plugin.LocalNotification package: registering it does nothing (the app schedules no notification).
using Microsoft.Maui.Hosting;

namespace Plugin.LocalNotification
{
    public static class LocalNotificationExtensions
    {
        public static MauiAppBuilder UseLocalNotification(this MauiAppBuilder builder) => builder;
    }
}
