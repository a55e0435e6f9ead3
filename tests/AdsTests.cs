using System;
using UnityEngine;
using UnityEngine.Monetization;
using Xunit;

public class AdsTests
{
    static Ads StartAds()
    {
        var ads = new Ads { waitPanel = new GameObject("WaitPanel"), textPanel = new GameObject("TextPanel") };
        PlayerLoop.Start(ads);
        return ads;
    }

    [Fact]
    public void ShowRewardedAd_RewardsAFinishedAdOnly()
    {
        // Cleared first so the asserts below show that Start itself sets the instance and
        // initialises the service.
        Ads.Instance = null;
        Monetization.isInitialized = false;
        var ads = StartAds();
        Assert.Same(ads, Ads.Instance);
        Assert.True(Monetization.isInitialized);

        int rewards = 0;
        var log = Log.Of(() => ads.ShowRewardedAd(() => rewards++, ads.ShowWaitPanel));
        Assert.Equal("WaitPanel shown\nWaitPanel hidden\n", log);
        Assert.Equal(1, rewards);

        Monetization.viewerSkips = true;
        try
        {
            Assert.Contains("Warning: The player skipped the video", Log.Of(() => ads.ShowRewardedAd(() => rewards++)));
        }
        finally
        {
            Monetization.viewerSkips = false;
        }
        Assert.Equal(1, rewards);
    }

    [Fact]
    public void ShowRewardedAd_FailsWhenTheServiceWasNotInitialised()
    {
        Monetization.isSupported = false;
        Monetization.isInitialized = false;
        try
        {
            var ads = StartAds();
            int rewards = 0;
            Assert.Contains("Error: Video failed to show", Log.Of(() => ads.ShowRewardedAd(() => rewards++)));
            Assert.True(ads.textPanel.activeSelf);
            Assert.Equal(0, rewards);
        }
        finally
        {
            Monetization.isSupported = true;
        }
    }

    [Fact]
    public void Panels_HideTwoSecondsAfterTheLastShow()
    {
        var ads = StartAds();
        // Traced for each panel: shown at 0 and again at 1.5; at 3.0 it is still shown, so no hide
        // ran at 2.0, two seconds after the first show; at 3.5, two seconds after the last show,
        // it is hidden.
        foreach (var (show, panel) in new (Action, GameObject)[] { (ads.ShowWaitPanel, ads.waitPanel), (ads.ShowTextPanel, ads.textPanel) })
        {
            Log.Of(() =>
            {
                show();
                PlayerLoop.Advance(1.5f);
                show();
                PlayerLoop.Advance(1.5f);
                Assert.True(panel.activeSelf);
                PlayerLoop.Advance(0.5f);
                Assert.False(panel.activeSelf);
            });
        }
    }
}
