// Stand-in for the Android (Java) side of the SXPluginSDK ad plug-in, an ad service that is not rebuilt here.
// It serves the ads that its config names, answers each call through the listener as the plug-in would,
// and writes one line for each ad it shows, hides or moves, with the place. A rewarded video is watched
// to its end unless viewerSkips (set by tests) says that the viewer closes it.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace com.solsavia.sxpluginsdk
{
    public class SXPluginSDK
    {
        public static SXADS InitAds(string adsCfg, float scaleFactor, AndroidJavaProxy listener) => new SXADS(adsCfg, listener);
    }

    public class SXADS
    {
        class Ad
        {
            public bool loaded, shown;
            public int x, y;
        }

        public static bool viewerSkips;

        readonly JsonElement m_Cfg;
        readonly AndroidJavaProxy m_Listener;
        readonly Dictionary<string, Ad> m_Ads = new Dictionary<string, Ad>();

        public SXADS(string adsCfg, AndroidJavaProxy listener)
        {
            m_Cfg = JsonDocument.Parse(adsCfg).RootElement;
            m_Listener = listener;
        }

        public void Create(string name) => m_Ads[name] = new Ad();

        public void CreateCustom(string name, int x, int y, int width, int height) => m_Ads[name] = new Ad { x = x, y = y };

        public void LoadAds(string name)
        {
            if (!m_Ads.TryGetValue(name, out var ad))
                m_Listener.Invoke("onAdFailedToLoad", name, "not created");
            else if (!m_Cfg.TryGetProperty(name, out _))
                m_Listener.Invoke("onAdFailedToLoad", name, "no ad unit in the config");
            else
            {
                ad.loaded = true;
                m_Listener.Invoke("onAdLoaded", name);
            }
        }

        public bool AdsIsReady(string name) => m_Ads.TryGetValue(name, out var ad) && ad.loaded;

        public void ShowAds(string name)
        {
            if (!AdsIsReady(name))
                return;
            var ad = m_Ads[name];
            var cfg = m_Cfg.GetProperty(name);
            var type = cfg.GetProperty("type").GetString();
            Console.WriteLine("SXPluginSDK: show " + name + " (" + cfg.GetProperty("unit").GetString() + ") at " + Place(ad));
            m_Listener.Invoke("onAdOpened", name);
            if (type == "interstitial" || type == "rewardedvideo")
            {
                ad.loaded = false;
                if (type == "rewardedvideo")
                {
                    m_Listener.Invoke("onAdStarted", name);
                    if (!viewerSkips)
                        m_Listener.Invoke("onAdCompleted", name);
                    m_Listener.Invoke("onAdRewarded", name, viewerSkips ? "skipped" : "complete", 1f);
                }
                m_Listener.Invoke("onAdClosed", name);
            }
            else
                ad.shown = true;
        }

        public void HideAds(string name)
        {
            if (m_Ads.TryGetValue(name, out var ad) && ad.shown)
            {
                ad.shown = false;
                Console.WriteLine("SXPluginSDK: hide " + name + " at " + Place(ad));
            }
        }

        public void ForceUpdatePosition(string name, int x, int y)
        {
            if (m_Ads.TryGetValue(name, out var ad))
            {
                ad.x = x;
                ad.y = y;
                Console.WriteLine("SXPluginSDK: move " + name + " to " + Place(ad));
            }
        }

        public void Destory(string name) => m_Ads.Remove(name);

        public bool IsPermission(string name) => m_Ads.ContainsKey(name);

        static string Place(Ad ad) => "(" + ad.x + ", " + ad.y + ")";
    }
}
