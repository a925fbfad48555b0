// Stand-in for CommunityToolkit.Maui's and CommunityToolkit.Maui.MediaElement's MauiAppBuilder registrations (nothing to register here).
using Microsoft.Maui.Hosting;

[assembly: Microsoft.Maui.Controls.XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Views")]

namespace CommunityToolkit.Maui
{
    public static class AppBuilderExtensions
    {
        /// <summary>
        /// Registers nothing in this stub, unlike the toolkit, which adds its handlers.
        /// </summary>
        public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;

        public static MauiAppBuilder UseMauiCommunityToolkitMediaElement(this MauiAppBuilder builder) => builder;
    }
}
