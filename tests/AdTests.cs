/*
 * Checks that impressions logged on the network thread reach each ad's handler only at the next
 * frame step, on the test's own thread and in creation order. The second round clears the handlers
 * between logging and stepping, and the count stays at three, so a handler is read when its queued
 * action runs.
 */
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
        Action Record(string ad) => () => calls.Add(ad + (Environment.CurrentManagedThreadId == thread));
        adView.AdViewWillLogImpression = Record("AdView ");
        interstitialAd.InterstitialAdWillLogImpression = Record("InterstitialAd ");
        nativeAd.NativeAdWillLogImpression = Record("NativeAd ");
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
