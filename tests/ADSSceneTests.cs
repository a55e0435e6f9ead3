using System;
using com.solsavia.sxpluginsdk;
using SXPluginSDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ADSSceneTests
{
    static readonly string s_FirstStart;

    /// <summary>
    /// Runs once, before any test: the first scene start plus a second of clock, whose log alone
    /// holds the loads of every ad, since later scenes reuse the same plugin.
    /// </summary>
    static ADSSceneTests() => s_FirstStart = Log.Of(() => { Scene(); PlayerLoop.Advance(1); });

    static SXADSPlugin Plugin => SXPluginSDKMgr.SXADSPlugin;

    static ADSScene Scene()
    {
        var scene = new ADSScene { m_ADS = new RectTransform { position = new Vector3(100, 300, 0) } };
        PlayerLoop.Start(scene);
        return scene;
    }

    [Fact]
    public void Start_InitialisesThePluginOnceAndLoadsEachAd()
    {
        foreach (var ad in new[] { "banner", "interstitial", "rewardedvideo", "rect" })
            Assert.Contains("广告加载成功： " + ad, s_FirstStart);
        var plugin = Plugin;
        ADSScene scene = null;
        var log = Log.Of(() => scene = Scene());
        Assert.Same(scene, SXPluginSDKMgr.ADSListener);
        Assert.Same(plugin, Plugin);
        // A second start writes nothing: no new initialisation and no new loads.
        Assert.Equal("", log);
    }

    [Fact]
    public void Banner_ShowsOneSecondAfterItLoads()
    {
        var scene = Scene();
        // Half a second after the load the banner is not up; half a second more, one second in
        // all, and it is.
        Assert.DoesNotContain("广告弹出： banner", Log.Of(() => { Plugin.LoadAds("banner"); PlayerLoop.Advance(0.5f); }));
        Assert.Contains("广告弹出： banner", Log.Of(() => PlayerLoop.Advance(0.5f)));
        Assert.Contains("SXPluginSDK: hide banner", Log.Of(scene.ClickHideBanner));
        Assert.Contains("广告弹出： banner", Log.Of(scene.ClickShowBanner));
    }

    [Fact]
    public void Rect_ShowsAtTheScreenPointOfItsPlace()
    {
        var scene = Scene();
        var log = Log.Of(scene.ClickShowRect);
        Assert.Contains("广告弹出： rect", log);
        // Screen y counts from the top: the place (100, 300) on the 1136-pixel-high screen gives
        // 1136 - 300 = 836, and after the move to (200, 100) below, 1136 - 100 = 1036.
        Assert.Contains("SXPluginSDK: move rect to (100, 836)", log);
        scene.m_ADS.position = new Vector3(200, 100, 0);
        Assert.Contains("SXPluginSDK: move rect to (200, 1036)", Log.Of(scene.ClickForceUpdatePosition));
        Assert.Contains("SXPluginSDK: hide rect at (200, 1036)", Log.Of(scene.ClickHideRect));
    }

    [Fact]
    public void CustomBannerPosition_HasItsOriginTopLeft_WithAndWithoutACamera()
    {
        var position = SXPluginSDKUtils.GetCustomBannerPosition(new Vector2(100, 300));
        Assert.Equal((100, 836), (position.x, position.y));
        var camera = new Camera { orthographicSize = 4 };
        camera.transform.position = new Vector3(1, 1, -10);
        position = SXPluginSDKUtils.GetCustomBannerPosition(new Vector2(2, 3), camera);
        // With the camera, 1136 / (2 * 4) = 142 pixels a unit; x = (2 - 1) * 142 + 320 = 462, y
        // from the bottom = (3 - 1) * 142 + 568 = 852, and from the top 1136 - 852 = 284.
        Assert.Equal((462, 284), (position.x, position.y));
    }

    [Fact]
    public void RewardedVideo_RewardsOnceAndLoadsAgain_OrSaysItIsNotReady()
    {
        var scene = Scene();
        int rewards = 0;
        Assert.Contains("广告关闭： rewardedvideo", Log.Of(() => scene.ClickShowRewardedVideo(() => rewards++)));
        Assert.Equal(1, rewards);
        Assert.True(Plugin.AdsIsReady("rewardedvideo"));
        SXADS.viewerSkips = true;
        // A skipped video closes without the reward, so the count stays at one.
        Log.Of(() => scene.ClickShowRewardedVideo(() => rewards++));
        SXADS.viewerSkips = false;
        Assert.Equal(1, rewards);

        Plugin.Destory("rewardedvideo");
        var log = Log.Of(() => scene.ClickShowRewardedVideo(() => rewards++));
        Assert.Contains("奖励视频没有准备好", log);
        Assert.DoesNotContain("广告弹出", log);
        Assert.Equal(1, rewards);
        // Creates and loads the ad again, so later tests find it as Start left it.
        Log.Of(() => { Plugin.Create("rewardedvideo"); Plugin.LoadAds("rewardedvideo"); });
    }

    [Fact]
    public void Interstitial_IsUsedUpOnceShown()
    {
        var scene = Scene();
        // Loaded first, as an earlier test may have used up the shared interstitial.
        Log.Of(() => Plugin.LoadAds("interstitial"));
        Assert.Contains("广告关闭： interstitial", Log.Of(scene.ClickShowInterstitial));
        var log = Log.Of(scene.ClickShowInterstitial);
        Assert.Contains("插页广告没有准备好", log);
        Assert.DoesNotContain("广告弹出", log);
    }

    [Fact]
    public void Back_LoadsTheWelcomeScene()
    {
        Scene().ClickBack();
        Assert.Equal("WelcomeScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void CustomAds_LoadOnlyWhenCreatedAndConfigured()
    {
        Scene();
        var log = Log.Of(() =>
        {
            Plugin.CreateCustom("rect", 10, 20, 300, 250);
            Plugin.LoadAds("rect");
            Plugin.ShowAds("rect");
        });
        Assert.Contains("SXPluginSDK: show rect (sx-rect-1) at (10, 20)", log);
        Assert.True(Plugin.IsPermission("rect"));

        Plugin.Destory("rect");
        Assert.False(Plugin.IsPermission("rect"));
        // Once destroyed, the ad fails to load as not created.
        Assert.Contains("广告加载失败： rect", Log.Of(() => Plugin.LoadAds("rect")));
        Log.Of(() => { Plugin.Create("rect"); Plugin.LoadAds("rect"); });

        Plugin.CreateCustom("custom", 0, 0, 320, 50);
        Assert.True(Plugin.IsPermission("custom"));
        // Created but absent from the config: IsPermission only asks whether it was created, and
        // the load fails.
        Assert.Contains("广告加载失败： custom", Log.Of(() => Plugin.LoadAds("custom")));
    }
}
