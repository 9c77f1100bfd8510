// The host's part, as Unity and Android play it: builds the banner's scene, lets frames pass and
// clicks the banner; launches NotificationsManager twice; creates the ads and logs impressions.
using System;
using AudienceNetwork;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    public static void Main()
    {
        ZenvirixBanner banner = Banner(new[] { "Pool Party", "Ice Cream Shop", "Pet Hospital" },
            new[] { "https://play.google.com/store/apps/details?id=com.pool", "https://example.com/ice", "https://play.google.com/store/apps/details?id=com.pets" });
        // One pass per change period while time is at most 45: a period of 15 gives passes at 0,
        // 15, 30 and 45, and a period of zero never ends the loop.
        for (float time = 0; time <= 45; time += banner.timePeriodOfChange)
        {
            // Find matches names up the parent chain, so this resolves only while the root is
            // named ZenvirixBanner and its holder is active.
            Console.WriteLine(time + " s: " + GameObject.Find("ZenvirixBanner/AnimationHolder/Text").GetComponent<Text>().text);
            banner.BannerClicked();
            MonoBehaviour.StepFrame(banner.timePeriodOfChange);
        }

        Console.WriteLine("First launch");
        new GameObject("Notifications").AddComponent<NotificationsManager>();
        Console.WriteLine("Later launch");
        new GameObject("Notifications").AddComponent<NotificationsManager>();

        AdView adView = new AdView();
        InterstitialAd interstitialAd = new InterstitialAd();
        NativeAd nativeAd = new NativeAd();
        adView.AdViewWillLogImpression = () => Console.WriteLine("AdViewWillLogImpression");
        interstitialAd.InterstitialAdWillLogImpression = () => Console.WriteLine("InterstitialAdWillLogImpression");
        nativeAd.NativeAdWillLogImpression = () => Console.WriteLine("NativeAdWillLogImpression");
        // The listeners run on a separate thread that is joined here, so each handler is only
        // queued, not yet called.
        com.facebook.ads.Ad.LogImpressions();
        // A zero-second step runs each AdHandler's Update, which calls the queued handlers on this
        // thread.
        MonoBehaviour.StepFrame(0);
    }

    public static ZenvirixBanner Banner(string[] names, string[] links)
    {
        GameObject root = new GameObject("Banner");
        // The root stays inactive while it is built, so the banner's Awake waits for its arrays
        // and children until the final SetActive(true).
        root.SetActive(false);
        ZenvirixBanner banner = root.AddComponent<ZenvirixBanner>();
        banner.listOfIcons = Array.ConvertAll(names, name => new Texture());
        banner.listOfAppNames = names;
        banner.listOfAppLinks = links;
        GameObject holder = new GameObject("AnimationHolder");
        // Child order matters: BannerTests reads the holder as child 0, the icon as its child 0
        // and the text as its child 1.
        holder.transform.SetParent(root.transform);
        GameObject icon = new GameObject("Icon");
        icon.transform.SetParent(holder.transform);
        icon.AddComponent<RawImage>();
        GameObject text = new GameObject("Text");
        text.transform.SetParent(holder.transform);
        text.AddComponent<Text>();
        root.SetActive(true);
        return banner;
    }
}
