using UnityEngine;

/// <summary>
/// The hook body: fired toward the pointer, it holds the first body it hits until let go.
/// </summary>
[RequireComponent(typeof(Rigidbody2D))]
public class PlayerHook : MonoBehaviour
{
	public float fireVelocity = 30;

	private Rigidbody2D hookBody;
	private Rigidbody2D hitBody;
	private bool fired;

	private void Start()
	{
		hookBody = GetComponent<Rigidbody2D>();
	}

	public void OnPointerDown(Vector2 point)
	{
		Vector2 direction = point - hookBody.position;
		direction.Normalize();
		hookBody.velocity = fireVelocity * direction;
		hitBody = null;
		fired = true;
	}

	private void OnCollisionEnter2D(Collision2D collision)
	{
		// Only the first contact after firing attaches; the hook stops there.
		if (fired && hitBody == null)
		{
			hitBody = collision.rigidbody;
			hookBody.velocity = Vector2.zero;
		}
	}

	public Rigidbody2D GetHitBody()
	{
		return hitBody;
	}

	public void OnPointerUp()
	{
		fired = false;
		hitBody = null;
		hookBody.velocity = Vector2.zero;
	}
}
