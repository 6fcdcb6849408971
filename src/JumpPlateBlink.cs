/*
 * Flashes the object's material tint once after Start, mirrors the flash into an optional Speaker,
 * then restores white and removes only this component.
 */
using UnityEngine;

public class JumpPlateBlink : MonoBehaviour
{
	private Material material;

	private float startTimestamp;

	private Speaker speaker;

	private void Awake()
	{
		MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
		if (meshRenderer)
		{
			material = meshRenderer.material;
		}
		else
		{
			material = GetComponent<SkinnedMeshRenderer>().material;
		}
		speaker = GetComponent<Speaker>();
	}

	private void Start()
	{
		startTimestamp = Time.time;
	}

	private void Update()
	{
		float elapsed = Time.time - startTimestamp;
		if (elapsed < 0.25f)
		{
			// Half a sine over 0.25 s: 0 at start, 1 at 0.125 s, back to 0, so the tint peaks at
			// 2.5 times white.
			float blink = Mathf.Sin(elapsed / 0.25f * Mathf.PI);
			material.SetColor("_TintColor", Color.white * (1f + blink * 1.5f));
			if (speaker)
			{
				speaker.blinkValue = blink;
			}
		}
		else
		{
			if (speaker)
			{
				speaker.blinkValue = 0f;
			}
			material.SetColor("_TintColor", Color.white);
			Object.Destroy(this);
		}
	}
}
