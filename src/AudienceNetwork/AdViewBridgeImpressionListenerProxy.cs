/*
 * Implements the Java ImpressionListener interface through AndroidJavaProxy so the Android ad's
 * impression callback reaches the Unity AdView. The callback is moved onto the main thread before
 * AdViewWillLogImpression is raised.
 */
using UnityEngine;

namespace AudienceNetwork
{
    internal class AdViewBridgeImpressionListenerProxy : AndroidJavaProxy
    {
        private AdView adView;
        private AndroidJavaObject bridgedAdView;

        public AdViewBridgeImpressionListenerProxy(AdView adView, AndroidJavaObject bridgedAdView) : base("com.facebook.ads.ImpressionListener")
        {
            this.adView = adView;
            this.bridgedAdView = bridgedAdView;
        }

        /// <summary>
        /// Java finds this method by its name, so the name must match the interface method, even
        /// though it is private.
        /// </summary>
        private void onLoggingImpression(AndroidJavaObject ad)
        {
            adView.executeOnMainThread(() => {
                if (adView.AdViewWillLogImpression != null) {
                    adView.AdViewWillLogImpression();
                }
            });
        }
    }
}
