/*
 * Runs an Android ad demo scene: it initializes the SX plugin SDK once, creates and loads four
 * named ads, and registers itself to receive the SDK's ad events. Those events arrive through the
 * ISXADSListener methods, which auto-show the banner and run or drop a pending rewarded-video
 * callback.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;
using SXPluginSDK;

public class ADSScene : MonoBehaviour, ISXADSListener
{
    public RectTransform m_ADS;
    public RectTransform m_pos;
    public Canvas m_Canvas;

    /// <summary>
    /// Static, so it survives scene reloads: coming back to this scene reruns Start, which
    /// re-registers the listener but skips SDK setup.
    /// </summary>
    private static bool m_IsInit;
    /// <summary>
    /// Reward callback for the rewarded video being shown; it is stored only when the video is
    /// ready and cleared after it runs or when the video closes.
    /// </summary>
    Action mback;

    // Use this for initialization
    void Start()
    {
        // Set before the init check so that each new scene instance receives the ad events.
        SXPluginSDKMgr.ADSListener = this;
        if (m_IsInit)
        {
            return;
        }

        m_IsInit = true;
        // Width relative to a 640-pixel reference; for example, a 1080-wide screen gives 1.6875.
        float factor = Screen.width / 640f;

        // Init must come first, because InitADS calls into the Java class that Init looks up.
        SXPluginSDKMgr.Init();
        SXPluginSDKMgr.InitADS(Resources.Load<TextAsset>("SXADSCfg").text, factor);

        // Each name is created before it is loaded, and later show, hide and ready calls use the
        // same names.
        SXPluginSDKMgr.SXADSPlugin.Create("banner");
        SXPluginSDKMgr.SXADSPlugin.Create("interstitial");
        SXPluginSDKMgr.SXADSPlugin.Create("rewardedvideo");
        SXPluginSDKMgr.SXADSPlugin.Create("rect");

        SXPluginSDKMgr.SXADSPlugin.LoadAds("banner");
        SXPluginSDKMgr.SXADSPlugin.LoadAds("interstitial");
        SXPluginSDKMgr.SXADSPlugin.LoadAds("rewardedvideo");
        SXPluginSDKMgr.SXADSPlugin.LoadAds("rect");
    }

    public void ClickBack()
    {
        SceneManager.LoadScene("WelcomeScene");
    }

    public void onAdLoaded(string adsID)
    {
        Debug.Log("广告加载成功： " + adsID);
        // Shows the banner one second after it loads; Invoke finds the method by name, so renaming
        // ClickShowBanner stops this.
        if (adsID == "banner")
            Invoke("ClickShowBanner", 1);
    }

    public void onAdFailedToLoad(string adsID, string errorReason)
    {
        Debug.Log("广告加载失败： " + adsID);
    }

    public void onAdStarted(string adsID)
    {
        Debug.Log("激励视频广告开始播放： " + adsID);
    }

    public void onAdOpened(string adsID)
    {
        Debug.Log("广告弹出： " + adsID);
    }

    public void onAdClosed(string adsID)
    {
        Debug.Log("广告关闭： " + adsID);
        // If the video closes before a completed reward arrives, the pending callback is discarded
        // and can never run later.
        if (adsID == "rewardedvideo")
        {
            if(mback != null)
            {
                mback = null;
            }
        }
    }

    public void onAdLeftApplication(string adsID)
    {
    }

    public void onAdRewarded(string adsID, string type, float amount)
    {
        // Only a "complete" reward runs the callback, and only once.
        if (type == "complete")
        {
            Debug.Log("激励视频观看完成，给予奖励： " + adsID);
            if (mback != null)
            {
                mback();
                mback = null;
            }
        }
        else
        {
            Debug.Log("激励视频跳过或未看完： " + adsID);
        }
        // Reloads after every reward event so that the next ClickShowRewardedVideo finds a ready
        // video.
        SXPluginSDKMgr.SXADSPlugin.LoadAds("rewardedvideo");
    }

    public void onAdCompleted(string adsID)
    {
        Debug.Log("激励视频播放完毕： " + adsID);
    }

    /// <summary>
    /// 显示banner
    /// </summary>
    public void ClickShowBanner()
    {
        SXPluginSDKMgr.SXADSPlugin.ShowAds("banner");
    }

    /// <summary>
    /// 隐藏banner
    /// </summary>
    public void ClickHideBanner()
    {
        SXPluginSDKMgr.SXADSPlugin.HideAds("banner");
    }

    public void ClickShowRect()
    {
        SXPluginSDKMgr.SXADSPlugin.ShowAds("rect");
        ClickForceUpdatePosition();
    }

    public void ClickHideRect()
    {
        SXPluginSDKMgr.SXADSPlugin.HideAds("rect");
    }

    /// <summary>
    /// 奖励视频
    /// </summary>
    public void ClickShowRewardedVideo(Action backCall)
    {
        // When no video is ready, the callback is not stored, so the caller gets neither a reward
        // nor a notice.
        if (SXPluginSDKMgr.SXADSPlugin.AdsIsReady("rewardedvideo"))
        {
            this.mback = backCall;
            SXPluginSDKMgr.SXADSPlugin.ShowAds("rewardedvideo");
        }
        else
        {
            Debug.Log("---------------奖励视频没有准备好-------------------");
        }
    }

    /// <summary>
    /// 插页视频
    /// </summary>
    public void ClickShowInterstitial()
    {
        if (SXPluginSDKMgr.SXADSPlugin.AdsIsReady("interstitial"))
        {
            SXPluginSDKMgr.SXADSPlugin.ShowAds("interstitial");
        }
        else
        {
            Debug.Log("---------------插页广告没有准备好-------------------");
        }
    }

    /// <summary>
    /// 强制更新十字的位置
    /// </summary>
    public void ClickForceUpdatePosition()
    {
        // Converts the element's world position through the main camera to pixels from the
        // top-left corner.
        var pos = SXPluginSDKUtils.GetCustomBannerPosition(m_ADS.transform.position, Camera.main);

        SXPluginSDKMgr.SXADSPlugin.ForceUpdatePosition("rect", pos.x, pos.y);
    }

}
