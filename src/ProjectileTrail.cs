using UnityEngine;

public class ProjectileTrail : MonoBehaviour
{
	public Material material;

	public float lifeTime = 4.2f;

	public float size = 0.5f;

	public float uvScale = 1f;

	public Path path;

	public float death = -1f;

	public float trailStartTime;

	[System.NonSerialized]
	public float waveRatio = 1f;

	public float[] sizes;

	private void Start()
	{
		base.gameObject.name = "ProjectileTrail";
		base.gameObject.AddComponent<MeshFilter>();
		base.gameObject.AddComponent<MeshRenderer>();
		GetComponent<Renderer>().material = material;
		trailStartTime = Time.time;
	}

	public void kill()
	{
		death = Time.time;
	}

	private void LateUpdate()
	{
		checked
		{
			float num = lifeTime;
			if (death != -1f)
			{
				if (death - trailStartTime < 0.25f)
				{
					num *= 0.25f;
				}
				else if (death - trailStartTime < 0.5f)
				{
					num *= 0.5f;
				}
			}
			float num2 = Time.time - trailStartTime;
			if (path.count > 1u)
			{
				Vector3[] array = new Vector3[(int)(path.count * 2u)];
				Vector2[] array2 = new Vector2[(int)(path.count * 2u)];
				Color[] array3 = new Color[(int)(path.count * 2u)];
				int[] array4 = new int[(int)((path.count - 1u) * 6u)];
				float timeStamp = path.points[0].timeStamp;
				float num3 = path.points[(int)(path.count - 1u)].timeStamp - path.points[0].timeStamp;
				float num4 = 1f / num3;
				Color color = new Color(1f, 1f, 1f, 0f);
				for (int i = 0; i < path.count; i++)
				{
					PathPoint pathPoint = path.points[i];
					float num5 = pathPoint.timeStamp - timeStamp;
					float num6 = num5 * num4;
					Vector3 vector = ((i != 0) ? (path.points[i - 1].position - pathPoint.position) : (pathPoint.position - path.points[i + 1].position));
					Vector3 vector2 = new Vector3((0f - vector.z), 0f, vector.x);
					vector2.Normalize();
					Vector3 vector3 = vector2 * Mathf.Sin(pathPoint.timeStamp * 100f) * 0.025f;
					array[i * 2] = pathPoint.position + vector2 * size * 0.5f + vector3 * waveRatio;
					array[i * 2 + 1] = pathPoint.position + -vector2 * size * 0.5f + vector3 * waveRatio;
					Color color2;
					if (i == 0 || i == path.count - 1u || num2 > num5 + num)
					{
						color2 = color;
					}
					else if (num2 > num5)
					{
						if (ModLoader.TrailRed)
						{
							color2 = new Color(1f, 0f, 0f, 1f - (num2 - num5) / num);
						}
						else if (ModLoader.TrailYellow)
						{
							color2 = new Color(1f, 1f, 0f, 1f - (num2 - num5) / num);
						}
						else if (ModLoader.TrailBlue)
						{
							color2 = new Color(0f, 0f, 1f, 1f - (num2 - num5) / num);
						}
						else if (ModLoader.TrailGreen)
						{
							color2 = new Color(0f, 1f, 0f, 1f - (num2 - num5) / num);
						}
						else if (ModLoader.TrailBlack)
						{
							color2 = new Color(0f, 0f, 0f, 1f - (num2 - num5) / num);
						}
						else if (ModLoader.TrailMagenta)
						{
							color2 = new Color(1f, 0f, 1f, 1f - (num2 - num5) / num);
						}
						else if (ModLoader.TrailWhite)
						{
							color2 = new Color(1f, 1f, 1f, 1f - (num2 - num5) / num);
						}
						else if (ModLoader.TrailLerp1)
						{
							color2 = Color.Lerp(Color.green, Color.magenta, Mathf.PingPong(Time.time, 1f));
						}
						else if (ModLoader.TrailLerp2)
						{
							color2 = Color.Lerp(Color.blue, Color.magenta, Mathf.PingPong(Time.time, 1f));
						}
						else if (ModLoader.TrailLerp3)
						{
							color2 = Color.Lerp(Color.blue, Color.green, Mathf.PingPong(Time.time, 1f));
						}
						else if (ModLoader.TrailLerp4)
						{
							color2 = Color.Lerp(Color.gray, Color.cyan, Mathf.PingPong(Time.time, 1f));
						}
						else if (ModLoader.TrailLerp5)
						{
							color2 = Color.Lerp(Color.yellow, Color.magenta, Mathf.PingPong(Time.time, 1f));
						}
						else if (ModLoader.TrailLerp6)
						{
							color2 = Color.Lerp(Color.green, Color.yellow, Mathf.PingPong(Time.time, 1f));
						}
						else
						{
							color2 = new Color(1f, 1f, 1f, 1f - (num2 - num5) / num);
						}
					}
					else
					{
						color2 = Color.white;
					}
					array3[i * 2] = color2;
					array3[i * 2 + 1] = color2;
					array2[i * 2] = new Vector2(num6 * uvScale, 0f);
					array2[i * 2 + 1] = new Vector2(num6 * uvScale, 1f);
					if (i > 0 && !pathPoint.split)
					{
						array4[(i - 1) * 6] = i * 2 - 2;
						array4[(i - 1) * 6 + 1] = i * 2 - 1;
						array4[(i - 1) * 6 + 2] = i * 2;
						array4[(i - 1) * 6 + 3] = i * 2 + 1;
						array4[(i - 1) * 6 + 4] = i * 2;
						array4[(i - 1) * 6 + 5] = i * 2 - 1;
					}
				}
				Mesh mesh = GetComponent<MeshFilter>().mesh;
				mesh.Clear();
				mesh.vertices = array;
				mesh.uv = array2;
				mesh.colors = array3;
				mesh.triangles = array4;
			}
			if ((death != -1f && Time.time - death > num) || Input.GetKeyDown(KeyCode.Alpha2))
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
}
