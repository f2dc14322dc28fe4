/*
 * Schedules a single level restart, delay seconds after a collider whose own Rigidbody2D is the
 * assigned body enters this trigger.
 */
using UnityEngine;

public class RestartAreaBody : MonoBehaviour
{
	public float delay = 0;
	public Rigidbody2D body;

	bool done = false;

	/// <summary>
	/// Disabling cancels a restart that is still pending.
	/// </summary>
	void OnDisable()
	{
		CancelInvoke("RestartLevel");
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// Restart level when specified body enters
		if (!done && other.GetComponent<Rigidbody2D>() == body)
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
