// Stand-in for CommunityToolkit.Maui's Toast: showing it prints "[toast] <text>".
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Core
{
    public enum ToastDuration { Short, Long }
}

namespace CommunityToolkit.Maui.Alerts
{
    public class Toast
    {
        string text;

        public static Toast Make(string message, ToastDuration duration = ToastDuration.Short, double textSize = 14) =>
            new Toast { text = message };

        /// <summary>
        /// Unlike the toolkit's Toast, this only writes the text to the console; the duration and
        /// size given to Make are ignored.
        /// </summary>
        public Task Show(CancellationToken token = default)
        {
            Console.WriteLine($"[toast] {text}");
            return Task.CompletedTask;
        }
    }
}
