/*
 * Pulses the sibling Light's color between colorA and colorB along a sine wave. Each color's
 * intensity is folded into the color, while the light's own intensity is held at 1.
 */
using UnityEngine;

public class PulseAnimation : MonoBehaviour
{
	public Color colorA = Color.white;

	public float intensityA = 1f;

	public Color colorB = Color.white;

	public float intensityB = 1f;

	public float speed = 1f;

	public float random;

	private Light lightComponent;

	private void Awake()
	{
		lightComponent = GetComponent<Light>();
	}

	private void Update()
	{
		// blend stays within 0..1. A nonzero random adds a fresh Random.value phase every frame,
		// which makes the pulse jitter.
		float blend = Mathf.Sin(Time.time * speed + random * Random.value) * 0.5f + 0.5f;
		Color color = intensityA * colorA * blend + intensityB * colorB * (1f - blend);
		lightComponent.intensity = 1f;
		lightComponent.color = color;
	}
}
