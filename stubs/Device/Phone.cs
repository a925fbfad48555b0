// Stands in for the Android device: starts the app as Android does (MainApplication, then MainActivity,
// OnCreate on each), renders the current page as numbered text and carries out touch commands.
using System.Collections;
using System.Reflection;
using System.Text;
using Android.Runtime;
using FenreLor;
using MauiHost;

namespace DeviceHost
{
    public static class Phone
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly List<View> Views = new();
        static readonly Dictionary<DataTemplate, object> Drawn = new(); // one drawn item a template, bound to each item in turn

        /// <summary>What Android does at launch: the application first, then the launcher activity.</summary>
        public static MainActivity Start()
        {
            var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            application.OnCreate();
            var activity = new MainActivity();
            // Only OnCreate runs here, with a null bundle as on a first launch. On a real launch
            // Android then calls OnStart and OnResume on the launcher activity, which this host
            // never does.
            typeof(Android.App.Activity).GetMethod("OnCreate", Any).Invoke(activity, [null]);
            return activity;
        }

        public static Window Window => Application.Current.Windows[^1];

        /// <summary>The page on screen: the top modal page, else the navigation stack's top page.</summary>
        public static Page CurrentPage
        {
            get
            {
                var modal = Window.Navigation.ModalStack;
                var page = modal.Count > 0 ? modal[^1] : Window.Page;
                while (page is NavigationPage navigation)
                    page = navigation.CurrentPage;
                return page;
            }
        }

