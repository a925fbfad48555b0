// Stand-in for Google Mobile Ads' Android.Gms.Ads.MobileAds (Xamarin.GooglePlayServices.Ads): initialising prints "[ad] MobileAds initialised".
using Android.Content;

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static void Initialize(Context context) => Console.WriteLine("[ad] MobileAds initialised");
    }
}
