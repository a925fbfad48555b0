using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Ads.Mediation {
	/// <summary>
	/// The mediation adapter that shows interstitial ads; listeners receive it with each callback. It declares
	/// no member the binding calls.
	/// </summary>
	[Register ("com/google/android/gms/ads/mediation/MediationInterstitialAdapter", "", "Android.Gms.Ads.Mediation.IMediationInterstitialAdapterInvoker")]
	public partial interface IMediationInterstitialAdapter : IJavaObject {
	}

	/// <summary>
	/// Managed proxy for a Java-made adapter, so a managed listener can be handed one.
	/// </summary>
	[Register ("com/google/android/gms/ads/mediation/MediationInterstitialAdapter", DoNotGenerateAcw=true)]
	internal partial class IMediationInterstitialAdapterInvoker : global::Java.Lang.Object, IMediationInterstitialAdapter {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/ads/mediation/MediationInterstitialAdapter", typeof (IMediationInterstitialAdapterInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public IMediationInterstitialAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
