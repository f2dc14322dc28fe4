/*
 * Pulls an agent body toward the player each physics step once the Matrix sets agentsMove, and
 * makes it jump with a random impulse. It jumps once on the first moving step and again each time
 * it touches roofBody. The player body is found by object name in Start, so an object named
 * PlayerBody must exist.
 */
using UnityEngine;

public class Agent : MonoBehaviour {
    public float magnetAcceleration;

    public float jumpVelocity;

    public Rigidbody2D roofBody;

    public Matrix matrix;

    public void Start() {
        agentBody = GetComponent<Rigidbody2D>();
        playerBody = GameObject.Find("PlayerBody").GetComponent<Rigidbody2D>();
    }
    
    public void FixedUpdate() {
        if (matrix.agentsMove) {
            Vector2 direction = playerBody.position - agentBody.position;
            direction.Normalize();
            // The force is mass times magnetAcceleration along a unit vector, so every agent gets
            // the same acceleration whatever its mass.
            direction *= agentBody.mass * magnetAcceleration;
            agentBody.AddForce(direction);
            if (!firstJumpMade) {
                firstJumpMade = true;
                Jump();
            }
        }
	}

    public void OnCollisionEnter2D(Collision2D other) {
        if (matrix.agentsMove) {
            if (other.rigidbody == roofBody) {
                Jump();
            }
        }
    }

    /// <summary>
    /// The impulse is mass times a speed drawn from jumpVelocity ± 1, so the upward velocity change
    /// equals that speed; for example, jumpVelocity 5 gives 4 to 6.
    /// </summary>
    private void Jump() {
        agentBody.AddForce(agentBody.mass 
                           * Random.Range(jumpVelocity - 1, jumpVelocity + 1) 
                           * Vector2.up, 
                           ForceMode2D.Impulse);
    }

    private Rigidbody2D agentBody;

    private Rigidbody2D playerBody;

    private bool firstJumpMade;
}
