/*
 * Offers static start and stop calls for a snow particle effect, acting on the last instance to
 * run Awake.
 */
using UnityEngine;

public class SnowManager : MonoBehaviour 
{
	private static SnowManager instance;

	public ParticleSystem snowParticles;

	private bool isSnowing;

	private void Awake()
	{
		instance = this;
	}

	public static void StartSnowing()
	{
		// A call made before any instance has run Awake finds instance null and throws.
		instance.snowParticles.Play();
		instance.isSnowing = true;
	}

	public static void StopSnowing()
	{
		// The flag makes StopSnowing do nothing unless StartSnowing has run since the last stop.
		if (instance.isSnowing)
		{
			instance.snowParticles.Stop();
			instance.isSnowing = false;
		}
	}
}
