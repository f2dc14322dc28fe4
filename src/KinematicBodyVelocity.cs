/*
 * Sets the body's linear and angular velocity once in Start; a kinematic body then keeps them
 * unless something else changes them.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class KinematicBodyVelocity : MonoBehaviour {
    public Vector2 velocity;

    public float angularVelocity;

    public void Start() {
        body = GetComponent<Rigidbody2D>();
        body.velocity = velocity;
        body.angularVelocity = angularVelocity;
    }

    private Rigidbody2D body;
}
