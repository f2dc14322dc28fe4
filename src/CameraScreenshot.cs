using UnityEngine;

/// <summary>
/// Keeps a capture of the screen for the transition into a level.
/// </summary>
public static class CameraScreenshot
{
	public static Texture2D uiScreenshot { get; private set; }

	public static void MakeUIScreenshot()
	{
		uiScreenshot = ScreenCapture.CaptureScreenshotAsTexture();
	}
}
