/// <summary>
/// The game's analytics calls, joined to UnityAnalyticsManager with the player's open level.
/// </summary>
public static class AnalyticsManager
{
	public const string INTERSTITIAL_IMPRESSION = "Interstitial Impression";
	public const string PURCHASE_COMPLETE = "Purchase Complete";
	public const string USER_LEVEL = "User Level";
	public const string SOURCE = "Source";
	public const string UNLOCK_LEVEL = "Unlock Level";
	public const string PREMIUM_LEVEL_BUTTON = "Premium Level Button";
	public const string SHOP_BUTTON = "Shop Button";

	/// <summary>
	/// Read from saved prefs on every call: the furthest open level, not the level being played, so
	/// offers, impressions and purchases all carry the open level.
	/// </summary>
	private static int userLevel
	{
		get { return LevelsManager.GetOpenLevelIndex(); }
	}

	/// <summary>
	/// PREMIUM_LEVEL_BUTTON and SHOP_BUTTON are passed as the source of a first purchase offer,
	/// telling the two entry points apart in the same event.
	/// </summary>
	public static void PremiumLevelButtonPressed()
	{
		UnityAnalyticsManager.FirstPurchaseOffer(userLevel, PREMIUM_LEVEL_BUTTON);
	}

	public static void ShopButtonPressed()
	{
		UnityAnalyticsManager.FirstPurchaseOffer(userLevel, SHOP_BUTTON);
	}

	public static void RewardedImpression()
	{
		UnityAnalyticsManager.FirstRewardedOffer(userLevel);
	}

	public static void InterstitialImpression(string source)
	{
		UnityAnalyticsManager.InterstitialImpression(userLevel, source);
	}

	/// <summary>
	/// The level comes from the caller; GameManager passes the current level before
	/// PassCurrentLevel moves it on.
	/// </summary>
	public static void LevelComplete(int level)
	{
		UnityAnalyticsManager.LevelComplete(level);
	}

	public static void LevelSkip(int level)
	{
		UnityAnalyticsManager.LevelSkip(level);
	}

	public static void PurchaseComplete(string receipt, string signature)
	{
		UnityAnalyticsManager.PurchaseComplete(receipt, signature, userLevel);
	}
}
