/*
 * Passes ad events from Android Java code into C#. SXADSListener is an AndroidJavaProxy for the
 * Java listener interface named in Utils. Each of its methods forwards its arguments unchanged to
 * SXPluginSDKMgr.ADSListener. Utils holds the fully qualified Java class names used for these
 * bridges.
 */
using UnityEngine;

namespace SXPluginSDK.Android
{
	public class SXADSListener : AndroidJavaProxy
	{
		/// <summary>
		/// Binding to the Java interface name lets Java calls reach these methods by matching
		/// method name and parameters.
		/// </summary>
		public SXADSListener ()
			: base(Utils.SXADSListenerClassName)
		{
		}

		public void onAdLoaded (string adsID)
		{
			SXPluginSDKMgr.ADSListener.onAdLoaded (adsID);
		}

		public void onAdFailedToLoad (string adsID, string errorReason)
		{
			SXPluginSDKMgr.ADSListener.onAdFailedToLoad (adsID, errorReason);
		}

		public void onAdStarted (string adsID)
		{
			SXPluginSDKMgr.ADSListener.onAdStarted (adsID);
		}

		public void onAdOpened (string adsID)
		{
			SXPluginSDKMgr.ADSListener.onAdOpened (adsID);
		}

		public void onAdClosed (string adsID)
		{
			SXPluginSDKMgr.ADSListener.onAdClosed (adsID);
		}

		public void onAdLeftApplication (string adsID)
		{
			SXPluginSDKMgr.ADSListener.onAdLeftApplication (adsID);
		}

		public void onAdRewarded (string adsID, string type, float amount)
		{
			SXPluginSDKMgr.ADSListener.onAdRewarded (adsID, type, amount);
		}

		public void onAdCompleted (string adsID)
		{
			SXPluginSDKMgr.ADSListener.onAdCompleted (adsID);
		}
	}

	/// <summary>
	/// These strings must match the Java package and class names exactly, or the proxy binding
	/// fails.
	/// </summary>
	public class Utils
	{
		public static readonly string UnityActivityClassName = "com.unity3d.player.UnityPlayer";

		public static readonly string SXPluginSDKClassName = "com.solsavia.sxpluginsdk.SXPluginSDK";
		public static readonly string SXADSListenerClassName = "com.solsavia.sxpluginsdk.SXADSListener";
	}

}
