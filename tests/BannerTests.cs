using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BannerTests : IDisposable
{
    private string[] names = { "Pool", "Ice", "Pet" };
    private string[] links = { "https://x.com/details?id=com.pool", "https://example.com/ice", "https://example.com/pet" };
    private ZenvirixBanner banner;

    public void Dispose()
    {
        banner.transform.gameObject.SetActive(false);
    }

    private string Shown()
    {
        return banner.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text;
    }

    [Fact]
    public void CyclesThroughAppsEachPeriod()
    {
        banner = Program.Banner(names, links);
        RawImage icon = banner.transform.GetChild(0).GetChild(0).gameObject.GetComponent<RawImage>();
        foreach (int app in new[] { 0, 1, 2, 0 })
        {
            Assert.Equal(names[app], Shown());
            Assert.Same(banner.listOfIcons[app], icon.texture);
            // Coroutines resume once resumeAt <= time, so one second short of the period keeps the
            // app and the extra second reaches it exactly.
            MonoBehaviour.StepFrame(banner.timePeriodOfChange - 1);
            Assert.Equal(names[app], Shown());
            MonoBehaviour.StepFrame(1);
        }
    }

    [Fact]
    public void ClickOpensStoreForQueryLinkElseTheLink()
    {
        banner = Program.Banner(names, links);
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        banner.BannerClicked();
        MonoBehaviour.StepFrame(banner.timePeriodOfChange);
        banner.BannerClicked();
        Assert.Contains("OpenURL market://details?id=com.pool" + Environment.NewLine, output.ToString());
        Assert.EndsWith("OpenURL https://example.com/ice" + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void HideStopsTheCycleAndShowRestartsOneLoop()
    {
        banner = Program.Banner(names, links);
        banner.HideZenvirixBanner();
        Assert.Null(GameObject.Find("ZenvirixBanner/AnimationHolder"));
        MonoBehaviour.StepFrame(banner.timePeriodOfChange);
        Assert.Equal(names[0], Shown());

        banner.ShowZenvirixBanner();
        Assert.NotNull(GameObject.Find("ZenvirixBanner/AnimationHolder"));
        banner.ShowZenvirixBanner();
        // After two Shows a single period advances just one app, so the test expects each Show to
        // replace the running cycle rather than add a second one.
        Assert.Equal(names[2], Shown());
        MonoBehaviour.StepFrame(banner.timePeriodOfChange);
        Assert.Equal(names[0], Shown());
    }

    [Fact]
    public void AwakeHidesBannerWhenRemoveAdsOwned()
    {
        GlobalVariables.removeAdsOwned = true;
        try
        {
            banner = Program.Banner(names, links);
        }
        finally
        {
            GlobalVariables.removeAdsOwned = false;
        }
        Assert.Null(GameObject.Find("ZenvirixBanner/AnimationHolder"));
    }
}
