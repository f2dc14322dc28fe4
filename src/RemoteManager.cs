/*
 * Holds ad and price settings as static properties. Awake seeds them from inspector defaults and
 * subscribes to remote-settings updates. Each update reads every key, falls back to the defaults,
 * then clamps the values into fixed ranges. Other code reads the statics, such as AdLockTime for
 * the level-list countdown.
 */
using DarkTonic.MasterAudio;
using QuickEngine.Extensions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class RemoteManager : MonoBehaviour
{
	private string INTERSTITIAL_DELAY = "InterstitialDelay";
	private string AD_LEVEL_INDEX = "AdLevelIndex";
	private string AD_LOCK_TIME = "AdLockTime";
	private string CHARTBOOST_PART = "ChartboostPart";
	private string PREMIUM_PRICE_USD = "PremiumPriceUSD";

	public float DefaultInterstitialDelay = 60;
	public int DefaultAdLevelIndex = 9;
	public float DefaultAdLockTime = 61;
	public int DefaultChartboostPart = 4;
	public float DefaultPremiumPriceUSD = 2.99f;

    public static float InterstitialDelay { get; private set; }
    public static int AdLevelIndex { get; private set; }
    public static float AdLockTime { get; private set; }
    public static int ChartboostPart { get; private set; }
    public static float PremiumPriceUSD { get; private set; }

    private void Awake()
	{
		// Seeding here means readers get the defaults before any update arrives.
		InterstitialDelay = DefaultInterstitialDelay;
		AdLevelIndex = DefaultAdLevelIndex;
		AdLockTime = DefaultAdLockTime;
        ChartboostPart = DefaultChartboostPart;
        PremiumPriceUSD = DefaultPremiumPriceUSD;

		RemoteSettings.Updated += HandleRemoteUpdate;
	}

	private void HandleRemoteUpdate()
	{
		InterstitialDelay = RemoteSettings.GetFloat(INTERSTITIAL_DELAY, DefaultInterstitialDelay);
		AdLevelIndex = RemoteSettings.GetInt(AD_LEVEL_INDEX, DefaultAdLevelIndex);
		AdLockTime = RemoteSettings.GetFloat(AD_LOCK_TIME, DefaultAdLockTime);
		ChartboostPart = RemoteSettings.GetInt(CHARTBOOST_PART, DefaultChartboostPart);
        PremiumPriceUSD = RemoteSettings.GetFloat(PREMIUM_PRICE_USD, DefaultPremiumPriceUSD);

        // Clamping happens after reading, so a remote AdLevelIndex of 1 becomes 3 and an
        // AdLockTime of 0 becomes 1.
        InterstitialDelay = Mathf.Clamp(InterstitialDelay, 1, 600);
		AdLevelIndex = Mathf.Clamp(AdLevelIndex, 3, 50);
		AdLockTime = Mathf.Clamp(AdLockTime, 1, 601);
		ChartboostPart = Mathf.Clamp(ChartboostPart, 1, 999999);
        PremiumPriceUSD = Mathf.Clamp(PremiumPriceUSD, 0, 99);
    }
}
