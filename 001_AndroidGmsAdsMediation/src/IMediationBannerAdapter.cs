using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Ads.Mediation {
	/// <summary>
	/// The mediation adapter that shows banner ads; listeners receive it with each callback. It declares
	/// no member the binding calls.
	/// </summary>
	[Register ("com/google/android/gms/ads/mediation/MediationBannerAdapter", "", "Android.Gms.Ads.Mediation.IMediationBannerAdapterInvoker")]
	public partial interface IMediationBannerAdapter : IJavaObject {
	}

	/// <summary>
	/// Managed proxy for a Java-made adapter, so a managed listener can be handed one.
	/// </summary>
	[Register ("com/google/android/gms/ads/mediation/MediationBannerAdapter", DoNotGenerateAcw=true)]
	internal partial class IMediationBannerAdapterInvoker : global::Java.Lang.Object, IMediationBannerAdapter {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/ads/mediation/MediationBannerAdapter", typeof (IMediationBannerAdapterInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public IMediationBannerAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
