using UnityEngine;

/// <summary>
/// One countdown on the engine's clock, for the ad lock of the open level.
/// </summary>
public static class TimerManager
{
	private static bool playing;
	private static float startTime;

	public static void StartTimer()
	{
		startTime = Time.time;
		playing = true;
	}

	public static void StopTimer()
	{
		playing = false;
	}

	public static bool IsTimerPlaying()
	{
		return playing;
	}

	public static bool IsTimerExpired(float seconds)
	{
		return Time.time - startTime >= seconds;
	}

	/// <summary>
	/// What is left, as minutes:seconds: "1:01" for 61 seconds just started.
	/// </summary>
	public static string GetTimerRemainingString(float seconds)
	{
		int remaining = Mathf.CeilToInt(Mathf.Max(seconds - (Time.time - startTime), 0));
		return remaining / 60 + ":" + (remaining % 60).ToString("00");
	}
}
