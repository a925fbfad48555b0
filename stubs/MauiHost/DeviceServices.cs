// Stands in for the device services MAUI's Android build brings and its net10.0 build lacks: the main
// thread (HostDispatcher), preferences kept in $DEVICE_DATA/preferences.json, a launcher that prints
// "[launcher] <uri>", a share sheet that prints "[share] <text>", a silent screen reader and Android's named font sizes.
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Storage;

namespace MauiHost
{
    public static class DeviceServices
    {
        /// <summary>$DEVICE_DATA, read at every use; ./device-data when unset.</summary>
        public static string DataFolder =>
            Environment.GetEnvironmentVariable("DEVICE_DATA") ?? Path.Combine(Environment.CurrentDirectory, "device-data");

        /// <summary>Installs the services; the host calls it before CreateMauiApp(), tests may call it earlier.</summary>
        public static void Install()
        {
            DispatcherProvider.SetCurrent(HostDispatcher.Instance);
            typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, [() => HostDispatcher.IsMainThread, (Action<Action>)(a => HostDispatcher.Instance.Dispatch(a))]);
            SetDefault(typeof(Preferences), new FilePreferences());
            SetDefault(typeof(Launcher), new PrintingLauncher());
            SetDefault(typeof(Share), new PrintingShare());
            SetDefault(typeof(SemanticScreenReader), new SilentScreenReader());
            DependencyService.Register<IFontNamedSizeService, FontNamedSizes>();
        }

        static void SetDefault(Type essentials, object implementation) =>
            essentials.GetMethod("SetDefault", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, [implementation]);

        sealed class FilePreferences : IPreferences
        {
            static readonly object Gate = new();

            static string FilePath => Path.Combine(DataFolder, "preferences.json");

            static Dictionary<string, string> Load() => File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                : new Dictionary<string, string>();

            static void Change(Action<Dictionary<string, string>> change)
            {
                lock (Gate)
                {
                    var values = Load();
                    change(values);
                    Directory.CreateDirectory(DataFolder);
                    File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
                }
            }

            static string Key(string key, string sharedName) => sharedName == null ? key : sharedName + "/" + key;

            public bool ContainsKey(string key, string sharedName = null)
            {
                lock (Gate) return Load().ContainsKey(Key(key, sharedName));
            }

            public void Remove(string key, string sharedName = null) => Change(v => v.Remove(Key(key, sharedName)));

            public void Clear(string sharedName = null) =>
                Change(v => { foreach (var k in v.Keys.Where(k => sharedName == null ? !k.Contains('/') : k.StartsWith(sharedName + "/")).ToList()) v.Remove(k); });

            /// <summary>
            /// Any T is serialized to JSON here, whereas MAUI's Preferences throws
            /// NotSupportedException for types outside its short list of supported ones.
            /// </summary>
            public void Set<T>(string key, T value, string sharedName = null) =>
                Change(v => v[Key(key, sharedName)] = JsonSerializer.Serialize(value));

            public T Get<T>(string key, T defaultValue, string sharedName = null)
            {
                lock (Gate)
                    return Load().TryGetValue(Key(key, sharedName), out var json) ? JsonSerializer.Deserialize<T>(json) : defaultValue;
            }
        }

        sealed class PrintingLauncher : ILauncher
        {
            /// <summary>
            /// This is always true here, while MAUI asks the platform whether any app can handle
            /// the URI.
            /// </summary>
            public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);

            /// <summary>
            /// Prints the address instead of starting another app, and always reports success.
            /// </summary>
            public Task<bool> OpenAsync(Uri uri)
            {
                Console.WriteLine($"[launcher] {uri}");
                return Task.FromResult(true);
            }

            public Task<bool> OpenAsync(OpenFileRequest request)
            {
                Console.WriteLine($"[launcher] {request.File.FullPath}");
                return Task.FromResult(true);
            }

            /// <summary>
            /// TryOpenAsync gives true even when nothing could open the URI, where MAUI's gives
            /// false.
            /// </summary>
            public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
        }

        sealed class PrintingShare : IShare
        {
            /// <summary>
            /// No share sheet appears: the text is printed (or the URI when Text is null), and the
            /// task finishes at once.
            /// </summary>
            public Task RequestAsync(ShareTextRequest request)
            {
                Console.WriteLine($"[share] {request.Text ?? request.Uri}");
                return Task.CompletedTask;
            }

            public Task RequestAsync(ShareFileRequest request) => RequestAsync(new ShareTextRequest(request.File.FullPath));

            public Task RequestAsync(ShareMultipleFilesRequest request) =>
                RequestAsync(new ShareTextRequest(string.Join(" ", request.Files.Select(f => f.FullPath))));
        }

        /// <summary>Android's sizes for FontSize="Small", "Large"...</summary>
        sealed class FontNamedSizes : IFontNamedSizeService
        {
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
            {
                NamedSize.Micro => 10,
                NamedSize.Caption => 12,
                NamedSize.Body or NamedSize.Subtitle => 16,
                NamedSize.Medium => 17,
                NamedSize.Large => 22,
                NamedSize.Title => 24,
                NamedSize.Header => 96,
                _ => 14,
            };
        }

        /// <summary>The device runs no screen reader, so announcements go nowhere.</summary>
        sealed class SilentScreenReader : ISemanticScreenReader
        {
            public void Announce(string text) { }
        }
    }
}
