/*
 * Switches two retro camera filters and their toggle button together and saves the choice. Start
 * loads the saved setting, forces it off on slow devices and applies it, so the forced value is
 * also saved back. ToggleVideo then flips the setting and applies it through the static instance
 * set in Awake.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class VideoManager : MonoBehaviour 
{
	private static VideoManager instance;

	public static bool videoEnabled { get; private set; }

	public CameraFilterPack_TV_Vintage vintageFilter;
	public OLDTVFilter3 oldTvFilter;

	public ToggleButton videoButton;

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		videoEnabled = PrefsManager.LoadVideoEnabled();
		// This must run between loading and SetVideo, because SetVideo applies and saves whatever
		// videoEnabled holds.
		ApplySlowDevices();
		SetVideo(videoEnabled);
	}

	public static void ToggleVideo()
	{
		videoEnabled = !videoEnabled;
		instance.SetVideo(videoEnabled);
	}

	private void SetVideo(bool state)
	{
		videoEnabled = state;
		vintageFilter.enabled = videoEnabled;
		oldTvFilter.enabled = videoEnabled;
		videoButton.SetState(videoEnabled);
		PrefsManager.SaveVideoEnabled(videoEnabled);
	}

	private void ApplySlowDevices()
	{
		if (DevicesManager.IsSlowDevice())
		{
			videoEnabled = false;
		}
	}
}
