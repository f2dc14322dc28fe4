/*
 * Holds Fyber's interstitial and rewarded video; Init starts both before AdManager requests them,
 * and the colour properties map each ad's state through AdManager.StateColor for display.
 */
using Services;
using UnityEngine;

/// <summary>
/// Fyber's interstitial and rewarded video.
/// </summary>
public static class FyberManager
{
	public static readonly AdNetwork interstitial = new AdNetwork("Fyber Interstitial");
	public static readonly AdNetwork rewardedVideo = new AdNetwork("Fyber Rewarded");

	public static Color InterstitialColor
	{
		get { return AdManager.StateColor(interstitial.state); }
	}

	public static Color RewardedColor
	{
		get { return AdManager.StateColor(rewardedVideo.state); }
	}

	public static void Init()
	{
		interstitial.Start();
		rewardedVideo.Start();
	}
}
