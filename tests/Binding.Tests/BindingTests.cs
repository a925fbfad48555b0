/*
 * Checks the C#–Java binding in both directions against a JNI runtime that can define classes at
 * run time. For calls from C# to Java, JavaListener defines a Java class whose methods are
 * registered with managed delegates, and the binding wraps an instance as its invoker. Calling the
 * C# interface methods on that invoker must then reach those delegates, which record each call
 * into `heard` through Hear and Describe. For calls from Java to C#, A3 calls a managed Listener
 * through method IDs, and the binding's connectors must hand over converted arguments. The tests
 * also check that local reference counts return to their baseline, that Dispose frees exactly two
 * global references, and that GetObject refuses handles whose Java class lacks the interface.
 */
using System.Reflection;
using Android.Gms.Ads;
using Android.Gms.Ads.Mediation;
using Android.Runtime;
using Xunit;
using JObject = Java.Lang.Object;

/// <summary>Jobs A1–A4: the binding between C# and Java objects of the Android runtime stand-in.</summary>
public class BindingTests
{
	/// <summary>
	/// M is the package path of the mediation interfaces in JNI slash form. BA is the JNI type
	/// descriptor of the banner adapter, used to build the method signatures in A3.
	/// </summary>
	const string M = "com/google/android/gms/ads/mediation/", BA = "Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;";
	/// <summary>
	/// Both recording paths append here in call order: the delegates registered on Java classes and
	/// the managed Listener. xUnit makes a new test-class instance for each test, so every test
	/// starts with an empty list.
	/// </summary>
	readonly List<string> heard = new ();

	/// <summary>
	/// Produces "name(arg, arg)". Boxed handles and IJavaObject wrappers go through Describe, while
	/// ints and strings print as themselves and a null prints "null". For example, an adapter
	/// handle and the code 3 give "onAdFailedToLoad(com.example.BannerAdapter, 3)".
	/// </summary>
	void Hear (string name, params object [] args) =>
		heard.Add ($"{name}({string.Join (", ", args.Select (a => a is IntPtr h ? Describe (h) : a is IJavaObject j ? Describe (j.Handle) : a ?? "null"))})");

	/// <summary>
	/// A zero handle gives "null", a java.lang.String gives its text, and anything else gives its
	/// dotted Java class name. DoNotTransfer leaves the caller's reference untouched.
	/// </summary>
	static string Describe (IntPtr h) => h == IntPtr.Zero ? "null"
		: JNIEnv.GetClassNameFromInstance (h) == "java.lang.String" ? JNIEnv.GetString (h, JniHandleOwnership.DoNotTransfer) : JNIEnv.GetClassNameFromInstance (h);

	/// <summary>
	/// Defines the class with the listed interfaces and allocates an instance without running a
	/// constructor. The result is a local reference, which callers hand to a wrapper with
	/// TransferLocalRef.
	/// </summary>
	static IntPtr Alloc (string name, params string [] interfaces) => JNIEnv.AllocObject (JNIEnv.DefineClass (name, interfaces));

