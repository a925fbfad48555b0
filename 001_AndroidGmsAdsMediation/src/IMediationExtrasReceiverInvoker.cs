/*
 * Wraps a Java object that implements the mediation extras receiver interface so that managed code
 * can hold it. The constructor validates the handle against the interface class and keeps a global
 * reference to the object's concrete class, which ThresholdClass returns. Dispose deletes that
 * reference and zeroes the field before the base dispose runs. No Java methods are bound here, so
 * the wrapper handles only type checking and lifetime.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Ads.Mediation {
	[global::Android.Runtime.Register ("com/google/android/gms/ads/mediation/MediationExtrasReceiver", DoNotGenerateAcw=true)]
	internal class IMediationExtrasReceiverInvoker : global::Java.Lang.Object, global::Android.Gms.Ads.Mediation.IMediationExtrasReceiver {
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public static new global::Android.Gms.Ads.Mediation.IMediationExtrasReceiver GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationExtrasReceiver> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.google.android.gms.ads.mediation.MediationExtrasReceiver'.");
			return handle;
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/ads/mediation/MediationExtrasReceiver", typeof (IMediationExtrasReceiverInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Validate runs first, so a handle of the wrong type throws before the class reference is
		/// taken.
		/// </summary>
		public IMediationExtrasReceiverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing keeps a repeated Dispose from deleting the same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	}
}
