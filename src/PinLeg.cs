/*
 * Drives this leg's hinge motor only while the PlayerBody rigidbody is in contact, playing a tap
 * sound as each contact begins.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

[RequireComponent(typeof(HingeJoint2D))]
public class PinLeg : MonoBehaviour
{
	HingeJoint2D joint;
	Rigidbody2D playerBody;

	void Start()
	{
		joint = GetComponent<HingeJoint2D>();

		playerBody = GameObject.Find("PlayerBody").GetComponent<Rigidbody2D>();
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		// Contacts from any other body leave the motor as it is.
		if (other.rigidbody == playerBody)
		{
			joint.useMotor = true;
			
			MasterAudio.PlaySoundAndForget("PinballTap");
		}
	}

	void OnCollisionExit2D(Collision2D other)
	{
		if (other.rigidbody == playerBody)
		{
			joint.useMotor = false;
		}
	}
}
