// Stands in for Android (Mono.Android): Android.OS.Build and BuildVersionCodes. SdkInt is settable so
// the launcher (--sdk N) and tests can show both sides of a version check.
namespace Android.OS
{
    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.VanillaIceCream;
        }
    }

    public enum BuildVersionCodes
    {
        NMr1 = 25,
        O = 26,
        R = 30,
        VanillaIceCream = 35,
    }
}
