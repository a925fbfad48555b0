// Stands in for Android (Mono.Android): Android.Views.Window, its insets controller and decor view;
// each change prints a "[window] ..." line.
namespace Android.Views
{
    public sealed class Window
    {
        WindowManagerFlags flags;

        public IWindowInsetsController InsetsController { get; } = new InsetsControllerStandIn();

        public View DecorView { get; } = new View();

        /// <summary>
        /// Only prints the value: unlike Android's Window, nothing about the layout changes.
        /// </summary>
        public void SetDecorFitsSystemWindows(bool decorFitsSystemWindows) =>
            Console.WriteLine($"[window] decor fits system windows: {decorFitsSystemWindows}");

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
        {
            this.flags = (this.flags & ~mask) | (flags & mask);
            Console.WriteLine($"[window] flags: {this.flags}");
        }

        public void ClearFlags(WindowManagerFlags flags) => SetFlags(0, flags);

        sealed class InsetsControllerStandIn : IWindowInsetsController
        {
            /// <summary>
            /// Hide and Show only print a line and no bar or keyboard changes, and types other than
            /// navigation bars or ime print as their number.
            /// </summary>
            public void Hide(int types) => Console.WriteLine($"[window] hide {WindowInsets.Type.Name(types)}");

            public void Show(int types) => Console.WriteLine($"[window] show {WindowInsets.Type.Name(types)}");
        }
    }

    public interface IWindowInsetsController
    {
        void Hide(int types);
        void Show(int types);
    }

    public sealed class WindowInsets
    {
        public static class Type
        {
            public static int NavigationBars() => 2;

            public static int Ime() => 8;

            internal static string Name(int types) => types switch { 2 => "navigation bars", 8 => "ime", _ => types.ToString() };
        }
    }

    public class View
    {
        StatusBarVisibility systemUiVisibility;

        public StatusBarVisibility SystemUiVisibility
        {
            get => systemUiVisibility;
            set
            {
                systemUiVisibility = value;
                Console.WriteLine($"[window] system ui: {(SystemUiFlags)value}");
            }
        }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 0x400,
    }

    [Flags]
    public enum StatusBarVisibility
    {
        Visible = 0,
    }

    [Flags]
    public enum SystemUiFlags
    {
        Visible = 0,
        LowProfile = 0x1,
        HideNavigation = 0x2,
        Fullscreen = 0x4,
        LayoutStable = 0x100,
        LayoutHideNavigation = 0x200,
        Immersive = 0x800,
        ImmersiveSticky = 0x1000,
    }
}