	/// <summary>A Java class implementing <typeparamref name="T"/> whose every method records what it receives.</summary>
	T JavaListener<T> (string name) where T : class, IJavaObject
	{
		// The Java interface name is read from T's [Register] attribute, so the new class
		// implements exactly the interface the binding maps T to.
		IntPtr c = JNIEnv.DefineClass (name, typeof (T).GetCustomAttribute<RegisterAttribute> ().Name);
		foreach (var r in typeof (T).GetMethods ().Select (m => m.GetCustomAttribute<RegisterAttribute> ())) {
			// The delegate shape is chosen from the JNI signature. A signature ending in "I)V"
			// takes an adapter and an int. Otherwise, splitting on ';' gives one more piece than
			// there are object parameters: "(LBA;)V" gives 2 pieces and one handle, while zzd's
			// "(LBA;Ljava/lang/String;Ljava/lang/String;)V" gives 4 pieces and falls to the
			// three-handle arm. The first two delegate parameters, the environment and the
			// receiver, are ignored. The cast on the first arm gives the switch a common Delegate
			// type.
			JNIEnv.RegisterMethod (c, r.Name, r.Signature, r.Signature.EndsWith ("I)V")
				? (IntPtr e, IntPtr s, IntPtr a, int code) => Hear (r.Name, a, code)
				: r.Signature.Split (';').Length switch {
					2 => (Delegate) ((IntPtr e, IntPtr s, IntPtr a) => Hear (r.Name, a)),
					3 => (IntPtr e, IntPtr s, IntPtr a, IntPtr b) => Hear (r.Name, a, b),
					_ => (IntPtr e, IntPtr s, IntPtr a, IntPtr b, IntPtr d) => Hear (r.Name, a, b, d) });
		}
		// GetObject<T> returns the binding's invoker for T and takes over the allocation's local
		// reference.
		return JObject.GetObject<T> (JNIEnv.AllocObject (c), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>A Java listener, a Java adapter and a Java AdError, each as the binding wraps it.</summary>
	(T, A, AdError) JavaSide<T, A> (string kind) where T : class, IJavaObject where A : class, IJavaObject => (JavaListener<T> ($"com/example/{kind}Listener"),
		JObject.GetObject<A> (Alloc ($"com/example/{kind}Adapter", $"{M}Mediation{kind}Adapter"), JniHandleOwnership.TransferLocalRef),
		JObject.GetObject<AdError> (Alloc ("com/google/android/gms/ads/AdError"), JniHandleOwnership.TransferLocalRef));

	/// <summary>An invoker holds two global references, its object's and its class's; Dispose frees both.</summary>
	static void AssertDisposeFreesBothGlobalRefs (IJavaObject invoker)
	{
		int globals = JNIEnv.GlobalRefCount;
		invoker.Dispose ();
		Assert.Equal (globals - 2, JNIEnv.GlobalRefCount);
	}

	[Fact]
	public void A1_BannerListenerInvokerReachesJavaAndFreesItsReferences ()
	{
		// The listener is the invoker over a recording Java class, and the adapter and error are
		// wrapped Java objects.
		var (listener, adapter, error) = JavaSide<IMediationBannerListener, IMediationBannerAdapter> ("Banner");
		// The baseline is taken after setup, so only the calls below are measured. Each invoker
		// call must delete any local references it creates.
		int locals = JNIEnv.LocalRefCount;

		// A C# null must arrive in Java as a null reference, which is recorded as "null".
		listener.OnAdLoaded (adapter); listener.OnAdClicked (null); listener.OnAdOpened (adapter); listener.OnAdClosed (adapter);
		// OnAdFailedToLoad2 reaches the Java overload named onAdFailedToLoad that takes an
		// AdError. Only the signature tells it apart from the int overload.
		listener.OnAdLeftApplication (adapter); listener.OnAdFailedToLoad (adapter, 3); listener.OnAdFailedToLoad2 (null, error);
		// The two C# strings must arrive as java.lang.String instances, so Describe prints their
		// text.
		listener.Zzd (adapter, "unit-1", "bid-2");

		// The recorded order equals the call order because each invoker call runs the registered
		// Java method before returning.
		Assert.Equal (new [] { "onAdLoaded(com.example.BannerAdapter)", "onAdClicked(null)", "onAdOpened(com.example.BannerAdapter)",
			"onAdClosed(com.example.BannerAdapter)", "onAdLeftApplication(com.example.BannerAdapter)", "onAdFailedToLoad(com.example.BannerAdapter, 3)",
			"onAdFailedToLoad(null, com.google.android.gms.ads.AdError)", "zzd(com.example.BannerAdapter, unit-1, bid-2)" }, heard);
		Assert.Equal (locals, JNIEnv.LocalRefCount);
		AssertDisposeFreesBothGlobalRefs (listener);
	}

	[Fact]
	public void A2_InterstitialListenerInvokerReachesJava ()
	{
		var (listener, adapter, error) = JavaSide<IMediationInterstitialListener, IMediationInterstitialAdapter> ("Interstitial");
		int locals = JNIEnv.LocalRefCount;

		// Nulls are passed here in different positions than in A1, including the int overload.
		listener.OnAdLoaded (adapter); listener.OnAdOpened (null); listener.OnAdClicked (adapter); listener.OnAdLeftApplication (adapter);
		listener.OnAdClosed (adapter); listener.OnAdFailedToLoad (null, 2); listener.OnAdFailedToLoad2 (adapter, error);

		Assert.Equal (new [] { "onAdLoaded(com.example.InterstitialAdapter)", "onAdOpened(null)", "onAdClicked(com.example.InterstitialAdapter)",
			"onAdLeftApplication(com.example.InterstitialAdapter)", "onAdClosed(com.example.InterstitialAdapter)", "onAdFailedToLoad(null, 2)",
			"onAdFailedToLoad(com.example.InterstitialAdapter, com.google.android.gms.ads.AdError)" }, heard);
		Assert.Equal (locals, JNIEnv.LocalRefCount);
		AssertDisposeFreesBothGlobalRefs (listener);
	}

	/// <summary>
	/// A managed implementation whose Java peer receives calls through the connectors the binding
	/// registers. Each method records under the Java method name so A3 can compare with the
	/// Java-side expectations. The primary constructor captures the test, so records go into that
	/// test's `heard`.
	/// </summary>
	class Listener (BindingTests t) : JObject, IMediationBannerListener
	{
		public void OnAdClicked (IMediationBannerAdapter a) => t.Hear ("onAdClicked", a);
		public void OnAdClosed (IMediationBannerAdapter a) => t.Hear ("onAdClosed", a);
		public void OnAdFailedToLoad (IMediationBannerAdapter a, int code) => t.Hear ("onAdFailedToLoad", a, code);
		/// <summary>
		/// The entry is recorded as "onAdFailedToLoad" because both overloads share that Java name.
		/// </summary>
		public void OnAdFailedToLoad2 (IMediationBannerAdapter a, AdError e) => t.Hear ("onAdFailedToLoad", a, e);
		public void OnAdLeftApplication (IMediationBannerAdapter a) => t.Hear ("onAdLeftApplication", a);
		public void OnAdLoaded (IMediationBannerAdapter a) => t.Hear ("onAdLoaded", a);
		public void OnAdOpened (IMediationBannerAdapter a) => t.Hear ("onAdOpened", a);
		public void Zzd (IMediationBannerAdapter a, string p1, string p2) => t.Hear ("zzd", a, p1, p2);
	}

	/// <summary>
	/// Calls a void method the way Java code would: it looks up the method ID by name and JNI
	/// signature on the object's runtime class, then calls it. Deleting the class reference
	/// afterwards keeps each call from leaving a local reference behind.
	/// </summary>
	static void JavaCalls (IntPtr self, string name, string sig, params JValue [] args)
	{
		IntPtr c = JNIEnv.GetObjectClass (self);
		JNIEnv.CallVoidMethod (self, JNIEnv.GetMethodID (c, name, sig), args);
		JNIEnv.DeleteLocalRef (c);
	}

	[Fact]
	public void A3_ManagedListenerReceivesJavaCallsThroughConnectors ()
	{
		// Constructing a Java.Lang.Object subclass creates its Java peer, and that peer's Handle
		// is the call target below.
		var listener = new Listener (this);
		// The adapter's class implements MediationBannerAdapter, so the connector can wrap its
		// handle as IMediationBannerAdapter.
		IntPtr adapter = Alloc ("com/example/JavaBannerAdapter", M + "MediationBannerAdapter"), error = Alloc ("com/google/android/gms/ads/AdError");
		IntPtr text = JNIEnv.NewString ("network-7");

		JavaCalls (listener.Handle, "onAdLoaded", $"({BA})V", new JValue (adapter));
		JavaCalls (listener.Handle, "onAdClicked", $"({BA})V", new JValue (IntPtr.Zero));
		JavaCalls (listener.Handle, "onAdFailedToLoad", $"({BA}I)V", new JValue (adapter), new JValue (3));
		JavaCalls (listener.Handle, "onAdFailedToLoad", $"({BA}Lcom/google/android/gms/ads/AdError;)V", new JValue (adapter), new JValue (error));
		// The second String argument is a null reference and must arrive as a C# null.
		JavaCalls (listener.Handle, "zzd", $"({BA}Ljava/lang/String;Ljava/lang/String;)V", new JValue (adapter), new JValue (text), new JValue (IntPtr.Zero));

		Assert.Equal (new [] { "onAdLoaded(com.example.JavaBannerAdapter)", "onAdClicked(null)", "onAdFailedToLoad(com.example.JavaBannerAdapter, 3)",
			"onAdFailedToLoad(com.example.JavaBannerAdapter, com.google.android.gms.ads.AdError)", "zzd(com.example.JavaBannerAdapter, network-7, null)" }, heard);
	}

	[Fact]
	public void A4_ExtrasReceiverInvokerWrapsJavaReceiverAndRefusesOtherTypes ()
	{
		// The wrapper's Handle must still point at the Java object of the class defined here.
		var receiver = JObject.GetObject<IMediationExtrasReceiver> (Alloc ("com/example/Extras", M + "MediationExtrasReceiver"), JniHandleOwnership.TransferLocalRef);
		Assert.Equal ("com.example.Extras", JNIEnv.GetClassNameFromInstance (receiver.Handle));
		AssertDisposeFreesBothGlobalRefs (receiver);

		IntPtr other = Alloc ("com/example/NotAReceiver");
		// DoNotTransfer keeps the failed conversion from taking over the handle.
		var ex = Assert.Throws<InvalidCastException> (() => JObject.GetObject<IMediationExtrasReceiver> (other, JniHandleOwnership.DoNotTransfer));
		// The message names the source class and the target Java interface, both in dotted form.
		Assert.Equal ("Unable to convert instance of type 'com.example.NotAReceiver' to type 'com.google.android.gms.ads.mediation.MediationExtrasReceiver'.", ex.Message);
	}

	[Fact]
	public void ListenerInvokersRefuseHandlesOfOtherJavaTypes ()
	{
		IntPtr other = Alloc ("com/example/NotAListener");
		// Only the message fragment naming both types is checked, for each listener interface in
		// turn.
		Assert.Contains ("'com.example.NotAListener' to type 'com.google.android.gms.ads.mediation.MediationBannerListener'",
			Assert.Throws<InvalidCastException> (() => JObject.GetObject<IMediationBannerListener> (other, JniHandleOwnership.DoNotTransfer)).Message);
		Assert.Contains ("'com.example.NotAListener' to type 'com.google.android.gms.ads.mediation.MediationInterstitialListener'",
			Assert.Throws<InvalidCastException> (() => JObject.GetObject<IMediationInterstitialListener> (other, JniHandleOwnership.DoNotTransfer)).Message);
	}
}
