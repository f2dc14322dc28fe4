/*
 * Launches the plates one at a time, delay seconds apart. Each plate is placed at this object's
 * position, rotated to 15 degrees and given shootVelocity. Nothing more happens after the last
 * plate.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class Hunting : MonoBehaviour {
    public Rigidbody2D[] plates;
    public float delay;
    public Vector2 shootVelocity;

    public void Start() {
        shootIndex = 0;
        // The first plate also waits the full delay instead of firing at once.
        timer = delay;
    }

    public void Update() {
        if (shootIndex < plates.Length) {
            timer -= Time.deltaTime;
            if (timer < 0) {
                var plate = plates[shootIndex];
                plate.position = transform.position;
                plate.rotation = 15;
                plate.velocity = shootVelocity;
                ++shootIndex;
                timer = delay;
            }
        }
    }

    private int shootIndex;

    private float timer;
}
