// Stands in for Android (Mono.Android): Android.Widget.Toast; showing one prints "[toast] <text>".
using Android.Content;

namespace Android.Widget
{
    public sealed class Toast
    {
        readonly string text;

        Toast(string text) => this.text = text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Console.WriteLine($"[toast] {text}");
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
