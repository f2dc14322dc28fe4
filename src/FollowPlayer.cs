/*
 * Pushes the body toward the player body every physics step with a force of mass times
 * acceleration, so the pull gives the same acceleration for any mass. It acts only while enabled.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class FollowPlayer : MonoBehaviour
{
    public float acceleration;

    private Rigidbody2D body;

    private Rigidbody2D playerBody;

    private float forceMagnitude;

    public void Start()
    {
        body = GetComponent<Rigidbody2D>();
        playerBody = GameObject.Find("PlayerBody").GetComponent<Rigidbody2D>();
        // Computed once, so later changes to mass or acceleration have no effect.
        forceMagnitude = body.mass * acceleration;
    }

    public void FixedUpdate()
    {
        Vector2 direction = playerBody.position - body.position;
        direction.Normalize();
        direction *= forceMagnitude;
        body.AddForce(direction);
    }
}
