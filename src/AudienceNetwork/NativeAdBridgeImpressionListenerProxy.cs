/*
 * Implements the Java ImpressionListener interface through AndroidJavaProxy to forward a native
 * ad's impression callback to the Unity NativeAd. The event is raised on the main thread, and only
 * when a handler is attached.
 */
using UnityEngine;

namespace AudienceNetwork
{
    internal class NativeAdBridgeImpressionListenerProxy : AndroidJavaProxy
    {
        private NativeAd nativeAd;
        private AndroidJavaObject bridgedNativeAd;

        public NativeAdBridgeImpressionListenerProxy(NativeAd nativeAd, AndroidJavaObject bridgedNativeAd) : base("com.facebook.ads.ImpressionListener")
        {
            this.nativeAd = nativeAd;
            this.bridgedNativeAd = bridgedNativeAd;
        }

        /// <summary>
        /// Java finds this method by its name, so it must keep the interface method's name.
        /// </summary>
        private void onLoggingImpression(AndroidJavaObject ad)
        {
            nativeAd.executeOnMainThread(() => {
                if (nativeAd.NativeAdWillLogImpression != null) {
                    nativeAd.NativeAdWillLogImpression();
                }
            });
        }
    }
}
