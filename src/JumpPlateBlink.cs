using UnityEngine;

public class JumpPlateBlink : MonoBehaviour
{
	private Material material;

	private float startTimestamp;

	private Speaker speaker;

	private void Awake()
	{
		// Either a MeshRenderer or a SkinnedMeshRenderer must be present; with neither, material
		// stays null and Update throws.
		MeshRenderer component = GetComponent<MeshRenderer>();
		if ((bool)component)
		{
			material = component.material;
		}
		else
		{
			SkinnedMeshRenderer component2 = GetComponent<SkinnedMeshRenderer>();
			material = component2.material;
		}
		speaker = GetComponent<Speaker>();
	}

	private void Start()
	{
		startTimestamp = Time.time;
	}

	private void Update()
	{
		float num = Time.time - startTimestamp;
		// The flash lasts 0.25 s: the sine goes 0 to 1 to 0, so the tint peaks at 2.5x white
		// halfway through, at 0.125 s.
		if (num < 0.25f)
		{
			float num2 = Mathf.Sin(num / 0.25f * Mathf.PI);
			Color value = Color.white * (1f + num2 * 1.5f);
			material.SetColor("_TintColor", value);
			if ((bool)speaker)
			{
				speaker.blinkValue = num2;
			}
		}
		else
		{
			if ((bool)speaker)
			{
				speaker.blinkValue = 0f;
			}
			material.SetColor("_TintColor", Color.white);
			// Only this component is removed, after the tint and speaker are reset, so adding it
			// again replays the flash.
			Object.Destroy(this);
		}
	}
}
