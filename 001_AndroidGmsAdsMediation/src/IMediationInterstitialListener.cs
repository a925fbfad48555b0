/*
 * Binds the Java interface MediationInterstitialListener in the same shape as the banner listener.
 * Each Register attribute gives the Java method name, its JNI signature and the handler in
 * IMediationInterstitialListenerInvoker that routes a Java call to the C# member. An interstitial
 * adapter passes itself as the first argument of every callback. Unlike the banner listener, the
 * reference parameters here are marked nullable, and there is no zzd member.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads.Mediation {
	/// <summary>
	/// Callbacks a mediation adapter makes about its interstitial ad; a Java object implementing it is reached
	/// through IMediationInterstitialListenerInvoker.
	/// </summary>
	[Register ("com/google/android/gms/ads/mediation/MediationInterstitialListener", "", "Android.Gms.Ads.Mediation.IMediationInterstitialListenerInvoker")]
	public partial interface IMediationInterstitialListener : IJavaObject {
		/// <summary>
		/// The ? is only a nullable-analysis annotation. A null coming from Java still reaches the
		/// method, so an implementation must check before using the adapter.
		/// </summary>
		[Register ("onAdClicked", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;)V", "GetOnAdClicked_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Handler:Android.Gms.Ads.Mediation.IMediationInterstitialListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdClicked (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter);

		[Register ("onAdClosed", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;)V", "GetOnAdClosed_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Handler:Android.Gms.Ads.Mediation.IMediationInterstitialListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdClosed (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter);

		/// <summary>
		/// This shares the Java name onAdFailedToLoad with the int form below. The AdError
		/// signature is what selects this member, named OnAdFailedToLoad2 to keep the two apart.
		/// </summary>
		[Register ("onAdFailedToLoad", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;Lcom/google/android/gms/ads/AdError;)V", "GetOnAdFailedToLoad2_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Lcom_google_android_gms_ads_AdError_Handler:Android.Gms.Ads.Mediation.IMediationInterstitialListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdFailedToLoad2 (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? p0, global::Android.Gms.Ads.AdError? errorCode);

		[Register ("onAdFailedToLoad", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;I)V", "GetOnAdFailedToLoad_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_IHandler:Android.Gms.Ads.Mediation.IMediationInterstitialListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdFailedToLoad (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter, int errorCode);

		[Register ("onAdLeftApplication", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;)V", "GetOnAdLeftApplication_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Handler:Android.Gms.Ads.Mediation.IMediationInterstitialListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdLeftApplication (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter);

		[Register ("onAdLoaded", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;)V", "GetOnAdLoaded_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Handler:Android.Gms.Ads.Mediation.IMediationInterstitialListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdLoaded (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter);

		[Register ("onAdOpened", "(Lcom/google/android/gms/ads/mediation/MediationInterstitialAdapter;)V", "GetOnAdOpened_Lcom_google_android_gms_ads_mediation_MediationInterstitialAdapter_Handler:Android.Gms.Ads.Mediation.IMediationInterstitialListenerInvoker, AndroidGmsAdsMediation")]
		void OnAdOpened (global::Android.Gms.Ads.Mediation.IMediationInterstitialAdapter? adapter);
	}
}
