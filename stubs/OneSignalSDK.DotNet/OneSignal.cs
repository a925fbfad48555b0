// Stand-in for the OneSignalSDK.DotNet push package: no push service here; what the user would see is printed as "[push] ...".
using OneSignalSDK.DotNet.Core;

namespace OneSignalSDK.DotNet
{
    public class OneSignal
    {
        public static OneSignal Default { get; } = new OneSignal();

        public LogLevel LogLevel { get; set; }

        public void Initialize(string appId) => Console.WriteLine($"[push] OneSignal initialised ({appId})");

        public Task<bool> PromptForPushNotificationsWithUserResponse(bool fallbackToSettings)
        {
            Console.WriteLine("[push] notification permission prompt: allowed");
            return Task.FromResult(true);
        }
    }
}

namespace OneSignalSDK.DotNet.Core
{
    public enum LogLevel { NONE, FATAL, ERROR, WARN, INFO, DEBUG, VERBOSE }
}