        /// <summary>The current page as text; numbers its views for the next command.</summary>
        public static string Screen()
        {
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    Views.Clear();
                    var page = CurrentPage;
                    var text = new StringBuilder($"== {page.GetType().Name}{Quote(" ", page.Title)} ==\n");
                    Walk(page, text);
                    return text.ToString();
                }
                catch (InvalidOperationException) when (attempt < 5) { Thread.Sleep(50); } // a list changed meanwhile
            }
        }

        /// <summary>The number the last Screen() gave <paramref name="view"/>; 0 if it was not shown.</summary>
        public static int NumberOf(View view) => Views.IndexOf(view) + 1;

        static void Walk(Element element, StringBuilder text)
        {
            if (element is VisualElement { IsVisible: false })
                return;
            var line = Describe(element);
            if (line != null)
            {
                Views.Add((View)element);
                text.Append($"{Views.Count,3} {line}\n");
            }
            if (element is ItemsView or ListView)
                Items(element, text);
            else
                foreach (var child in ((IElementController)element).LogicalChildren)
                    Walk(child, text);
        }

        static string Describe(Element element) => element switch
        {
            Label label => $"Label{Quote(" ", label.FormattedText?.ToString() ?? label.Text)}",
            Button button => $"Button{Quote(" ", button.Text)}",
            ImageButton button => $"ImageButton {Source(button.Source)}",
            Image image => $"Image {Source(image.Source)}",
            Picker picker => $"Picker{Quote(" ", picker.SelectedItem?.ToString())} [{string.Join(", ", picker.Items)}]",
            InputView input => $"{input.GetType().Name}{Quote(" ", input.Text)}{Quote(" placeholder ", input.Placeholder)}",
            ItemsView or ListView => element.GetType().Name,
            View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any() => $"{view.GetType().Name} (tap)",
            _ => null,
        };

        static (IEnumerable Source, DataTemplate Template) ItemsOf(Element list) =>
            list is ItemsView items ? (items.ItemsSource, items.ItemTemplate) : (((ListView)list).ItemsSource, ((ListView)list).ItemTemplate);

        static void Items(Element list, StringBuilder text)
        {
            var (source, template) = ItemsOf(list);
            var index = 0;
            foreach (var item in source?.Cast<object>().ToList() ?? [])
            {
                var shown = list is CarouselView carousel && carousel.Position == index ? " (shown)" : "";
                text.Append($"      [{index++}] {ItemText(item, template, list)}{shown}\n");
            }
        }

        /// <summary>An item drawn through its template: the texts and image sources it shows.</summary>
        static string ItemText(object item, DataTemplate template, Element list)
        {
            object content = null;
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, list);
            if (template != null && !Drawn.TryGetValue(template, out content))
            {
                content = template.CreateContent();
                Drawn[template] = content = content is ViewCell cell ? cell.View : content;
            }
            if (content is not Element element)
                return (item.GetType().GetProperty("Nombre")?.GetValue(item) ?? item).ToString();
            ((BindableObject)element).BindingContext = item;
            var parts = new List<string>();
            Collect(element, parts);
            return string.Join(" | ", parts);
        }

        static void Collect(Element element, List<string> parts)
        {
            if (element is VisualElement { IsVisible: false })
                return;
            var part = element switch { Label l => l.Text, Button b => b.Text, Image i => Source(i.Source), ImageButton i => Source(i.Source), _ => null };
            if (!string.IsNullOrEmpty(part))
                parts.Add(part);
            foreach (var child in ((IElementController)element).LogicalChildren)
                Collect(child, parts);
        }

        static string Source(ImageSource source) => source switch
        {
            FileImageSource file => file.File,
            UriImageSource uri => uri.Uri?.ToString(),
            null => "(none)",
            _ => source.ToString(),
        };

        static string Quote(string prefix, string value) => string.IsNullOrEmpty(value) ? "" : $"{prefix}\"{value}\"";

        /// <summary>Runs one command on the main thread as a touch would, then waits for the app to settle.</summary>
        public static void Execute(string command)
        {
            var words = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return;
            View view = null;
            if (words.Length > 1 && int.TryParse(words[1], out var number) && number >= 1 && number <= Views.Count)
                view = Views[number - 1];
            Action action = (words[0], view) switch
            {
                ("back", _) => Back,
                ("tap", not null) when words.Length == 2 => () => Tap(view),
                ("tap", ItemsView or ListView) when int.TryParse(words[2], out var index) && ItemTarget(view, index) is { } target => () => Tap(target),
                ("type", InputView input) => () => Type(input, words.Length > 2 ? words[2] : ""),
                ("pick", not null) when words.Length > 2 && int.TryParse(words[2], out var index) => () => Pick(view, index),
                _ => () => Console.WriteLine($"[device] cannot '{command.Trim()}' (commands: tap N, tap N index, type N text, pick N index, back, quit)"),
            };
            HostDispatcher.Instance.Dispatch(action);
            Settle();
        }

        static void Back()
        {
            if (Window.Navigation.ModalStack.Count > 0)
                _ = Window.Navigation.PopModalAsync();
            else
                Window.Page.SendBackButtonPressed();
        }

        /// <summary>
        /// A real touch on a button also raises Pressed and Released before Clicked, but here a
        /// button gets only SendClicked. Every tap gesture fires once, without a touch position and
        /// regardless of how many taps it requires.
        /// </summary>
        static void Tap(View view)
        {
            if (view is Button button)
                button.SendClicked();
            else if (view is ImageButton imageButton)
                imageButton.SendClicked();
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                typeof(TapGestureRecognizer).GetMethod("SendTapped", Any).Invoke(tap, [view, null]);
        }

        /// <summary>Item <paramref name="index"/> of a list drawn as its own view, bound to the item: the first of its
        /// views that takes a tap (button, image button or tap gesture); null when there is none.</summary>
        static View ItemTarget(View list, int index)
        {
            var (source, template) = ItemsOf(list);
            var item = source?.Cast<object>().ElementAtOrDefault(index);
            if (item == null || template == null)
                return null;
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, list);
            var content = template.CreateContent();
            var drawn = (View)(content is ViewCell cell ? cell.View : content);
            drawn.BindingContext = item;
            return ((IVisualTreeElement)drawn).GetVisualTreeDescendants().OfType<View>().FirstOrDefault(v =>
                v is Button or ImageButton || v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
        }

        /// <summary>
        /// Real typing changes Text one key at a time, raising TextChanged for each key. Here the
        /// whole text arrives as one change, followed by the return key for Entry and SearchBar.
        /// </summary>
        static void Type(InputView input, string text)
        {
            input.Text = text;
            if (input is Entry entry)
                entry.SendCompleted();
            else if (input is SearchBar searchBar)
                searchBar.OnSearchButtonPressed();
        }

        /// <summary>Chooses option or item <paramref name="index"/>; reaching a list's last items asks it for more.</summary>
        static void Pick(View view, int index)
        {
            if (view is Picker picker)
            {
                picker.SelectedIndex = index;
                return;
            }
            var source = view is ItemsView items ? items.ItemsSource : (view as ListView)?.ItemsSource;
            var item = source?.Cast<object>().ElementAtOrDefault(index);
            if (item == null)
                return;
            if (view is CarouselView carousel)
                carousel.Position = index;
            else if (view is SelectableItemsView selectable)
                selectable.SelectedItem = item;
            else if (view is ListView listView)
                listView.SelectedItem = item;
            // On a device this event comes from scrolling near the end; here choosing an item
            // raises it. For example, with 20 items and a threshold of 2, picking index 17 gives
            // 20-1-17 = 2 and asks for more, while index 16 gives 3 and does not.
            if (view is ItemsView threshold && threshold.RemainingItemsThreshold >= 0
                && source.Cast<object>().Count() - 1 - index <= threshold.RemainingItemsThreshold)
                threshold.SendRemainingItemsThresholdReached();
        }

        /// <summary>Waits (up to 10 s) until dispatched work is done and the screen stays the same for a moment.</summary>
        public static void Settle()
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            string last = null;
            for (var steady = 0; steady < 3 && DateTime.UtcNow < until;)
            {
                Thread.Sleep(100);
                var now = HostDispatcher.IsIdle ? Screen() : null;
                steady = now != null && now == last ? steady + 1 : 0;
                last = now;
            }
        }
    }
}
