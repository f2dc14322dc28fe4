/*
 * Makes the camera follow the cannon ball from the start, replacing all earlier targets. The first
 * time the ball's speed goes above 1 unit per second, the camera switches to the candy and a
 * firing sound plays.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using DarkTonic.MasterAudio;
using UnityEngine;

public class CannonBall : MonoBehaviour {

    public Rigidbody2D body;

    public void Start() {
        proCamera = Camera.main.GetComponent<ProCamera2D>();
        proCamera.RemoveAllCameraTargets(0);
        proCamera.AddCameraTarget(transform);
        candyTransform = GameObject.Find("Candy").transform;
    }

    public void Update() {
        if (done) {
            return;
        }

        // A speed above 1 is treated as the shot; done makes the switch happen only once.
        if (body.velocity.magnitude > 1) {
            proCamera.RemoveCameraTarget(transform, 0);
            proCamera.AddCameraTarget(candyTransform);
            MasterAudio.PlaySoundAndForget("Cannon");
            done = true;
        }
    }

    private ProCamera2D proCamera;

    private Transform candyTransform;

    private bool done;
}
