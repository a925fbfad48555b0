// Stands in for Android (Mono.Android): Android.App.Activity, the screen the app runs in.
using Android.Content;
using Android.Content.PM;
using Android.OS;
using System.Reflection;

namespace Android.App
{
    public class Activity : Context
    {
        ScreenOrientation requestedOrientation;

        public Activity() { }

        /// <summary>The activity's window, attached before OnCreate as on a device.</summary>
        public Android.Views.Window Window { get; } = new Android.Views.Window();

        public bool IsInPictureInPictureMode { get; private set; }

        public ScreenOrientation RequestedOrientation
        {
            get => requestedOrientation;
            set
            {
                requestedOrientation = value;
                Console.WriteLine($"[orientation] {value}");
            }
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public bool IsFinishing { get; private set; }

        /// <summary>Closes the activity and its task, as leaving the app does.</summary>
        public void FinishAndRemoveTask()
        {
            IsFinishing = true;
            Console.WriteLine("[activity] finished");
        }

        /// <summary>Throws, as Android does, unless the activity's manifest entry declares SupportsPictureInPicture.</summary>
        public bool EnterPictureInPictureMode(PictureInPictureParams @params)
        {
            if (GetType().GetCustomAttribute<ActivityAttribute>()?.SupportsPictureInPicture != true)
                throw new InvalidOperationException("Current activity does not support picture-in-picture");
            IsInPictureInPictureMode = true;
            Console.WriteLine($"[pip] entered {@params.AspectRatio}");
            return true;
        }
    }
}
