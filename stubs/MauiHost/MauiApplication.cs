// Stands in for MAUI's Android layer: Microsoft.Maui.MauiApplication. Before CreateMauiApp() it installs
// the device services MAUI's net10.0 build lacks (see DeviceServices), then resolves the app.
using Android.Runtime;
using MauiHost;

namespace Microsoft.Maui
{
    public abstract class MauiApplication : Android.App.Application
    {
        protected MauiApplication(IntPtr handle, JniHandleOwnership ownership) : base(handle, ownership)
        {
            Current = this;
        }

        public static MauiApplication Current { get; private set; }

        public IServiceProvider Services { get; private set; }

        public IApplication Application { get; private set; }

        protected abstract MauiApp CreateMauiApp();

        public override void OnCreate()
        {
            DeviceServices.Install();
            var mauiApp = CreateMauiApp();
            Services = mauiApp.Services;
            Application = Services.GetRequiredService<IApplication>();
            base.OnCreate();
        }
    }
}
