// Stands in for the ad network's Android SDK: each ad keeps the ImpressionListener proxy handed to it,
// and LogImpressions, for the host, has the network log an impression of each ad from its own thread.
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace com.facebook.ads
{
    public class Ad
    {
        private static List<Ad> ads = new List<Ad>();
        private AndroidJavaProxy impressionListener;

        public void setImpressionListener(AndroidJavaProxy impressionListener)
        {
            this.impressionListener = impressionListener;
            ads.Add(this);
        }

        public static void LogImpressions()
        {
            Thread network = new Thread(() => ads.ForEach(ad => ad.impressionListener.Invoke("onLoggingImpression", new AndroidJavaObject(ad))));
            network.Start();
            network.Join();
        }
    }

    public class AdView : Ad { }

    public class InterstitialAd : Ad { }

    public class NativeAd : Ad { }
}
