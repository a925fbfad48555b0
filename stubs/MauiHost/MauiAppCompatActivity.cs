// Stands in for MAUI's Android layer: Microsoft.Maui.MauiAppCompatActivity. OnCreate makes itself the
// current activity and creates the App's window, so navigation, OnAppearing and alerts work.
using Android.OS;
using MauiHost;

namespace Microsoft.Maui
{
    public class MauiAppCompatActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ApplicationModel.PlatformActivity.Current = this;
            var window = (Controls.Window)MauiApplication.Current.Application.CreateWindow(null);
            Alerts.Attach(window);
        }
    }
}
