/*
 * Pushes the body left or right with acceleration moveAcceleration every physics step and reverses
 * direction every changeDirectionTime seconds. startDirection should be 1 or -1; 0 applies no
 * force.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class MoveLeftRight : MonoBehaviour {
    public float moveAcceleration;

    public float changeDirectionTime;

    public int startDirection;

    private Rigidbody2D body;

    private int moveDirection;

    private float timer;

    public void Start() {
        body = GetComponent<Rigidbody2D>();
        moveDirection = startDirection;
        timer = changeDirectionTime;
    }

    public void FixedUpdate() {
        // The force is scaled by mass, so the acceleration is the same for any mass.
        body.AddForce(body.mass * moveAcceleration * moveDirection * Vector2.right);
    }

    public void Update() {
        timer -= Time.deltaTime;
        if (timer < 0) {
            moveDirection = -moveDirection;
            timer = changeDirectionTime;
        }
    }
}
