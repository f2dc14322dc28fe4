/*
 * Moves the body around a circle of the given radius at angularVelocity radians per second. Start
 * puts the centre radius units to the left, so angle 0 is the starting point.
 */
using UnityEngine;

public class Bird : MonoBehaviour {
    public float angularVelocity;

    public float radius;

    public void Start() {
        body = GetComponent<Rigidbody2D>();
        center = body.position + radius * Vector2.left;
    }

    public void Update() {
        angle += angularVelocity * Time.deltaTime;
        offset.Set(Mathf.Cos(angle), Mathf.Sin(angle));
        body.position = center + radius * offset;
    }

    private Rigidbody2D body;

    private Vector2 center;

    private float angle;

    private Vector2 offset;
}
