using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Ads {
	/// <summary>
	/// The error a failed ad load reports; only its Java peer is bound here.
	/// </summary>
	[Register ("com/google/android/gms/ads/AdError", DoNotGenerateAcw=true)]
	public partial class AdError : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/ads/AdError", typeof (AdError));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected AdError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
