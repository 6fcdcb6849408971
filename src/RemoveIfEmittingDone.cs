/*
 * Destroys its object once the sibling ParticleSystem's IsAlive reports false.
 */
using UnityEngine;

public class RemoveIfEmittingDone : MonoBehaviour
{
	private ParticleSystem system;

	private void Awake()
	{
		system = GetComponent<ParticleSystem>();
	}

	private void Update()
	{
		if (!system.IsAlive())
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
