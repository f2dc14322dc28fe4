/*
 * Every changeDirectionTime seconds, reverses the motor speed of every slide joint and toggles
 * pressing. While pressing, if the first two joints' translations add up to more than 0.3, it asks
 * for an automatic restart, once only.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class HugePumpkin : MonoBehaviour {
    public float changeDirectionTime;

    public SliderJoint2D[] slideJoints;

    public void Update() {
        timer += Time.deltaTime;
        if (timer > changeDirectionTime) {
            foreach (var slideJoint in slideJoints) {
                var motor = slideJoint.motor;
                motor.motorSpeed = -motor.motorSpeed;
                slideJoint.motor = motor;
            }

            pressing = !pressing;
            timer = 0;
        }

        // Needs at least two slide joints, because indexes 0 and 1 are read.
        if (!done && pressing && pressing && slideJoints[0].jointTranslation + slideJoints[1].jointTranslation > 0.3f) {
            GameManager.OnAutoRestart();
            done = true;
        }
    }

    float timer;

    bool pressing;

    private bool done;
}
