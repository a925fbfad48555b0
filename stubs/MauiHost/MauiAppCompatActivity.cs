// Stands in for MAUI's Android layer: Microsoft.Maui.MauiAppCompatActivity. OnCreate makes itself the
// current activity and creates the App's window, so navigation, OnAppearing and alerts work; what the
// platform views would do for the app is done on each element as it reaches the window.
using Android.OS;
using MauiHost;
using Microsoft.Maui.Controls;

namespace Microsoft.Maui
{
    public class MauiAppCompatActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ApplicationModel.PlatformActivity.Current = this;
            var window = (Window)MauiApplication.Current.Application.CreateWindow(null);
            Alerts.Attach(window);
            foreach (var element in ((IVisualTreeElement)window).GetVisualTreeDescendants().OfType<Element>())
                Show(element);
            window.DescendantAdded += (_, e) => Show(e.Element);
        }

        static void Show(Element element)
        {
            // A page shows its alerts only once it counts as on screen.
            if (element is Page page)
                page.IsPlatformEnabled = true;
            // The carousel's platform view scrolls, which moves its position; ScrollTo is dropped while
            // the carousel has no handler.
            if (element is CarouselView carousel)
            {
                carousel.Handler ??= new CarouselPlatformView();
                carousel.ScrollToRequested += (_, e) =>
                {
                    var items = carousel.ItemsSource.Cast<object>().ToList();
                    var index = e.Mode == ScrollToMode.Position ? e.Index : items.IndexOf(e.Item);
                    if (index >= 0 && index < items.Count)
                        carousel.Position = index;
                };
            }
        }

        /// <summary>Stands in for the carousel's platform view: it only lets ScrollTo through.</summary>
        sealed class CarouselPlatformView : IViewHandler
        {
            public IView VirtualView { get; private set; }
            IElement IElementHandler.VirtualView => VirtualView;
            public object PlatformView => null;
            public object ContainerView => null;
            public bool HasContainer { get; set; }
            public IMauiContext MauiContext => null;
            public void SetMauiContext(IMauiContext mauiContext) { }
            public void SetVirtualView(IElement view) => VirtualView = (IView)view;
            public void UpdateValue(string property) { }
            public void Invoke(string command, object args = null) { }
            public void DisconnectHandler() { }
            public Graphics.Size GetDesiredSize(double widthConstraint, double heightConstraint) => Graphics.Size.Zero;
            public void PlatformArrange(Graphics.Rect frame) { }
        }
    }
}
