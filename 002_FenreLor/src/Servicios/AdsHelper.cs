namespace FenreLor.Servicios
{
    /// <summary>
    /// Ads stay off while the date saved by the activation page lies in the future.
    /// </summary>
    public static class AdsHelper
    {
        public static bool AreAdsDisabled()
        {
            return Preferences.Get("AdsDisabledUntil", DateTime.MinValue) > DateTime.Now;
        }
    }
}
