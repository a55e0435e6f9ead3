/*
 * Shows a Unity Monetization rewarded video and runs the caller's reward action only when the
 * video finishes. ShowRewardedAd stores the callback and HandleShowResult consumes it. Every
 * outcome hides the wait panel, and a failure also shows the text panel. Each panel hides itself
 * after two seconds. Start should run first, so that Instance is set and the service is
 * initialized before an ad is requested.
 */
using System;
using UnityEngine;
using UnityEngine.Monetization;
using UnityEngine.Purchasing;

public class Ads : MonoBehaviour
{
	public static Ads Instance;
	private string gameId = "YOUR_GAME_ID";
	public string placementId = "rewardedVideo";
	public GameObject waitPanel;
	public GameObject textPanel;

	/// <summary>
	/// Holds the reward callback between ShowRewardedAd and HandleShowResult. It is cleared only
	/// after a Finished result, so a skip or failure leaves it until the next call overwrites it.
	/// </summary>
	private Action m_callBack;


	public void ShowWaitPanel ()
	{
		// Cancelling the pending hide restarts the two-second timer, so repeated calls keep the
		// panel visible until two seconds after the last one.
		CancelInvoke ("HideWaitPanel");

		waitPanel.SetActive (true);

		Invoke ("HideWaitPanel", 2f);
	}

	void HideWaitPanel ()
	{
		waitPanel.SetActive (false);
	}

	public void ShowTextPanel ()
	{
		CancelInvoke ("HideTextPanel");

		textPanel.SetActive (true);

        Invoke("HideTextPanel", 2f);
	}

	void HideTextPanel ()
	{
		textPanel.SetActive (false);
	}

	void Start ()
	{
		// Only the first Ads object to start becomes Instance.
		if (Instance == null)
			Instance = this;

		// Initialize the Monetization service with the given game ID
		if (Monetization.isSupported)
		{
			Monetization.Initialize (gameId, false);
		}
	}

	public void ShowRewardedAd (Action callBack, Action playAction = null)
	{
		m_callBack = callBack;

		ShowAdCallbacks adCallbacks = new ShowAdCallbacks();

		adCallbacks.finishCallback = HandleShowResult;

		ShowAdPlacementContent ad = Monetization.GetPlacementContent (placementId) as ShowAdPlacementContent;

		if (playAction != null)
		{
			// playAction runs before the ad is shown, and also before failure handling when no ad
			// is available.
			playAction.Invoke ();
		}

		// A placement whose content is missing or is not show-ad content is treated as a failed
		// show.
		if (ad == null)
			HandleShowResult (ShowResult.Failed);
		else
			ad.Show(adCallbacks);
	}

	void HandleShowResult (ShowResult result)
	{
		if (result == ShowResult.Finished)
		{
			HideWaitPanel ();

			m_callBack.Invoke ();

			m_callBack = null;
		}
		else if (result == ShowResult.Skipped)
		{
			HideWaitPanel ();

			Debug.LogWarning ("The player skipped the video - DO NOT REWARD!");
		}
		else if (result == ShowResult.Failed)
		{
			HideWaitPanel ();

			ShowTextPanel ();

			Debug.LogError ("Video failed to show");
		}
	}
}
