/*
 * Watches this object's Rigidbody2D. The first frame its speed exceeds moveVelocity, it plays the
 * Bridge sound, sets run on each assigned RunFromPlayer, and then stops checking.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class RunFromPlayerOnMove : MonoBehaviour
{
	public RunFromPlayer runFromPlayer1;
	public RunFromPlayer runFromPlayer2;
	public RunFromPlayer runFromPlayer3;
	public float moveVelocity;

	bool done = false;
	Rigidbody2D body;

	void Start()
	{
		body = GetComponent<Rigidbody2D>();
	}

	void Update()
	{
		if (!done)
		{
			if (body.velocity.magnitude > moveVelocity)
			{
				MasterAudio.PlaySoundAndForget("Bridge");

				// Unassigned slots are skipped.
				if (runFromPlayer1)
				{
					runFromPlayer1.run = true;
				}
				if (runFromPlayer2)
				{
					runFromPlayer2.run = true;
				}
				if (runFromPlayer3)
				{
					runFromPlayer3.run = true;
				}

				done = true;
			}
		}
	}
}
