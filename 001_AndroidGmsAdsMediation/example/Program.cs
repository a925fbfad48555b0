using Android.Gms.Ads.Mediation;
using Android.Runtime;

// The Java side: a banner listener class with a body for onAdLoaded, and an adapter class.
const string Mediation = "com/google/android/gms/ads/mediation/";
IntPtr listenerClass = JNIEnv.DefineClass ("com/example/BannerListener", Mediation + "MediationBannerListener");
JNIEnv.RegisterMethod (listenerClass, "onAdLoaded", $"(L{Mediation}MediationBannerAdapter;)V",
	(IntPtr env, IntPtr self, IntPtr adapter) => Console.WriteLine ($"Java {JNIEnv.GetClassNameFromInstance (self)}.onAdLoaded got a {JNIEnv.GetClassNameFromInstance (adapter)}"));
IntPtr adapterClass = JNIEnv.DefineClass ("com/example/BannerAdapter", Mediation + "MediationBannerAdapter");

// The C# side: both Java objects through the binding; the call goes over JNI to the Java body.
var listener = Java.Lang.Object.GetObject<IMediationBannerListener> (JNIEnv.AllocObject (listenerClass), JniHandleOwnership.TransferLocalRef);
var adapter = Java.Lang.Object.GetObject<IMediationBannerAdapter> (JNIEnv.AllocObject (adapterClass), JniHandleOwnership.TransferLocalRef);
Console.WriteLine ($"C# holds the listener as {listener.GetType ().Name}");
listener.OnAdLoaded (adapter);
