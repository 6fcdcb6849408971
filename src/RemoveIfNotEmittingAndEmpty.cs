/*
 * Destroys its object once the sibling ParticleSystem's emission module is disabled and no
 * particles remain.
 */
using UnityEngine;

public class RemoveIfNotEmittingAndEmpty : MonoBehaviour
{
	private ParticleSystem system;

	private void Awake()
	{
		system = GetComponent<ParticleSystem>();
	}

	private void Update()
	{
		if (!system.emission.enabled && system.particleCount == 0)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
