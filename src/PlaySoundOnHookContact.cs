/*
 * Plays the sound named by soundName whenever the object named HookBody collides with this one;
 * other collisions stay silent.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class PlaySoundOnHookContact : MonoBehaviour
{
	public string soundName;

	Rigidbody2D hookBody;

	void Start()
	{
		hookBody = GameObject.Find("HookBody").GetComponent<Rigidbody2D>();
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.rigidbody == hookBody)
		{
			MasterAudio.PlaySoundAndForget(soundName);
		}
	}
}
