/*
 * Restarts the level once if the object named PlayerBody has not entered this trigger within
 * noEnterTime seconds; entering first stops the countdown for good.
 */
using UnityEngine;

public class RestartAreaNoEnter : MonoBehaviour
{
	public float noEnterTime = 0;

	float noEnterTimer = 0;
	bool isEntered = false;
	bool done = false;

	void Update()
	{
		if (done)
		{
			return;
		}

		if (!isEntered)
		{
			noEnterTimer += Time.deltaTime;

			// The check is strictly greater, so with noEnterTime 0 the first frame restarts.
			if (noEnterTimer > noEnterTime)
			{
				done = true;
				RestartLevel();
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (done)
		{
			return;
		}

		// Restart level if player didn't enter this area
		if (!isEntered && other.gameObject.name == "PlayerBody")
		{
			isEntered = true;
		}
	}

	void RestartLevel()
	{
		GameManager.OnAutoRestart();
	}
}
