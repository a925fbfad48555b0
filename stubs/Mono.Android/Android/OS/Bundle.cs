// Stands in for Android (Mono.Android): Android.OS.Bundle, the saved state handed to OnCreate.
namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }
}
