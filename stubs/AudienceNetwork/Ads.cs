// Stands in for the ad SDK's C# classes: each ad makes its Java ad, hands it the impression listener
// proxy, and queues actions for the main thread on a handler that runs them at the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AudienceNetwork
{
    public class AdHandler : MonoBehaviour {

        private Queue<Action> actions = new Queue<Action>();

        public void executeOnMainThread(Action action)
        {
            lock (actions)
            {
                actions.Enqueue(action);
            }
        }

        void Update()
        {
            lock (actions)
            {
                while (actions.Count > 0)
                {
                    actions.Dequeue()();
                }
            }
        }
    }

    public abstract class Ad
    {
        private AdHandler handler = new GameObject("AdHandler").AddComponent<AdHandler>();
        protected AndroidJavaObject javaAd;

        protected Ad(string className)
        {
            javaAd = new AndroidJavaObject(className);
        }

        public void executeOnMainThread(Action action)
        {
            handler.executeOnMainThread(action);
        }
    }

    public class AdView : Ad
    {
        public Action AdViewWillLogImpression;

        /// <summary>
        /// Takes no arguments, whereas the Audience Network SDK's AdView constructor needs a
        /// placement ID and an ad size.
        /// </summary>
        public AdView() : base("com.facebook.ads.AdView")
        {
            javaAd.Call("setImpressionListener", new AdViewBridgeImpressionListenerProxy(this, javaAd));
        }
    }

    public class InterstitialAd : Ad
    {
        public Action InterstitialAdWillLogImpression;

        public InterstitialAd() : base("com.facebook.ads.InterstitialAd")
        {
            javaAd.Call("setImpressionListener", new InterstitialAdBridgeImpressionListenerProxy(this, javaAd));
        }
    }

    public class NativeAd : Ad
    {
        public Action NativeAdWillLogImpression;

        public NativeAd() : base("com.facebook.ads.NativeAd")
        {
            javaAd.Call("setImpressionListener", new NativeAdBridgeImpressionListenerProxy(this, javaAd));
        }
    }
}
