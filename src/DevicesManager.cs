using UnityEngine;

public static class DevicesManager
{
	/// <summary>
	/// An iPhone with a screen twice as wide as high or wider needs room for the notch.
	/// </summary>
	public static bool IsIPhoneX()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer && CameraSize.screenAspect >= 2.0f;
	}

	public static bool IsRotationRight()
	{
		return Input.deviceOrientation == DeviceOrientation.LandscapeRight;
	}

	public static bool IsSlowDevice()
	{
		return SystemInfo.systemMemorySize < 1024;
	}
}
