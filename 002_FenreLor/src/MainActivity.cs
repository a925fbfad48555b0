/*
 * Android entry activity that starts Google Mobile Ads and registers a picture-in-picture service
 * with DependencyService, so shared code can call back into this activity. The constructor stores
 * the instance in the static ActivityCurrent, and the static SetOrientation and SetWindowLayout
 * use it to change orientation and to switch between full screen and normal windowed layout.
 * PictureInPictureService looks up the current activity when it is called and forwards to
 * ActivarPictureInPicture. That method checks the API level and the current mode, and reports each
 * outcome with a toast.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Util;
using Android.Gms.Ads;
using FenreLor.PiPinterfax;

namespace FenreLor
{
    /// <summary>
    /// Listing these configuration changes makes Android keep this activity instead of recreating
    /// it on rotation, resizing or picture-in-picture. Because of that, ActivityCurrent keeps
    /// pointing at the live instance. Portrait is only the starting orientation; SetOrientation can
    /// change it. SupportsPictureInPicture lets ActivarPictureInPicture enter that mode.
    /// </summary>
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, SupportsPictureInPicture = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : MauiAppCompatActivity
    {
        /// <summary>
        /// Registration happens on each OnCreate, after ads setup, so IPictureInPictureService
        /// resolves to the nested PictureInPictureService from then on.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Inicializar Google Mobile Ads aquí
            MobileAds.Initialize(this);

            // Registrar el servicio en el DependencyService
            DependencyService.Register<IPictureInPictureService, PictureInPictureService>();
        }

        /// <summary>
        /// Enters picture-in-picture only when the API level allows it and the activity is not
        /// already in that mode; each other case shows a short toast, and any exception is shown as
        /// a long toast with its message instead of propagating.
        /// </summary>
        public void ActivarPictureInPicture()
        {
            try
            {
                if (EsCompatiblePictureInPicture())
                {
                    if (!IsInPictureInPictureMode)
                    {
                        // A 16:9 ratio means, for example, a 1920x1080 video fills the floating
                        // window with no bars.
                        var aspectRatio = new Android.Util.Rational(16, 9);
                        var builder = new Android.App.PictureInPictureParams.Builder()
                            .SetAspectRatio(aspectRatio);

                        // This call depends on SupportsPictureInPicture = true in the Activity
                        // attribute above.
                        this.EnterPictureInPictureMode(builder.Build());
                    }
                    else
                    {
                        Toast.MakeText(this, "Ya estás en modo Picture in Picture", ToastLength.Short).Show();
                    }
                }
                else
                {
                    Toast.MakeText(this, "PiP no es compatible con tu dispositivo", ToastLength.Short).Show();
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, "Ocurrió un error al activar PiP: " + ex.Message, ToastLength.Long).Show();
            }
        }

        private bool EsCompatiblePictureInPicture()
        {
            // BuildVersionCodes.O is API 26, the first level that has PictureInPictureParams.
            return Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O;
        }

        /// <summary>
        /// Static so the static helpers can reach the activity without an instance; it stays null
        /// until a MainActivity has been constructed, so SetOrientation and SetWindowLayout need
        /// that to have happened first.
        /// </summary>
        public static MainActivity ActivityCurrent { get; set; }

        public MainActivity()
        {
            // Each new instance overwrites the previous value, so the field points at the most
            // recently constructed activity.
            ActivityCurrent = this;
        }

        public static void SetOrientation(ScreenOrientation screenOrientation)
        {
            // Replaces the Portrait orientation from the Activity attribute until it is called
            // again.
            ActivityCurrent.RequestedOrientation = screenOrientation;
        }

        /// <summary>
        /// Passing true hides system bars and passing false restores them; API 30 (R) and later use
        /// the insets controller, older levels use SystemUiVisibility flags, and nothing happens
        /// when Window is null.
        /// </summary>
        public static void SetWindowLayout(bool IsFullScreen)
        {
            if (IsFullScreen)
            {
                if (ActivityCurrent.Window is not null)
                {
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
                    {
                        var insetsController = ActivityCurrent.Window.InsetsController;
                        // Turning off decor fitting lets content draw into the area the hidden
                        // bars occupied.
                        ActivityCurrent.Window.SetDecorFitsSystemWindows(false);
                        ActivityCurrent.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

                        if (insetsController is not null)
                        {
                            // Only the keyboard and the navigation bars are passed to Hide; the
                            // status bar is left to the Fullscreen flag set above.
                            insetsController.Hide(WindowInsets.Type.Ime());
                            insetsController.Hide(WindowInsets.Type.NavigationBars());
                        }
                    }
                    else
                    {
                        ActivityCurrent.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
                        // ImmersiveSticky brings the bars back only briefly after a swipe, and
                        // LayoutStable with LayoutHideNavigation keeps the layout from shifting
                        // when they appear.
                        ActivityCurrent.Window.DecorView.SystemUiVisibility =
                            (StatusBarVisibility)(SystemUiFlags.LowProfile |
                                                 SystemUiFlags.HideNavigation |
                                                 SystemUiFlags.Fullscreen |
                                                 SystemUiFlags.LayoutStable |
                                                 SystemUiFlags.LayoutHideNavigation |
                                                 SystemUiFlags.Immersive |
                                                 SystemUiFlags.ImmersiveSticky);
                    }
                }
            }
            else
            {
                if (ActivityCurrent.Window is not null)
                {
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
                    {
                        var insetsController = ActivityCurrent.Window.InsetsController;
                        ActivityCurrent.Window.SetDecorFitsSystemWindows(true);
                        ActivityCurrent.Window.ClearFlags(WindowManagerFlags.Fullscreen);

                        if (insetsController is not null)
                        {
                            // Only the navigation bars are shown again; the keyboard hidden in
                            // full-screen mode is left as the system has it.
                            insetsController.Show(WindowInsets.Type.NavigationBars());
                        }
                    }
                    else
                    {
                        ActivityCurrent.Window.ClearFlags(WindowManagerFlags.Fullscreen);
                        // Visible clears every immersive flag set in the full-screen branch at
                        // once.
                        ActivityCurrent.Window.DecorView.SystemUiVisibility =
                            (StatusBarVisibility)SystemUiFlags.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Reads Platform.CurrentActivity at call time instead of ActivityCurrent, and writes a
        /// warning with the tag PiPService when that activity is not a MainActivity.
        /// </summary>
        public class PictureInPictureService : IPictureInPictureService
        {
            public void ActivarPictureInPicture()
            {
                if (Platform.CurrentActivity is MainActivity mainActivity)
                {
                    mainActivity.ActivarPictureInPicture();
                }
                else
                {
                    Log.Warn("PiPService", "No se pudo obtener la actividad principal.");
                }
            }
        }
    }
}
