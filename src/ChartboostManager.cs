/*
 * Holds Chartboost's interstitial, which AdManager picks for every ChartboostPart-th show; Init
 * starts it and InterstitialColor shows its state.
 */
using Services;
using UnityEngine;

/// <summary>
/// Chartboost's interstitial.
/// </summary>
public static class ChartboostManager
{
	public static readonly AdNetwork interstitial = new AdNetwork("Chartboost Interstitial");

	public static Color InterstitialColor
	{
		get { return AdManager.StateColor(interstitial.state); }
	}

	public static void Init()
	{
		interstitial.Start();
	}
}
