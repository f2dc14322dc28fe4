/*
 * Width over height in pixels: 1920 by 1080 gives about 1.78.
 */
using UnityEngine;

public static class CameraSize
{
	public static float screenAspect
	{
		get { return (float)Screen.width / Screen.height; }
	}
}
