/*
 * Destroys a non-looping particle effect's object startLifetime seconds after Start, and leaves
 * looping systems alone.
 */
using System;
using UnityEngine;

[Serializable]
public class particlesDestroy : MonoBehaviour
{
	private ParticleSystem thisParticleSystem;

	public virtual void Start()
	{
		thisParticleSystem = (ParticleSystem)GetComponent(typeof(ParticleSystem));
		if (!thisParticleSystem.loop)
		{
			Destroy(gameObject, thisParticleSystem.startLifetime);
		}
	}

	public virtual void Main()
	{
	}
}
