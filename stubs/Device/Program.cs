// Stands in for the Android device's screen and touch: `dotnet run --project stubs/Device [-- --sdk N]`.
// Starts the app as Android does, prints the current page and reads one command a line:
// tap N, tap N index, type N text, pick N index, back, quit; the launcher ends when the app's activity finishes.
using DeviceHost;

var sdk = Array.IndexOf(args, "--sdk");
if (sdk >= 0)
    Android.OS.Build.VERSION.SdkInt = (Android.OS.BuildVersionCodes)int.Parse(args[sdk + 1]);
var activity = Phone.Start();
Phone.Settle();
Console.Write(Phone.Screen());
for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
{
    Phone.Execute(line);
    if (activity.IsFinishing)
        break;
    Console.Write(Phone.Screen());
}
