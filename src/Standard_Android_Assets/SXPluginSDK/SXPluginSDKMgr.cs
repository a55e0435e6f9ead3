/*
 * Holds the SDK's static state. Init looks up the current Unity activity and the SDK's Java class;
 * InitADS then calls that class's static InitAds with the config text, the scale factor and a new
 * listener, and wraps the returned Java object as the ad plugin.
 */
using UnityEngine;

namespace SXPluginSDK
{
    public class SXPluginSDKMgr
    {
        static AndroidJavaClass m_SXPluginSDKJavaClass;
        static Android.SXADSListener m_SXADSListener;
        static AndroidJavaObject m_UnityActivity;
        static SXADSPlugin m_SXADSPlugin;
        static ISXADSListener m_ADSListener;


        static public void Init()
        {
            m_UnityActivity = new AndroidJavaClass(Android.Utils.UnityActivityClassName).GetStatic<AndroidJavaObject>("currentActivity");
            m_SXPluginSDKJavaClass = new AndroidJavaClass(Android.Utils.SXPluginSDKClassName);
        }

        static public void InitADS(string adsCfg, float scaleFactor)
        {
            m_SXADSListener = new Android.SXADSListener();
            // Requires Init first, since m_SXPluginSDKJavaClass is null until then.
            m_SXADSPlugin = new Android.SXADSPluginAndroid(m_SXPluginSDKJavaClass.CallStatic<AndroidJavaObject>("InitAds", adsCfg, scaleFactor, m_SXADSListener));
        }

       

        /// <summary>
        /// 广告接口实现
        /// </summary>
        static public ISXADSListener ADSListener
        {
            get
            {
                return m_ADSListener;
            }
            set
            {
                m_ADSListener = value;
            }
        }
        
        /// <summary>
        /// Null until InitADS has run, yet the scene calls it immediately afterwards.
        /// </summary>
        static public SXADSPlugin SXADSPlugin
        {
            get
            {
                return m_SXADSPlugin;
            }
        }
        
    }
}
