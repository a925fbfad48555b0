// Stand-in for the Plugin.MauiMTAdmob package: loading an ad raises its "loaded" event at once, showing prints "[ad] ...".
namespace Plugin.MauiMTAdmob
{
    public static class CrossMauiMTAdmob
    {
        public static MauiMTAdmob Current { get; } = new MauiMTAdmob();
    }

    public class MauiMTAdmob
    {
        public event EventHandler OnInterstitialLoaded;
        public event EventHandler OnRewardedLoaded;

        public void LoadInterstitial(string adUnit)
        {
            Console.WriteLine($"[ad] load interstitial {adUnit}");
            OnInterstitialLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void ShowInterstitial() => Console.WriteLine("[ad] show interstitial");

        public void ShowRewarded() => Console.WriteLine("[ad] show rewarded");
    }
}
