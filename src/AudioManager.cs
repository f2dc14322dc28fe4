/*
 * Loads the music and sound switches from prefs on Start; each change mutes or unmutes the
 * MasterAudio playlists or mixer, updates its toggle button and saves the value. The static
 * toggles act on the last instance to run Awake, so one must be in the scene before they are
 * called.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	private static AudioManager instance;

	public ToggleButton musicButton;
	public ToggleButton soundButton;

	private bool musicEnabled;
	private bool soundEnabled;

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		SetMusic(PrefsManager.LoadMusicEnabled());
		SetSound(PrefsManager.LoadSoundEnabled());
	}

	public static void ToggleMusic()
	{
		instance.SetMusic(!instance.musicEnabled);
	}

	public static void ToggleSound()
	{
		instance.SetSound(!instance.soundEnabled);
	}

	private void SetMusic(bool state)
	{
		musicEnabled = state;
		MasterAudio.PlaylistsMuted = !musicEnabled;
		musicButton.SetState(musicEnabled);
		PrefsManager.SaveMusicEnabled(musicEnabled);
	}

	private void SetSound(bool state)
	{
		soundEnabled = state;
		MasterAudio.MixerMuted = !soundEnabled;
		soundButton.SetState(soundEnabled);
		PrefsManager.SaveSoundEnabled(soundEnabled);
	}
}
