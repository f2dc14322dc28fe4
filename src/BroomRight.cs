/*
 * Drives a slider joint motor back and forth between translations -14.5 and -0.1. The sign of the
 * motor speed flips when the joint passes either limit.
 */
using UnityEngine;

[RequireComponent(typeof(SliderJoint2D))]
public class BroomRight : MonoBehaviour {
    public float velocity;

    /// <summary>
    /// Should be 1 or -1; any other value means neither reversal branch ever runs.
    /// </summary>
    public int direction;

    public void Start() {
        joint = GetComponent<SliderJoint2D>();
        motor = new JointMotor2D();
        motor.maxMotorTorque = joint.motor.maxMotorTorque;
        motor.motorSpeed = direction * velocity;
        joint.motor = motor;
    }

    public void Update() {
        if (direction == -1) {
            if (joint.jointTranslation < -14.5f) {
                direction = 1;
                // JointMotor2D is a struct, so the changed copy must be assigned back to
                // joint.motor to take effect.
                motor.motorSpeed = direction * velocity;
                joint.motor = motor;
            }
        }

        if (direction == 1) {
            // With a positive speed, the translation rises toward zero and turns back just past
            // -0.1.
            if (joint.jointTranslation > -0.1f) {
                direction = -1;
                motor.motorSpeed = direction * velocity;
                joint.motor = motor;
            }
        }
    }

    private SliderJoint2D joint;

    private JointMotor2D motor;
}
