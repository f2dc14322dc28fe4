/*
 * Gives the assigned body a starting velocity of 1.5 units per second to the right.
 */
using UnityEngine;

public class BalloonBasket : MonoBehaviour {
    public Rigidbody2D body;

    public void Start() {
        body.velocity = new Vector2(1.5f, 0);
    }
}
