// Test harness: starts FenreLor the way stubs/Device does (its Phone.Start), in fresh temp data folders,
// with the TMDb stand-in serving 002_FenreLor/data/tmdb/catalogue.json, and records what the device prints.
using System.Runtime.CompilerServices;
using DeviceHost;
using Firebase.Auth;
using MauiHost;
using Microsoft.Maui.Controls.Internals;
using Newtonsoft.Json;

namespace FenreLor.Tests;

public sealed class AppHarness : IDisposable
{
    public static readonly string Repo = RepoFolder();
    static readonly global::TmdbServer Tmdb = global::TmdbServer.Start(Path.Combine(Repo, "002_FenreLor/data/tmdb/catalogue.json"), 0);

    readonly TextWriter console = Console.Out;
    StringWriter output;
    TextWriter writer;

    AppHarness()
    {
        FirebaseData = Directory.CreateTempSubdirectory("firebase-").FullName;
        DeviceData = Directory.CreateTempSubdirectory("device-").FullName;
        foreach (var file in Directory.GetFiles(Path.Combine(Repo, "002_FenreLor/data/firebase")))
            File.Copy(file, Path.Combine(FirebaseData, Path.GetFileName(file)));
        Environment.SetEnvironmentVariable("FIREBASE_DATA", FirebaseData);
        Environment.SetEnvironmentVariable("DEVICE_DATA", DeviceData);
        Environment.SetEnvironmentVariable("TMDB_BASE_URL", Tmdb.BaseUrl);
        // Hosts the app names outright (the TMDb image host) go to a closed local port, never out.
        HttpClient.DefaultProxy = new System.Net.WebProxy("http://127.0.0.1:9") { BypassProxyOnLocal = true };
        Android.OS.Build.VERSION.SdkInt = Android.OS.BuildVersionCodes.VanillaIceCream;
        Alerts.Answers.Clear();
        DeviceServices.Install();
    }

    /// <summary>A copy of 002_FenreLor/data/firebase (FIREBASE_DATA).</summary>
    public string FirebaseData { get; }

    /// <summary>The device's data folder (DEVICE_DATA), where Preferences live.</summary>
    public string DeviceData { get; }

    public MainActivity Activity { get; private set; }

    /// <summary>Starts the app; <paramref name="prepare"/> runs first (folders and Preferences ready).</summary>
    public static AppHarness Start(Action<AppHarness> prepare = null)
    {
        var harness = new AppHarness();
        prepare?.Invoke(harness);
        harness.Launch();
        return harness;
    }

    /// <summary>Starts on the catalogue: the welcome page counts as seen, then <paramref name="prepare"/> runs.</summary>
    public static AppHarness StartCatalogue(Action<AppHarness> prepare = null) => Start(app =>
    {
        Preferences.Set("HasSeenWelcomePage", true);
        prepare?.Invoke(app);
    });

    /// <summary>Creates an account in the sign-in stand-in and saves its session where the app restores it.</summary>
    public static FirebaseAuthLink SignUp(string email)
    {
        var cuenta = new FirebaseAuthProvider(new FirebaseConfig("k")).CreateUserWithEmailAndPasswordAsync(email, "secreta").Result;
        Preferences.Set("MyFirebaseRefreshToken", JsonConvert.SerializeObject(cuenta));
        return cuenta;
    }

    /// <summary>A new launch with the same data folders; Output starts again empty.</summary>
    public void Restart() => Launch();

    void Launch()
    {
        output = new StringWriter();
        writer = TextWriter.Synchronized(output);
        Console.SetOut(writer);
        Activity = Phone.Start();
        Phone.Settle();
    }

    public Page CurrentPage => Phone.CurrentPage;

    /// <summary>The current page as the device shows it (numbered views, list items).</summary>
    public string Screen => Phone.Screen();

    /// <summary>Everything the device printed since this launch.</summary>
    public string Output
    {
        get { lock (writer) return output.ToString(); }
    }

    /// <summary>Runs a device command (tap N, type N text, pick N index, back) and waits for the app to settle.</summary>
    public void Do(string command) => Phone.Execute(command);

    /// <summary>Taps the view with this x:Name on the current page, or else the one shown with this exact text.</summary>
    public void Tap(string nameOrText) => Do("tap " + Number(nameOrText));

    /// <summary>Types <paramref name="text"/> into the view with this x:Name, or else the one shown with this exact text.</summary>
    public void Type(string nameOrText, string text) => Do($"type {Number(nameOrText)} {text}");

    /// <summary>The device's number of the first (or last) view whose line contains <paramref name="text"/>; for a
    /// list item, its list's number.</summary>
    public int NumberOn(string text, bool last = false)
    {
        int view = 0, found = 0;
        foreach (var line in Screen.Split('\n'))
        {
            if (!line.StartsWith("      ") && int.TryParse(line.Trim().Split(' ')[0], out var n))
                view = n;
            if (line.Contains(text) && (last || found == 0))
                found = view;
        }
        return found > 0 ? found : throw new InvalidOperationException($"\"{text}\" is not on the screen:\n{Screen}");
    }

    /// <summary>The device's number for the view with this x:Name, or else the one shown with this exact text.</summary>
    public int Number(string nameOrText)
    {
        var screen = Screen;
        if (NameScope.GetNameScope(CurrentPage)?.FindByName(nameOrText) is View view && Phone.NumberOf(view) > 0)
            return Phone.NumberOf(view);
        var line = screen.Split('\n').FirstOrDefault(l => l.Contains($"\"{nameOrText}\"") && !l.StartsWith("      "))
            ?? throw new InvalidOperationException($"\"{nameOrText}\" is not on the screen:\n{screen}");
        return int.Parse(line.Trim().Split(' ')[0]);
    }

    /// <summary>Answers for the next two-button alerts (true = accept); unanswered ones are accepted.</summary>
    public void AnswerAlerts(params bool[] answers)
    {
        foreach (var answer in answers)
            Alerts.Answers.Enqueue(answer);
    }

    /// <summary>Waits until <paramref name="condition"/> holds (exceptions count as not yet).</summary>
    public async Task WaitUntil(Func<bool> condition, int seconds = 10)
    {
        var until = DateTime.UtcNow.AddSeconds(seconds);
        while (!Holds(condition))
        {
            if (DateTime.UtcNow > until)
                throw new TimeoutException($"Condition not met in {seconds} s.\nScreen:\n{Screen}\nOutput:\n{Output}");
            await Task.Delay(50);
        }
    }

    static bool Holds(Func<bool> condition)
    {
        try { return condition(); }
        catch (Exception) { return false; }
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Alerts.Answers.Clear();
        foreach (var folder in new[] { FirebaseData, DeviceData })
            try { Directory.Delete(folder, true); } catch (IOException) { }
    }

    static string RepoFolder([CallerFilePath] string file = null) =>
        Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "../.."));
}
