using System;
using System.Collections.Generic;
using AudienceNetwork;
using UnityEngine;
using Xunit;

public class AdTests
{
    [Fact]
    public void ImpressionsReachHandlersOnMainThreadAtNextFrame()
    {
        List<string> calls = new List<string>();
        int thread = Environment.CurrentManagedThreadId;
        AdView adView = new AdView();
        InterstitialAd interstitialAd = new InterstitialAd();
        NativeAd nativeAd = new NativeAd();
        adView.AdViewWillLogImpression = () => calls.Add("AdView " + (Environment.CurrentManagedThreadId == thread));
        interstitialAd.InterstitialAdWillLogImpression = () => calls.Add("InterstitialAd " + (Environment.CurrentManagedThreadId == thread));
        nativeAd.NativeAdWillLogImpression = () => calls.Add("NativeAd " + (Environment.CurrentManagedThreadId == thread));
        com.facebook.ads.Ad.LogImpressions();
        Assert.Empty(calls);
        MonoBehaviour.StepFrame(0);
        Assert.Equal(new[] { "AdView True", "InterstitialAd True", "NativeAd True" }, calls);

        com.facebook.ads.Ad.LogImpressions();
        adView.AdViewWillLogImpression = null;
        interstitialAd.InterstitialAdWillLogImpression = null;
        nativeAd.NativeAdWillLogImpression = null;
        MonoBehaviour.StepFrame(0);
        Assert.Equal(3, calls.Count);
    }
}
