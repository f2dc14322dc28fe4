/*
 * Accelerates this body along direction and makes it hop while run is set.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class RunFromPlayer : MonoBehaviour
{
	public bool run = false;
	public Vector2 direction;
	public float runAcceleration;
	public float jumpVelocity;

	Rigidbody2D body;
	Vector2 directionNormalized;

	void Start()
	{
		body = GetComponent<Rigidbody2D>();

		directionNormalized = direction.normalized;
	}

	void FixedUpdate()
	{
		if (run)
		{
			// Scaling by mass makes runAcceleration the resulting acceleration.
			body.AddForce(body.mass * runAcceleration * directionNormalized);
		}
	}

	void OnCollisionStay2D(Collision2D other)
	{
		if (run)
		{
			// Jumps only when the first contact point lies more than 0.25 units below the body's
			// position.
			if (body.position.y - other.contacts[0].point.y > 0.25f)
			{
				body.velocity = new Vector2(body.velocity.x, jumpVelocity);
			}
		}
	}
}
