/*
 * Forwards each ad operation to a Java wrapper object by calling the Java method of the same name
 * with the same arguments. Every method checks the wrapper first, so with a null wrapper the
 * operations do nothing and AdsIsReady and IsPermission report false.
 */
using UnityEngine;

namespace SXPluginSDK.Android
{
    public class SXADSPluginAndroid : SXADSPlugin
    {
        /// <summary>
        /// Static, so constructing another instance replaces the wrapper used by all instances.
        /// </summary>
        private static AndroidJavaObject m_SXADSWarpper;
        public SXADSPluginAndroid(AndroidJavaObject SXADSWarpper)
        {
            m_SXADSWarpper = SXADSWarpper;
        }

        public override void Create(string name)
        {
            if (m_SXADSWarpper != null)
            {
                m_SXADSWarpper.Call("Create", name);
            }
        }

        /// <summary>
        /// Passes a pixel rectangle along with the name, unlike Create, which sends only the name.
        /// </summary>
        public override void CreateCustom(string name, int x, int y, int width, int height)
        {
            if (m_SXADSWarpper != null)
            {
                m_SXADSWarpper.Call("CreateCustom", name, x, y, width, height);
            }
        }

        public override bool AdsIsReady(string name)
        {
            if (m_SXADSWarpper == null)
            {
                return false;
            }

            // The Java side decides readiness; the scene's show methods check this before showing
            // rewarded and interstitial ads.
            return m_SXADSWarpper.Call<bool>("AdsIsReady", name);
        }

        public override void HideAds(string name)
        {
            if (m_SXADSWarpper != null)
            {
                m_SXADSWarpper.Call("HideAds", name);
            }
        }

        public override void LoadAds(string name)
        {
            if (m_SXADSWarpper != null)
            {
                m_SXADSWarpper.Call("LoadAds", name);
            }
        }

        public override void ShowAds(string name)
        {
            if (m_SXADSWarpper != null)
            {
                m_SXADSWarpper.Call("ShowAds", name);
            }
        }

        public override void ForceUpdatePosition(string name, int x, int y)
        {
            if(m_SXADSWarpper != null)
            {
                // In the shown caller, x and y come from GetCustomBannerPosition and are pixels
                // from the top-left corner.
                m_SXADSWarpper.Call("ForceUpdatePosition", name, x, y);
            }
        }

        public override void Destory(string name)
        {
            if (m_SXADSWarpper != null)
            {
                m_SXADSWarpper.Call("Destory", name);
            }
        }

        public override bool IsPermission(string name)
        {
            if(m_SXADSWarpper == null)
            {
                return false;
            }

            return m_SXADSWarpper.Call<bool>("IsPermission", name);
        }
    }
}
