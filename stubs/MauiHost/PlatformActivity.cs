// Stands in for MAUI's Android layer: Platform.CurrentActivity, added to MAUI's own (here empty)
// Platform class as a C# 14 static extension member.
using Android.App;

namespace Microsoft.Maui.ApplicationModel
{
    public static class PlatformActivity
    {
        internal static Activity Current;

        extension(Platform)
        {
            public static Activity CurrentActivity => Current;
        }
    }
}
