/*
 * Wraps a Java object that implements the banner mediation listener interface so that managed code
 * can call it, and lets Java calls reach managed implementations of the same interface. The
 * constructor checks the handle against the interface class, then keeps the object's concrete
 * runtime class in a global reference. Each outgoing method looks up its JNI method ID against
 * that class on first use and caches it per instance. Incoming calls arrive through the static n_
 * methods, which the Get...Handler methods wrap in cached delegates; each turns raw handles into
 * managed peers and forwards to the interface method. Dispose releases the class reference before
 * the base object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Ads.Mediation {
	/// <summary>
	/// Binds this type to the Java interface name; with DoNotGenerateAcw set, no Java-side callable
	/// wrapper class is generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/android/gms/ads/mediation/MediationBannerListener", DoNotGenerateAcw=true)]
	internal class IMediationBannerListenerInvoker : global::Java.Lang.Object, global::Android.Gms.Ads.Mediation.IMediationBannerListener {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface class;
		/// method IDs are resolved against it, and it stays non-zero from construction until
		/// Dispose zeroes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface class itself; in this class it is read only by Validate for the
		/// instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hides the inherited static GetObject so callers get the result typed as the listener
		/// interface; the ownership flag is passed through unchanged.
		/// </summary>
		public static new global::Android.Gms.Ads.Mediation.IMediationBannerListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor argument, so a handle of the wrong Java type throws
		/// InvalidCastException before any peer state is set up; the message names the Java class
		/// actually found.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.google.android.gms.ads.mediation.MediationBannerListener'.");
			return handle;
		}

		/// <summary>
		/// Gives the base class the JNI class that bounds lookups for calls made through this peer;
		/// here it is the concrete class captured in the constructor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type paired with the threshold class, read from the shared member table, so it
		/// is this invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One member table shared by every instance, keyed by the Java interface name and this
		/// invoker type; java_class_ref, ThresholdType and JniPeerMembers all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/ads/mediation/MediationBannerListener", typeof (IMediationBannerListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// By the time the body runs, Validate has passed, so Handle refers to an instance of the
		/// interface.
		/// </summary>
		public IMediationBannerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current native
			// frame; it is promoted to a global reference that lives as long as the peer, and the
			// local copy is then freed so it does not accumulate in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Frees the class reference first, then lets the base dispose release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the delete makes a second Dispose skip the delete instead of freeing
			// the same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of onAdClicked; it stays null until its
		/// handler getter first runs. The other cb_ fields below follow the same pattern for their
		/// own methods.
		/// </summary>
		static Delegate cb_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate around n_OnAdClicked on the first request and returns the cached
		/// one afterwards; the cast picks a delegate type whose parameters match n_OnAdClicked.
		/// </summary>
		static Delegate GetOnAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Handler ()
		{
			if (cb_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ == null)
				cb_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_);
			return cb_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
		}

		/// <summary>
		/// Native entry point: jnienv and native__this come from the Java caller, and
		/// native_adapter is the Java argument.
		/// </summary>
		static void n_OnAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter)
		{
			// Both handles are borrowed (DoNotTransfer), so the Java caller keeps ownership and
			// nothing here releases them.
			global::Android.Gms.Ads.Mediation.IMediationBannerListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer);
			__this.OnAdClicked (adapter);
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID is cached per instance because different instances can wrap different
		/// concrete classes; IntPtr.Zero means it has not been looked up yet. The other id_ fields
		/// work the same way.
		/// </summary>
		IntPtr id_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
		/// <summary>
		/// Managed-to-Java direction: resolves the method ID on the first call, then calls
		/// onAdClicked on the wrapped object with the adapter's handle.
		/// </summary>
		public unsafe void OnAdClicked (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter)
		{
			if (id_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ == IntPtr.Zero)
				id_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ = JNIEnv.GetMethodID (class_ref, "onAdClicked", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;)V");
			// The argument array lives on the stack only for the duration of the call and is sized
			// to the Java method's parameter count, one here.
			JValue* __args = stackalloc JValue [1];
			// A null adapter is passed as a null Java reference; otherwise the cast requires the
			// adapter to be a Java.Lang.Object, and an implementation of the interface that is not
			// one throws InvalidCastException here.
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_, __args);
		}

		static Delegate cb_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
#pragma warning disable 0169
		static Delegate GetOnAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Handler ()
		{
			if (cb_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ == null)
				cb_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_);
			return cb_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
		}

		/// <summary>
		/// Same unwrapping as the onAdClicked entry point, forwarding to OnAdClosed.
		/// </summary>
		static void n_OnAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter)
		{
			global::Android.Gms.Ads.Mediation.IMediationBannerListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer);
			__this.OnAdClosed (adapter);
		}
#pragma warning restore 0169

		IntPtr id_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
		/// <summary>
		/// Same lookup-and-call sequence as OnAdClicked, targeting the Java onAdClosed method.
		/// </summary>
		public unsafe void OnAdClosed (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter)
		{
			if (id_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ == IntPtr.Zero)
				id_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ = JNIEnv.GetMethodID (class_ref, "onAdClosed", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_, __args);
		}

		/// <summary>
		/// Java declares two onAdFailedToLoad overloads; this field serves the one taking an
		/// AdError object, and the int variant further down has its own field.
		/// </summary>
		static Delegate cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_;
#pragma warning disable 0169
		/// <summary>
		/// The managed names of the AdError overload carry a 2 suffix so both overloads can exist
		/// side by side; on the Java side the JNI signature string tells them apart.
		/// </summary>
		static Delegate GetOnAdFailedToLoad2_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_Handler ()
		{
			if (cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_ == null)
				cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAdFailedToLoad2_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_);
			return cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_;
		}

		/// <summary>
		/// native_errorCode holds an AdError object handle, so it is turned into a managed AdError
		/// peer rather than read as a number.
		/// </summary>
		static void n_OnAdFailedToLoad2_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_errorCode)
		{
			global::Android.Gms.Ads.Mediation.IMediationBannerListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Ads.Mediation.IMediationBannerAdapter p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerAdapter> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Ads.AdError errorCode = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.AdError> (native_errorCode, JniHandleOwnership.DoNotTransfer);
			__this.OnAdFailedToLoad2 (p0, errorCode);
		}
#pragma warning restore 0169

		IntPtr id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_;
		/// <summary>
		/// The signature string ends in AdError;)V, so GetMethodID picks the object overload even
		/// though the Java name matches the int one.
		/// </summary>
		public unsafe void OnAdFailedToLoad2 (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter p0, global::Android.Gms.Ads.AdError errorCode)
		{
			if (id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_ == IntPtr.Zero)
				id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_ = JNIEnv.GetMethodID (class_ref, "onAdFailedToLoad", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;Lcom/google/android/gms/ads/AdError;)V");
			// Two slots: the adapter handle, then the AdError handle, each passed as a null
			// reference when the managed argument is null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_, __args);
		}

		static Delegate cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_I;
#pragma warning disable 0169
		static Delegate GetOnAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_IHandler ()
		{
			if (cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_I == null)
				cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_I);
			return cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_I;
		}

		/// <summary>
		/// The int error code arrives as a plain value and is forwarded unchanged, with no peer
		/// lookup.
		/// </summary>
		static void n_OnAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_I (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter, int errorCode)
		{
			global::Android.Gms.Ads.Mediation.IMediationBannerListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer);
			__this.OnAdFailedToLoad (adapter, errorCode);
		}
#pragma warning restore 0169

		IntPtr id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_I;
		public unsafe void OnAdFailedToLoad (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter, int errorCode)
		{
			// The signature ends in I)V, which selects the int overload; for example, an errorCode
			// of 3 reaches Java as the int 3.
			if (id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_I == IntPtr.Zero)
				id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_I = JNIEnv.GetMethodID (class_ref, "onAdFailedToLoad", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			// A primitive int goes straight into the JValue with no handle conversion.
			__args [1] = new JValue (errorCode);
			JNIEnv.CallVoidMethod  (Handle, id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_I, __args);
		}

		static Delegate cb_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
#pragma warning disable 0169
		static Delegate GetOnAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Handler ()
		{
			if (cb_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ == null)
				cb_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_);
			return cb_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
		}

		/// <summary>
		/// Same unwrapping as the other single-adapter entry points, forwarding to
		/// OnAdLeftApplication.
		/// </summary>
		static void n_OnAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter)
		{
			global::Android.Gms.Ads.Mediation.IMediationBannerListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer);
			__this.OnAdLeftApplication (adapter);
		}
#pragma warning restore 0169

		IntPtr id_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
		/// <summary>
		/// Same lookup-and-call sequence, targeting the Java onAdLeftApplication method.
		/// </summary>
		public unsafe void OnAdLeftApplication (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter)
		{
			if (id_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ == IntPtr.Zero)
				id_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ = JNIEnv.GetMethodID (class_ref, "onAdLeftApplication", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_, __args);
		}

		static Delegate cb_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
#pragma warning disable 0169
		static Delegate GetOnAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Handler ()
		{
			if (cb_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ == null)
				cb_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_);
			return cb_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
		}

		static void n_OnAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter)
		{
			global::Android.Gms.Ads.Mediation.IMediationBannerListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer);
			__this.OnAdLoaded (adapter);
		}
#pragma warning restore 0169

		IntPtr id_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
		/// <summary>
		/// Same lookup-and-call sequence, targeting the Java onAdLoaded method.
		/// </summary>
		public unsafe void OnAdLoaded (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter)
		{
			if (id_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ == IntPtr.Zero)
				id_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ = JNIEnv.GetMethodID (class_ref, "onAdLoaded", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_, __args);
		}

		static Delegate cb_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
#pragma warning disable 0169
		static Delegate GetOnAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Handler ()
		{
			if (cb_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ == null)
				cb_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_);
			return cb_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
		}

		static void n_OnAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter)
		{
			global::Android.Gms.Ads.Mediation.IMediationBannerListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer);
			__this.OnAdOpened (adapter);
		}
#pragma warning restore 0169

		IntPtr id_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_;
		/// <summary>
		/// Same lookup-and-call sequence, targeting the Java onAdOpened method.
		/// </summary>
		public unsafe void OnAdOpened (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter)
		{
			if (id_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ == IntPtr.Zero)
				id_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_ = JNIEnv.GetMethodID (class_ref, "onAdOpened", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_, __args);
		}

		/// <summary>
		/// Serves the three-argument zzd method: an adapter followed by two Java strings.
		/// </summary>
		static Delegate cb_zzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetZzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_zzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_zzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Zzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_);
			return cb_zzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The two strings arrive as Java string handles and are converted into managed strings by
		/// JNIEnv.GetString; the handles are borrowed, so they are not deleted here.
		/// </summary>
		static void n_Zzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Android.Gms.Ads.Mediation.IMediationBannerListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Ads.Mediation.IMediationBannerAdapter p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationBannerAdapter> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Zzd (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_zzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Unlike the adapter argument, the strings need new Java objects, and each is created as a
		/// local reference before the call.
		/// </summary>
		public unsafe void Zzd (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter p0, string p1, string p2)
		{
			if (id_zzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_zzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "zzd", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (Handle, id_zzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_, __args);
			// Both local string references are deleted after the call returns, so repeated calls
			// within one long-running native frame do not fill the local reference table.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

	}
}
