using UnityEngine;

public class RestartAreaAnyBody : MonoBehaviour
{
	public float delay = 0;

	bool done = false;

	void OnDisable()
	{
		CancelInvoke("RestartLevel");
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// Restart level when any body enters this area
		if (!done)
		{
			// Any collider triggers this, but only the first entry queues a restart.
			Invoke("RestartLevel", delay);
			done = true;
		}
	}

	void RestartLevel()
	{
		GameManager.OnAutoRestart();
	}
}
