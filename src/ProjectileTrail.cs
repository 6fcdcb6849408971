/*
 * Builds a flat ribbon mesh along the points of a Path and rebuilds it every frame. Each point
 * gets two vertices offset sideways, a UV along the ribbon and a color that fades with the point's
 * age. Start must run first, because it adds the MeshFilter and MeshRenderer that LateUpdate
 * writes to and it stamps trailStartTime. kill marks the trail as dying, which shortens the fade
 * for short-lived trails; once that fade has passed, the object is destroyed.
 */
using UnityEngine;

public class ProjectileTrail : MonoBehaviour
{
	public Material material;

	public float lifeTime = 4.2f;

	public float size = 0.5f;

	public float uvScale = 1f;

	public Path path;

	/// <summary>
	/// Holds the time of kill, or -1 while the trail is alive; LateUpdate treats -1 as the alive
	/// sentinel.
	/// </summary>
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
		// GetComponent<Renderer> finds the MeshRenderer added just above, so the material lands on
		// it.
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
			float fadeTime = lifeTime;
			// A trail killed soon after starting fades faster. With lifeTime 4.2, a kill 0.2 s in
			// gives 1.05, a kill 0.4 s in gives 2.1, and any later kill keeps 4.2.
			if (death != -1f)
			{
				if (death - trailStartTime < 0.25f)
				{
					fadeTime *= 0.25f;
				}
				else if (death - trailStartTime < 0.5f)
				{
					fadeTime *= 0.5f;
				}
			}
			float trailAge = Time.time - trailStartTime;
			// path.count is unsigned. With fewer than two points no segment can be built, and the
			// mesh from the last frame is left as it is.
			if (path.count > 1u)
			{
				Vector3[] vertices = new Vector3[(int)(path.count * 2u)];
				Vector2[] uvs = new Vector2[(int)(path.count * 2u)];
				Color[] colors = new Color[(int)(path.count * 2u)];
				int[] triangles = new int[(int)((path.count - 1u) * 6u)];
				float timeStamp = path.points[0].timeStamp;
				// pathFraction maps the first point to 0 and the last to 1 by timestamp, and it
				// drives the U coordinate.
				float duration = path.points[(int)(path.count - 1u)].timeStamp - path.points[0].timeStamp;
				float inverseDuration = 1f / duration;
				Color transparent = new Color(1f, 1f, 1f, 0f);
				for (int i = 0; i < path.count; i++)
				{
					PathPoint pathPoint = path.points[i];
					float pointTime = pathPoint.timeStamp - timeStamp;
					float pathFraction = pointTime * inverseDuration;
					// Both cases give a vector pointing back along the path; the first point has
					// no predecessor, so it uses its successor. side is that vector's
					// perpendicular in the XZ plane.
					Vector3 direction = ((i != 0) ? (path.points[i - 1].position - pathPoint.position) : (pathPoint.position - path.points[i + 1].position));
					Vector3 side = new Vector3((0f - direction.z), 0f, direction.x);
					side.Normalize();
					// Adds a sideways wobble of at most 0.025 units, driven by the point's
					// timestamp and scaled by waveRatio.
					Vector3 wave = side * Mathf.Sin(pathPoint.timeStamp * 100f) * 0.025f;
					vertices[i * 2] = pathPoint.position + side * size * 0.5f + wave * waveRatio;
					vertices[i * 2 + 1] = pathPoint.position + -side * size * 0.5f + wave * waveRatio;
					Color pointColor;
					// Endpoints are always transparent, and so are points older than fadeTime. A
					// point's age is trailAge - pointTime and its alpha is 1 - age / fadeTime, so
					// age 1.05 with fadeTime 4.2 gives 0.75. Points that trailAge has not yet
					// reached stay opaque white.
					if (i == 0 || i == path.count - 1u || trailAge > pointTime + fadeTime)
					{
						pointColor = transparent;
					}
					else if (trailAge > pointTime)
					{
						// The first ModLoader flag set in this chain picks the tint; with none
						// set, the fade is white.
						if (ModLoader.TrailRed)
						{
							pointColor = new Color(1f, 0f, 0f, 1f - (trailAge - pointTime) / fadeTime);
						}
						else if (ModLoader.TrailYellow)
						{
							pointColor = new Color(1f, 1f, 0f, 1f - (trailAge - pointTime) / fadeTime);
						}
						else if (ModLoader.TrailBlue)
						{
							pointColor = new Color(0f, 0f, 1f, 1f - (trailAge - pointTime) / fadeTime);
						}
						else if (ModLoader.TrailGreen)
						{
							pointColor = new Color(0f, 1f, 0f, 1f - (trailAge - pointTime) / fadeTime);
						}
						else if (ModLoader.TrailBlack)
						{
							pointColor = new Color(0f, 0f, 0f, 1f - (trailAge - pointTime) / fadeTime);
						}
						else if (ModLoader.TrailMagenta)
						{
							pointColor = new Color(1f, 0f, 1f, 1f - (trailAge - pointTime) / fadeTime);
						}
						else if (ModLoader.TrailWhite)
						{
							pointColor = new Color(1f, 1f, 1f, 1f - (trailAge - pointTime) / fadeTime);
						}
						else if (ModLoader.TrailLerp1)
						{
							// The Lerp modes ignore age: every reached point gets the same opaque
							// color, cycling as PingPong runs from 0 to 1 and back every two
							// seconds.
							pointColor = Color.Lerp(Color.green, Color.magenta, Mathf.PingPong(Time.time, 1f));
						}
						else if (ModLoader.TrailLerp2)
						{
							pointColor = Color.Lerp(Color.blue, Color.magenta, Mathf.PingPong(Time.time, 1f));
						}
						else if (ModLoader.TrailLerp3)
						{
							pointColor = Color.Lerp(Color.blue, Color.green, Mathf.PingPong(Time.time, 1f));
						}
						else if (ModLoader.TrailLerp4)
						{
							pointColor = Color.Lerp(Color.gray, Color.cyan, Mathf.PingPong(Time.time, 1f));
						}
						else if (ModLoader.TrailLerp5)
						{
							pointColor = Color.Lerp(Color.yellow, Color.magenta, Mathf.PingPong(Time.time, 1f));
						}
						else if (ModLoader.TrailLerp6)
						{
							pointColor = Color.Lerp(Color.green, Color.yellow, Mathf.PingPong(Time.time, 1f));
						}
						else
						{
							pointColor = new Color(1f, 1f, 1f, 1f - (trailAge - pointTime) / fadeTime);
						}
					}
					else
					{
						pointColor = Color.white;
					}
					colors[i * 2] = pointColor;
					colors[i * 2 + 1] = pointColor;
					uvs[i * 2] = new Vector2(pathFraction * uvScale, 0f);
					uvs[i * 2 + 1] = new Vector2(pathFraction * uvScale, 1f);
					// Each segment from point i-1 to point i gets two triangles over its four
					// vertices. A split point leaves its six indices at 0, which forms a
					// degenerate triangle, so the ribbon shows a gap there.
					if (i > 0 && !pathPoint.split)
					{
						triangles[(i - 1) * 6] = i * 2 - 2;
						triangles[(i - 1) * 6 + 1] = i * 2 - 1;
						triangles[(i - 1) * 6 + 2] = i * 2;
						triangles[(i - 1) * 6 + 3] = i * 2 + 1;
						triangles[(i - 1) * 6 + 4] = i * 2;
						triangles[(i - 1) * 6 + 5] = i * 2 - 1;
					}
				}
				Mesh mesh = GetComponent<MeshFilter>().mesh;
				// Clearing first means the new vertex array, whose size follows path.count, is
				// never checked against the previous frame's triangle indices.
				mesh.Clear();
				mesh.vertices = vertices;
				mesh.uv = uvs;
				mesh.colors = colors;
				mesh.triangles = triangles;
			}
			// The object is destroyed once fadeTime has passed since kill, or at once when the 2
			// key is pressed.
			if ((death != -1f && Time.time - death > fadeTime) || Input.GetKeyDown(KeyCode.Alpha2))
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
}
