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
            // The carousel's platform view scrolls, which moves its position.
            if (element is CarouselView carousel)
                carousel.ScrollToRequested += (_, e) =>
                {
                    var items = carousel.ItemsSource.Cast<object>().ToList();
                    var index = e.Mode == ScrollToMode.Position ? e.Index : items.IndexOf(e.Item);
                    if (index >= 0 && index < items.Count)
                        carousel.Position = index;
                };
        }
    }
}
