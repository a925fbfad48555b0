// Stand-in for the Controls.UserDialogs.Maui package: the loading dialog prints "[loading] <text>" and "[loading] hidden".
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Hosting;

namespace Controls.UserDialogs.Maui
{
    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideHud();
    }

    public class UserDialogs : IUserDialogs
    {
        public static IUserDialogs Instance { get; } = new UserDialogs();

        /// <summary>
        /// The real package shows a loading dialog on screen, whereas this stub only writes a line
        /// to the console.
        /// </summary>
        public void ShowLoading(string title = null) => Console.WriteLine($"[loading] {title}");

        public void HideHud() => Console.WriteLine("[loading] hidden");
    }

    public static class AlertConfig
    {
        public static Color DefaultBackgroundColor { get; set; }
        public static string DefaultMessageFontFamily { get; set; }
    }

    public static class ToastConfig
    {
        public static double DefaultCornerRadius { get; set; }
    }

    public static class UserDialogsExtensions
    {
        /// <summary>Runs the configuration (default styles) and registers <see cref="IUserDialogs"/>.</summary>
        public static MauiAppBuilder UseUserDialogs(this MauiAppBuilder builder, Action configure)
        {
            configure?.Invoke();
            builder.Services.AddSingleton(UserDialogs.Instance);
            return builder;
        }
    }
}
