// Stands in for Android (Mono.Android): the manifest attributes of Android.App.
using Android.Content.PM;

namespace Android.App
{
    /// <summary>
    /// These attributes only hold values, and nothing turns them into manifest entries here as
    /// Android builds do.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public bool SupportsPictureInPicture { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }
}
