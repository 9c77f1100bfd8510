/*
 * Implements the Java ImpressionListener interface through AndroidJavaProxy so an Android
 * interstitial's impression callback reaches the Unity InterstitialAd. Its single callback is
 * moved onto the main thread before InterstitialAdWillLogImpression is raised.
 */
using UnityEngine;

namespace AudienceNetwork
{
    internal class InterstitialAdBridgeImpressionListenerProxy : AndroidJavaProxy
    {
        private InterstitialAd interstitialAd;
        private AndroidJavaObject bridgedInterstitialAd;

        public InterstitialAdBridgeImpressionListenerProxy(InterstitialAd interstitialAd, AndroidJavaObject bridgedInterstitialAd) : base("com.facebook.ads.ImpressionListener")
        {
            this.interstitialAd = interstitialAd;
            this.bridgedInterstitialAd = bridgedInterstitialAd;
        }

        /// <summary>
        /// Java finds this method by its name. The name must stay identical to the interface
        /// method.
        /// </summary>
        private void onLoggingImpression(AndroidJavaObject ad)
        {
            // The null check runs on the main thread, so a handler removed before that point is
            // simply skipped.
            interstitialAd.executeOnMainThread(() => {
                if (interstitialAd.InterstitialAdWillLogImpression != null) {
                    interstitialAd.InterstitialAdWillLogImpression();
                }
            });
        }
    }
}
