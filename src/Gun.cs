/*
 * Fires three bullets over and over: when a bullet's timer drops below zero, the bullet is moved
 * back to the gun, sent left at bulletVelocity, and its timer gets two more seconds.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class Gun : MonoBehaviour {
    public float bulletVelocity;

    public Rigidbody2D[] bulletBodies;

    public float[] bulletTimes;

    public void Start() {
        gunPosition = transform.position;
    }

    public void Update() {
        // The count is fixed at three, so bulletBodies and bulletTimes need at least three
        // entries.
        for (int i = 0; i < 3; i++) {
            bulletTimes[i] -= Time.deltaTime;
            if (bulletTimes[i] < 0) {
                bulletBodies[i].velocity = Vector2.zero;
                bulletBodies[i].position = gunPosition;
                bulletBodies[i].velocity = bulletVelocity * Vector2.left;
                MasterAudio.PlaySoundAndForget("Fire");
                // Adding instead of resetting keeps the time that ran over, so each bullet still
                // fires every two seconds on average.
                bulletTimes[i] += 2;
            }
        }
    }

    private Vector2 gunPosition;
}
