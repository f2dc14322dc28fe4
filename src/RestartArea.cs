/*
 * Schedules one automatic level restart, delay seconds after an object named PlayerBody first
 * enters this trigger.
 */
using UnityEngine;

public class RestartArea : MonoBehaviour
{
	public float delay = 0;

	bool done = false;

	/// <summary>
	/// Disabling cancels a restart that is still waiting.
	/// </summary>
	void OnDisable()
	{
		CancelInvoke("RestartLevel");
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// Restart level when player enters this area
		if (!done && other.gameObject.name == "PlayerBody")
		{
			Invoke("RestartLevel", delay);
			done = true;
		}
	}

	void RestartLevel()
	{
		GameManager.OnAutoRestart();
	}
}
