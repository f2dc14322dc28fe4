using UnityEngine;

public class RestartAreaBear : MonoBehaviour
{
	public float delay = 0;
	public Rigidbody2D body;
	public Rigidbody2D playerBody;
	public Rigidbody2D candyBody;

	bool done = false;

	void OnDisable()
	{
		CancelInvoke("RestartLevel");
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// Restart level when the bear enters this area
		if (!done && other.GetComponent<Rigidbody2D>() == body)
		{
			// Is player too far from candy
			if (Vector2.Distance(playerBody.position, candyBody.position) >
				Vector2.Distance(body.position, candyBody.position))
			{
				// Restart only if the player is farther from the candy than the bear; done is set
				// either way, so later entries never restart.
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
