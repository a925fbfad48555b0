// Stands in for Android (Mono.Android): Android.App.Application, created by the system before any activity.
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public class Application : Context
    {
        public Application() { }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void OnCreate() { }
    }
}
