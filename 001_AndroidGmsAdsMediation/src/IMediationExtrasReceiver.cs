using Android.Runtime;

namespace Android.Gms.Ads.Mediation {
	/// <summary>
	/// Marker for adapters that take network extras; it declares no methods.
	/// </summary>
	[Register ("com/google/android/gms/ads/mediation/MediationExtrasReceiver", "", "Android.Gms.Ads.Mediation.IMediationExtrasReceiverInvoker")]
	public partial interface IMediationExtrasReceiver : IJavaObject {
	}
}
