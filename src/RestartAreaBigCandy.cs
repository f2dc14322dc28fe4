using UnityEngine;

public class RestartAreaBigCandy : MonoBehaviour
{
	public float delay = 0;
	public Rigidbody2D bigCandyBody;
	public Rigidbody2D playerBody;

	bool done = false;

	void OnDisable()
	{
		CancelInvoke("RestartLevel");
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// Restart level when the big candy enters this area
		if (!done && other.GetComponent<Rigidbody2D>() == bigCandyBody)
		{
			// Is player left from candy
			if (playerBody.position.x < bigCandyBody.position.x)
			{
				// Restart only if the player is left of the big candy; this is checked just once.
				Invoke("RestartLevel", delay);
			}

			done = true;
		}
	}

	void RestartLevel()
	{
		GameManager.OnAutoRestart();
	}
}
