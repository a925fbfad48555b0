/*
 * Wraps a Java object that implements the MediationInterstitialListener interface so that managed
 * code can call its callbacks, and provides native entry points that route calls from Java back
 * into a managed listener. The constructor checks the handle against the interface class and keeps
 * a global reference to the object's runtime class in class_ref. Each public On* method looks up
 * its JNI method ID on that class the first time it is called, caches the ID, and forwards its
 * arguments through JNIEnv.CallVoidMethod. Each static n_* method does the opposite: it turns raw
 * JNI handles back into managed objects and calls the matching interface method. The static
 * Get*Handler methods build and cache the delegates that wrap those n_* methods. Dispose releases
 * class_ref, so no On* call should be made after it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Ads.Mediation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.ads.mediation']/interface[@name='MediationInterstitialListener']"
	[Register ("com/google/android/gms/ads/mediation/MediationInterstitialListener", DoNotGenerateAcw=true)]
	internal class IMediationInterstitialListenerInvoker : Java.Lang.Object, IMediationInterstitialListener {
		/// <summary>
		/// Global JNI reference to the concrete runtime class of the wrapped instance, not to the
		/// interface. It is set in the constructor and is zero after Dispose. Method IDs are
		/// resolved against this class, so the lookup finds the implementing class's method.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Class handle for the interface itself, taken from the shared _members table. Only
		/// Validate reads it, to check the type.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the base binding machinery resolve members against the instance's own class rather
		/// than the interface.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for a raw handle. transfer tells the runtime whether the
		/// caller's JNI reference now belongs to the wrapper.
		/// </summary>
		public static global::Android.Gms.Ads.Mediation.IMediationInterstitialListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialListener> (handle, transfer);
		}

		/// <summary>
		/// Validate is called inside the base-constructor argument list, so it runs before
		/// Java.Lang.Object takes the handle. A mismatched object therefore fails with an
		/// InvalidCastException that names its actual Java class, and it is never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				             JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.ads.mediation.MediationInterstitialListener"));
			return handle;
		}

		/// <summary>
		/// The handle must point to an object that implements the interface. Validate enforces
		/// this, and then the base constructor takes the handle according to transfer.
		/// </summary>
		public IMediationInterstitialListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid during the current JNI
			// frame. It is promoted to a global reference so that later calls on any thread can
			// use it. The local reference is then deleted so that it does not use up a slot in the
			// local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Frees the global class reference once and then zeroes it, so a second Dispose does not
		/// delete it again. Base disposal runs last, after the class reference is gone.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Cached native-callback delegate. It stays null until the handler getter below first
		/// runs.
		/// </summary>
		static Delegate cb_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapped delegate on first use and returns the same instance afterwards. The
		/// null check has no lock, so two threads that race on the first call may each create a
		/// delegate, and the last assignment is kept.
		/// </summary>
		static Delegate GetOnAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Handler ()
		{
			if (cb_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ == null)
				cb_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_);
			return cb_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
		}

		/// <summary>
		/// DoNotTransfer leaves ownership of both incoming references with the JNI caller, so the
		/// wrappers do not delete them. The trailing ! only silences the nullable warning, and it
		/// does not guarantee that adapter is non-null.
		/// </summary>
		static void n_OnAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter)
		{
			global::Android.Gms.Ads.Mediation.IMediationInterstitialListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdClicked (adapter);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID. It is zero until the first OnAdClicked call.
		/// </summary>
		IntPtr id_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
		/// <summary>
		/// The signature "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;)V"
		/// means one object parameter and a void return. A null adapter goes to Java as a null
		/// reference (IntPtr.Zero). The stackalloc argument buffer lives only for the duration of
		/// this call.
		/// </summary>
		public unsafe void OnAdClicked (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter)
		{
			if (id_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ == IntPtr.Zero)
				id_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ = JNIEnv.GetMethodID (class_ref, "onAdClicked", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			// The adapter is typed as an interface, so it is cast to Java.Lang.Object to reach its
			// JNI handle.
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_, __args);
		}

		/// <summary>
		/// Delegate cache for the close callback. It follows the same lazy pattern as the click
		/// callback.
		/// </summary>
		static Delegate cb_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
#pragma warning disable 0169
		static Delegate GetOnAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Handler ()
		{
			if (cb_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ == null)
				cb_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_);
			return cb_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
		}

		/// <summary>
		/// Resolves the listener and the adapter without taking ownership of either, then calls
		/// OnAdClosed.
		/// </summary>
		static void n_OnAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter)
		{
			global::Android.Gms.Ads.Mediation.IMediationInterstitialListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdClosed (adapter);
		}
#pragma warning restore 0169

		IntPtr id_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
		/// <summary>
		/// Looks up and caches the "onAdClosed" method ID against class_ref, then invokes it with
		/// the adapter handle, or null when adapter is null.
		/// </summary>
		public unsafe void OnAdClosed (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter)
		{
			if (id_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ == IntPtr.Zero)
				id_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ = JNIEnv.GetMethodID (class_ref, "onAdClosed", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_, __args);
		}

		/// <summary>
		/// Delegate cache for the overload that takes an AdError object. Its managed name ends in 2
		/// so that it does not clash with the int overload.
		/// </summary>
		static Delegate cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPLL_V cast matches the native shape of n_OnAdFailedToLoad2: an env
		/// pointer, a this pointer and two object references, with a void return.
		/// </summary>
		static Delegate GetOnAdFailedToLoad2_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_Handler ()
		{
			if (cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_ == null)
				cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAdFailedToLoad2_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_);
			return cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_;
		}

		/// <summary>
		/// In this path native_errorCode carries an AdError object reference, not a number. It is
		/// converted with GetObject like the adapter.
		/// </summary>
		static void n_OnAdFailedToLoad2_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_errorCode)
		{
			global::Android.Gms.Ads.Mediation.IMediationInterstitialListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Ads.AdError errorCode = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.AdError> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdFailedToLoad2 (p0, errorCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Both managed failure methods call the Java method "onAdFailedToLoad". Only the JNI
		/// signature tells the two overloads apart, so each has its own ID cache.
		/// </summary>
		IntPtr id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_;
		/// <summary>
		/// The signature ends in "Lcom/google/android/gms/ads/AdError;)V", which selects the
		/// overload that takes an object. Swapping this signature with the int version would
		/// resolve the wrong Java method.
		/// </summary>
		public unsafe void OnAdFailedToLoad2 (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? p0, global::Android.Gms.Ads.AdError? errorCode)
		{
			if (id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_ == IntPtr.Zero)
				id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_ = JNIEnv.GetMethodID (class_ref, "onAdFailedToLoad", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;Lcom/google/android/gms/ads/AdError;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// AdError is a Java.Lang.Object subclass, so its Handle is read directly with no cast.
			// A null errorCode is passed as a null reference.
			__args [1] = new JValue (errorCode == null ? IntPtr.Zero : errorCode.Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_, __args);
		}

		/// <summary>
		/// Delegate cache for the overload whose error is a plain int.
		/// </summary>
		static Delegate cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_I;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPLI_V cast matches a native method that takes one object reference
		/// followed by a 32-bit int.
		/// </summary>
		static Delegate GetOnAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_IHandler ()
		{
			if (cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_I == null)
				cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_I);
			return cb_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_I;
		}

		/// <summary>
		/// errorCode arrives as a plain int and is passed through unchanged. Only the adapter needs
		/// handle-to-object conversion.
		/// </summary>
		static void n_OnAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_I (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter, int errorCode)
		{
			global::Android.Gms.Ads.Mediation.IMediationInterstitialListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdFailedToLoad (adapter, errorCode);
		}
#pragma warning restore 0169

		IntPtr id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_I;
		/// <summary>
		/// The signature ends in "I)V", meaning the second parameter is a Java int.
		/// </summary>
		public unsafe void OnAdFailedToLoad (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter, int errorCode)
		{
			if (id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_I == IntPtr.Zero)
				id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_I = JNIEnv.GetMethodID (class_ref, "onAdFailedToLoad", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			// JValue wraps the int by value. For example, errorCode 3 reaches Java as the int 3,
			// with no boxing into an object.
			__args [1] = new JValue (errorCode);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_I, __args);
		}

		/// <summary>
		/// Delegate cache for the left-application callback.
		/// </summary>
		static Delegate cb_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
#pragma warning disable 0169
		static Delegate GetOnAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Handler ()
		{
			if (cb_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ == null)
				cb_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_);
			return cb_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
		}

		/// <summary>
		/// Resolves both handles with DoNotTransfer and then calls OnAdLeftApplication on the
		/// managed listener.
		/// </summary>
		static void n_OnAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter)
		{
			global::Android.Gms.Ads.Mediation.IMediationInterstitialListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdLeftApplication (adapter);
		}
#pragma warning restore 0169

		IntPtr id_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
		/// <summary>
		/// Looks up and caches the "onAdLeftApplication" method ID against class_ref. It uses the
		/// same single-adapter signature as the click and close methods.
		/// </summary>
		public unsafe void OnAdLeftApplication (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter)
		{
			if (id_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ == IntPtr.Zero)
				id_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ = JNIEnv.GetMethodID (class_ref, "onAdLeftApplication", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_, __args);
		}

		/// <summary>
		/// Delegate cache for the loaded callback.
		/// </summary>
		static Delegate cb_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
#pragma warning disable 0169
		static Delegate GetOnAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Handler ()
		{
			if (cb_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ == null)
				cb_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_);
			return cb_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
		}

		/// <summary>
		/// Converts the handles to managed objects without taking ownership, then calls OnAdLoaded.
		/// </summary>
		static void n_OnAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter)
		{
			global::Android.Gms.Ads.Mediation.IMediationInterstitialListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdLoaded (adapter);
		}
#pragma warning restore 0169

		IntPtr id_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
		/// <summary>
		/// Resolves "onAdLoaded" once per instance, then passes the adapter handle, or null, as the
		/// single argument.
		/// </summary>
		public unsafe void OnAdLoaded (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter)
		{
			if (id_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ == IntPtr.Zero)
				id_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ = JNIEnv.GetMethodID (class_ref, "onAdLoaded", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_, __args);
		}

		/// <summary>
		/// Delegate cache for the opened callback. It is the last of the single-adapter event
		/// handlers.
		/// </summary>
		static Delegate cb_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
#pragma warning disable 0169
		static Delegate GetOnAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Handler ()
		{
			if (cb_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ == null)
				cb_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_);
			return cb_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
		}

		/// <summary>
		/// Resolves both handles with DoNotTransfer and then calls OnAdOpened on the managed
		/// listener.
		/// </summary>
		static void n_OnAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter)
		{
			global::Android.Gms.Ads.Mediation.IMediationInterstitialListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdOpened (adapter);
		}
#pragma warning restore 0169

		IntPtr id_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_;
		/// <summary>
		/// Looks up and caches the "onAdOpened" method ID against class_ref, then calls it with one
		/// argument, which is null when adapter is null.
		/// </summary>
		public unsafe void OnAdOpened (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter)
		{
			if (id_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ == IntPtr.Zero)
				id_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_ = JNIEnv.GetMethodID (class_ref, "onAdOpened", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_, __args);
		}

		/// <summary>
		/// Shared peer-member table keyed by the interface's JNI name. It backs JniPeerMembers,
		/// ThresholdType and java_class_ref. The Get*Handler caches are static and shared across
		/// instances, while the method-ID caches belong to each instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/ads/mediation/MediationInterstitialListener", typeof (IMediationInterstitialListenerInvoker));
	}
}
