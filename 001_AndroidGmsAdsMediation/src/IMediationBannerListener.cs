/*
 * Binds the Java interface MediationBannerListener for .NET for Android. Each member's Register
 * attribute gives three things: the Java method name, its JNI signature, and the handler in
 * IMediationBannerListenerInvoker that routes a Java call to the C# member. A banner adapter on
 * the Java side reports what happens to its ad by calling these methods, passing itself as the
 * first argument. An implementation therefore receives them as ordinary C# calls, one per event.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads.Mediation {
	/// <summary>
	/// Callbacks a mediation adapter makes about its banner ad; a Java object implementing it is reached
	/// through IMediationBannerListenerInvoker.
	/// </summary>
	[Register ("com/google/android/gms/ads/mediation/MediationBannerListener", "", "Android.Gms.Ads.Mediation.IMediationBannerListenerInvoker")]
	public partial interface IMediationBannerListener : IJavaObject {
		/// <summary>
		/// The signature (L...MediationBannerAdapter;)V means one MediationBannerAdapter argument
		/// and a void return. The text after the colon names the invoker type and the
		/// AndroidGmsAdsMediation assembly where that handler is looked up.
		/// </summary>
		[Register ("onAdClicked", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;)V", "GetOnAdClicked_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Handler:Android.Gms.Ads.Mediation.IMediationBannerListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdClicked (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter);

		[Register ("onAdClosed", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;)V", "GetOnAdClosed_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Handler:Android.Gms.Ads.Mediation.IMediationBannerListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdClosed (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter);

		/// <summary>
		/// Java overloads onAdFailedToLoad, so both this member and the next register the same Java
		/// name and only the signature tells them apart. This is the AdError form, named
		/// OnAdFailedToLoad2 in C# so the two stay distinct.
		/// </summary>
		[Register ("onAdFailedToLoad", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;Lcom/google/android/gms/ads/AdError;)V", "GetOnAdFailedToLoad2_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Lcom_google_android_gms_ads_AdError_Handler:Android.Gms.Ads.Mediation.IMediationBannerListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdFailedToLoad2 (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter p0, global::Android.Gms.Ads.AdError errorCode);

		[Register ("onAdFailedToLoad", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;I)V", "GetOnAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_IHandler:Android.Gms.Ads.Mediation.IMediationBannerListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdFailedToLoad (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter, int errorCode);

		[Register ("onAdLeftApplication", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;)V", "GetOnAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Handler:Android.Gms.Ads.Mediation.IMediationBannerListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdLeftApplication (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter);

		[Register ("onAdLoaded", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;)V", "GetOnAdLoaded_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Handler:Android.Gms.Ads.Mediation.IMediationBannerListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdLoaded (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter);

		[Register ("onAdOpened", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;)V", "GetOnAdOpened_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Handler:Android.Gms.Ads.Mediation.IMediationBannerListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdOpened (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter adapter);

		/// <summary>
		/// zzd takes the adapter and two Java strings, which arrive as C# strings; its parameters
		/// have only positional names.
		/// </summary>
		[Register ("zzd", "(Lcom/google/android/gms/ads/mediation/MediationBannerAdapter;Ljava/lang/String;Ljava/lang/String;)V", "GetZzd_Lcom_google_android_gms_ads_mediation_MediationBannerAdapter_Ljava_lang_String_Ljava_lang_String_Handler:Android.Gms.Ads.Mediation.IMediationBannerListenerInvoker, AndroidGmsAdsMediation")]
		void Zzd (global::Android.Gms.Ads.Mediation.IMediationBannerAdapter p0, string p1, string p2);
	}
}
