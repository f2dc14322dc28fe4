/*
 * Opens the game's Google Play store page, built from the app identifier.
 */
using UnityEngine;

public static class RateManager
{
	public static void OpenRatingLink()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
	}
}
