using Services;
using UnityEngine;

/// <summary>
/// Interstitials on Fyber or Chartboost, Fyber's rewarded video, premium levels and the ad lock of
/// the open level.
/// </summary>
public static class AdManager
{
	private static readonly int[] premiumLevelIndexes = { 43, 44, 45, 46, 47 };

	/// <summary>
	/// Interstitials shown since Init; they decide the network of the next one.
	/// </summary>
	private static int interstitialCount;

	public static void Init()
	{
		interstitialCount = 0;
		FyberManager.Init();
		ChartboostManager.Init();
		RequestInterstitial();
		RequestRewardedVideo();
	}

	public static bool IsAdsDisabled()
	{
		return PrefsManager.LoadAdsDisabled();
	}

	public static bool IsOffline()
	{
		return Application.internetReachability == NetworkReachability.NotReachable;
	}

	public static bool IsPremiumLevel(int levelIndex)
	{
		return !IsAdsDisabled() && System.Array.IndexOf(premiumLevelIndexes, levelIndex) != -1;
	}

	public static bool IsOpenLevelAdLocked()
	{
		int openLevelIndex = LevelsManager.GetOpenLevelIndex();
		return !IsAdsDisabled() && openLevelIndex >= RemoteManager.AdLevelIndex
			&& !IsPremiumLevel(openLevelIndex) && PrefsManager.LoadAdLockLiftedLevelIndex() != openLevelIndex;
	}

	public static void DisableAndHideAdLock()
	{
		PrefsManager.SaveAdLockLiftedLevelIndex(LevelsManager.GetOpenLevelIndex());
		TimerManager.StopTimer();
		LevelButtons.instance.HideAdLock();
	}

	/// <summary>
	/// The last interstitial of every ChartboostPart goes to Chartboost, the others to Fyber.
	/// </summary>
	public static bool ShouldShowChartboost()
	{
		return (interstitialCount + 1) % RemoteManager.ChartboostPart == 0;
	}

	public static bool CanShowInterstitial()
	{
		return GetInterstitial().state == AdState.Ready;
	}

	public static bool ShowInterstitial()
	{
		return GetInterstitial().Show(OnInterstitialFinished);
	}

	public static void RequestInterstitial()
	{
		GetInterstitial().Request();
	}

	private static AdNetwork GetInterstitial()
	{
		return ShouldShowChartboost() ? ChartboostManager.interstitial : FyberManager.interstitial;
	}

	private static void OnInterstitialFinished()
	{
		interstitialCount++;
		DisableAndHideAdLock();
		RequestInterstitial();
	}

	public static bool CanShowRewardedVideo()
	{
		return FyberManager.rewardedVideo.state == AdState.Ready;
	}

	/// <summary>
	/// A completed video skips the level, and the next one is requested.
	/// </summary>
	public static bool ShowRewardedVideo()
	{
		return FyberManager.rewardedVideo.Show(OnRewardedVideoFinished);
	}

	private static void OnRewardedVideoFinished()
	{
		GameManager.OnLevelSkipped();
		RequestRewardedVideo();
	}

	public static void RequestRewardedVideo()
	{
		FyberManager.rewardedVideo.Request();
	}

	/// <summary>
	/// With ads disabled, the shop button gives way to the rate button and no level is premium.
	/// </summary>
	public static void ShowAdsDisabled()
	{
		if (!IsAdsDisabled())
		{
			return;
		}

		foreach (MainMenu mainMenu in Object.FindObjectsOfType<MainMenu>())
		{
			mainMenu.HideShopButton();
		}

		foreach (LevelButton levelButton in Object.FindObjectsOfType<LevelButton>())
		{
			levelButton.DisablePremium();
		}
	}

	public static void DisableAds()
	{
		PrefsManager.SaveAdsDisabled(true);
		ShowAdsDisabled();
	}

	/// <summary>
	/// An ad's state as DebugWidget shows it: white not requested, yellow loading, green ready,
	/// red failed.
	/// </summary>
	public static Color StateColor(AdState state)
	{
		switch (state)
		{
			case AdState.Loading:
				return Color.yellow;
			case AdState.Ready:
				return Color.green;
			case AdState.Failed:
				return Color.red;
			default:
				return Color.white;
		}
	}
}
