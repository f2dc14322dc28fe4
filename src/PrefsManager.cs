/*
 * Each setting has a Load and Save pair over its own PlayerPrefs key; booleans are stored as the
 * ints 1 and 0 through LoadBool and SaveBool, level indexes as plain ints. A missing key gives the
 * default: music, sound, video and both first offers start true, ads disabled and max level passed
 * false, the open level 1 and the ad-lock level 0.
 */
using UnityEngine;

/// <summary>
/// The game's saved values, kept in PlayerPrefs.
/// </summary>
public static class PrefsManager
{
	private const string VIDEO_ENABLED = "VideoEnabled";
	private const string MUSIC_ENABLED = "MusicEnabled";
	private const string SOUND_ENABLED = "SoundEnabled";
	private const string FIRST_REWARDED_OFFER = "FirstRewardedOffer";
	private const string FIRST_PURCHASE_OFFER = "FirstPurchaseOffer";
	private const string OPEN_LEVEL_INDEX = "OpenLevelIndex";
	private const string MAX_LEVEL_PASSED = "MaxLevelPassed";
	private const string ADS_DISABLED = "AdsDisabled";
	private const string AD_LOCK_LIFTED_LEVEL_INDEX = "AdLockLiftedLevelIndex";

	public static bool LoadVideoEnabled()
	{
		return LoadBool(VIDEO_ENABLED, true);
	}

	public static void SaveVideoEnabled(bool value)
	{
		SaveBool(VIDEO_ENABLED, value);
	}

	public static bool LoadMusicEnabled()
	{
		return LoadBool(MUSIC_ENABLED, true);
	}

	public static void SaveMusicEnabled(bool value)
	{
		SaveBool(MUSIC_ENABLED, value);
	}

	public static bool LoadSoundEnabled()
	{
		return LoadBool(SOUND_ENABLED, true);
	}

	public static void SaveSoundEnabled(bool value)
	{
		SaveBool(SOUND_ENABLED, value);
	}

	public static bool LoadFirstRewardedOffer()
	{
		return LoadBool(FIRST_REWARDED_OFFER, true);
	}

	public static void SaveFirstRewardedOffer(bool value)
	{
		SaveBool(FIRST_REWARDED_OFFER, value);
	}

	public static bool LoadFirstPurchaseOffer()
	{
		return LoadBool(FIRST_PURCHASE_OFFER, true);
	}

	public static void SaveFirstPurchaseOffer(bool value)
	{
		SaveBool(FIRST_PURCHASE_OFFER, value);
	}

	public static int LoadOpenLevelIndex()
	{
		// Level 1 is open on a fresh install, so the first level can be played before anything is
		// saved.
		return PlayerPrefs.GetInt(OPEN_LEVEL_INDEX, 1);
	}

	public static void SaveOpenLevelIndex(int value)
	{
		// Written by LevelsManager.PassCurrentLevel with the next index, which stays at most
		// maxLevelIndex.
		PlayerPrefs.SetInt(OPEN_LEVEL_INDEX, value);
	}

	public static bool LoadMaxLevelPassed()
	{
		return LoadBool(MAX_LEVEL_PASSED, false);
	}

	public static void SaveMaxLevelPassed(bool value)
	{
		SaveBool(MAX_LEVEL_PASSED, value);
	}

	public static bool LoadAdsDisabled()
	{
		return LoadBool(ADS_DISABLED, false);
	}

	public static void SaveAdsDisabled(bool value)
	{
		SaveBool(ADS_DISABLED, value);
	}

	/// <summary>
	/// The open level whose ad lock was lifted; 0 while none was.
	/// </summary>
	public static int LoadAdLockLiftedLevelIndex()
	{
		return PlayerPrefs.GetInt(AD_LOCK_LIFTED_LEVEL_INDEX, 0);
	}

	public static void SaveAdLockLiftedLevelIndex(int value)
	{
		// AdManager treats the open level as unlocked only while this equals it, so moving on to a
		// new open level brings the lock back.
		PlayerPrefs.SetInt(AD_LOCK_LIFTED_LEVEL_INDEX, value);
	}

	private static bool LoadBool(string key, bool defaultValue)
	{
		// Any stored value other than 1 reads false: a stored 2 gives false, and a missing key
		// reads as the default's 1 or 0.
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
	}

	private static void SaveBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
}
