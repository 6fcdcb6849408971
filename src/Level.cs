/*
 * Parses a binary ".sap" level into a Level object. The three public loaders turn an asset bundle
 * entry, a Resources asset or a file on disk into a BinaryReader and hand it to
 * loadLevelFromStream. That method reads a header and the spawn point, then four count-prefixed
 * sections in fixed order: geometry, instances, removal spheres and objects. Each count passes
 * through readCount, which checks it against the bytes left before anything is allocated. Stored
 * vectors have y and z swapped and are turned into scene space with fixed rotations, and some
 * values are scaled while parsing.
 */
using System.IO;
using UnityEngine;

public class Level
{
	/// <summary>
	/// Spawn and sphere positions below are multiplied by a literal 2f of the same value.
	/// </summary>
	public const float LEVEL_SCALE = 2f;

	public string name = "";

	public EntityGeometry[] geometry = new EntityGeometry[0];

	public Instance[] instances = new Instance[0];

	public Sphere[] removeEnvironment = new Sphere[0];

	public LevelObject[] objects = new LevelObject[0];

	public Vector3 spawnPointPosition;

	public Quaternion spawnPointRotation;

	/// <summary>
	/// Reads exactly count characters and strips trailing '\0' padding, so a 64-char field holding
	/// "Box" and 61 nulls yields "Box".
	/// </summary>
	private static string readFixedSizeString(BinaryReader binaryReader, int count)
	{
		return new string(binaryReader.ReadChars(count)).TrimEnd(new char[1]);
	}

	/// <summary>
	/// Throws InvalidDataException for a negative count or one larger than the remaining bytes
	/// could hold at minElementSize each; with 100 bytes left and a minimum of 68, only 0 or 1
	/// passes.
	/// </summary>
	private static int readCount(BinaryReader binaryReader, int minElementSize)
	{
		int count = binaryReader.ReadInt32();
		Stream stream = binaryReader.BaseStream;
		if (count < 0 || count > (stream.Length - stream.Position) / minElementSize)
		{
			throw new InvalidDataException(".sap file has an invalid element count: " + count);
		}
		return count;
	}

	public static Level loadLevelFromAssetBundle(AssetBundle bundle, string path, float importerFileScale = 1f)
	{
		TextAsset textAsset = bundle.LoadAsset<TextAsset>(path);
		// A missing asset gives null instead of an exception.
		if (textAsset == null)
		{
			return null;
		}
		BinaryReader binaryReader = new BinaryReader(new MemoryStream(textAsset.bytes));
		Level result = loadLevelFromStream(binaryReader, importerFileScale, path);
		binaryReader.Close();
		return result;
	}

	public static Level loadLevelFromResource(string resourcePath, float importerFileScale = 1f)
	{
		TextAsset textAsset = Resources.Load<TextAsset>(resourcePath);
		BinaryReader binaryReader = new BinaryReader(new MemoryStream(textAsset.bytes));
		Level result = loadLevelFromStream(binaryReader, importerFileScale, resourcePath);
		binaryReader.Close();
		// Unloaded only after parsing has finished with its bytes.
		Resources.UnloadAsset(textAsset);
		return result;
	}

	public static Level loadLevelFromFile(string sapPath, float importerFileScale = 1f)
	{
		// FileShare.Read lets other readers keep the file open at the same time.
		FileStream stream = File.Open(sapPath, FileMode.Open, FileAccess.Read, FileShare.Read);
		BinaryReader binaryReader = new BinaryReader(stream);
		Level result = loadLevelFromStream(binaryReader, importerFileScale, sapPath);
		binaryReader.Close();
		stream.Close();
		return result;
	}

	private static Level loadLevelFromStream(BinaryReader binaryStream, float importerFileScale, string debugPath)
	{
		Level level = new Level();
		string magic = new string(binaryStream.ReadChars(3));
		byte version = binaryStream.ReadByte();
		// A wrong magic or version is only logged; parsing goes on with the same bytes.
		if (magic != "SAP" || version != 1)
		{
			Debug.LogError(".sap file is not correct! for file: " + debugPath);
		}
		// Stored order is x, z, y, so y and z trade places on read.
		level.spawnPointPosition.x = binaryStream.ReadSingle();
		level.spawnPointPosition.z = binaryStream.ReadSingle();
		level.spawnPointPosition.y = binaryStream.ReadSingle();
		// The two rotations together negate x and z; stored (1, 2, 3) is read as (1, 3, 2),
		// doubled to (2, 6, 4), and becomes (-2, 6, -4).
		level.spawnPointPosition = Quaternion.Euler(180f, 0f, 0f) * Quaternion.Euler(0f, 0f, 180f) * (level.spawnPointPosition * 2f);
		level.spawnPointRotation.x = binaryStream.ReadSingle();
		level.spawnPointRotation.y = binaryStream.ReadSingle();
		level.spawnPointRotation.z = binaryStream.ReadSingle();
		level.spawnPointRotation.w = binaryStream.ReadSingle();
		// The rotation gets the same fixed turn by left-multiplication, without any scaling.
		level.spawnPointRotation = Quaternion.Euler(180f, 0f, 0f) * Quaternion.Euler(0f, 0f, 180f) * level.spawnPointRotation;
		// 68 is the smallest geometry record: a 64-char name plus a 4-byte edge count.
		int geometryCount = readCount(binaryStream, 68);
		level.geometry = new EntityGeometry[geometryCount];
		for (int i = 0; i < geometryCount; i++)
		{
			EntityGeometry entityGeometry = level.geometry[i] = new EntityGeometry();
			entityGeometry.originalName = readFixedSizeString(binaryStream, 64);
			// Each edge point is three 4-byte floats.
			int edgeCount = readCount(binaryStream, 12);
			entityGeometry.topEdges = new Vector3[edgeCount];
			for (int j = 0; j < edgeCount; j++)
			{
				// Edges are scaled by importerFileScale instead of 2 and use a different rotation
				// pair from the spawn point.
				entityGeometry.topEdges[j].x = binaryStream.ReadSingle() * importerFileScale;
				entityGeometry.topEdges[j].z = binaryStream.ReadSingle() * importerFileScale;
				entityGeometry.topEdges[j].y = binaryStream.ReadSingle() * importerFileScale;
				entityGeometry.topEdges[j] = Quaternion.Euler(0f, 0f, 180f) * Quaternion.Euler(90f, 0f, 0f) * entityGeometry.topEdges[j];
			}
		}
		// 132 is a 64-char name, a 64-char identifier and a 4-byte tag count.
		int instanceCount = readCount(binaryStream, 132);
		level.instances = new Instance[instanceCount];
		for (int k = 0; k < instanceCount; k++)
		{
			Instance instance = level.instances[k] = new Instance();
			instance.originalName = readFixedSizeString(binaryStream, 64);
			instance.identifier = readFixedSizeString(binaryStream, 64);
			// A tag is at least a 64-char name plus a 4-byte property count; each property is one
			// 64-char field.
			int tagCount = readCount(binaryStream, 68);
			instance.tags = new Tag[tagCount];
			for (int l = 0; l < tagCount; l++)
			{
				Tag tag = instance.tags[l] = new Tag();
				tag.name = readFixedSizeString(binaryStream, 64);
				int propertyCount = readCount(binaryStream, 64);
				tag.properties = new string[propertyCount];
				for (int m = 0; m < propertyCount; m++)
				{
					tag.properties[m] = readFixedSizeString(binaryStream, 64);
				}
			}
		}
		// 16 is four floats: radius and three position coordinates.
		int sphereCount = readCount(binaryStream, 16);
		level.removeEnvironment = new Sphere[sphereCount];
		for (int n = 0; n < sphereCount; n++)
		{
			// The radius is multiplied by 4 in total, so a stored 1.5 becomes 6.
			level.removeEnvironment[n].radius = binaryStream.ReadSingle() * 2f * 2f;
			level.removeEnvironment[n].position.x = binaryStream.ReadSingle();
			level.removeEnvironment[n].position.z = binaryStream.ReadSingle();
			level.removeEnvironment[n].position.y = binaryStream.ReadSingle();
			// Same doubling and turn as the spawn position.
			level.removeEnvironment[n].position = Quaternion.Euler(180f, 0f, 0f) * Quaternion.Euler(0f, 0f, 180f) * (level.removeEnvironment[n].position * 2f);
		}
		// 168 is two 64-char strings plus three floats of position, four of rotation and three of
		// scale.
		int objectCount = readCount(binaryStream, 168);
		level.objects = new LevelObject[objectCount];
		for (int objectIndex = 0; objectIndex < objectCount; objectIndex++)
		{
			level.objects[objectIndex].originalName = readFixedSizeString(binaryStream, 64);
			level.objects[objectIndex].instance = readFixedSizeString(binaryStream, 64);
			level.objects[objectIndex].position.x = binaryStream.ReadSingle();
			level.objects[objectIndex].position.z = binaryStream.ReadSingle();
			level.objects[objectIndex].position.y = binaryStream.ReadSingle();
			// Object positions are turned like the spawn point but not doubled.
			level.objects[objectIndex].position = Quaternion.Euler(180f, 0f, 0f) * Quaternion.Euler(0f, 0f, 180f) * level.objects[objectIndex].position;
			level.objects[objectIndex].rotation.x = binaryStream.ReadSingle();
			level.objects[objectIndex].rotation.z = binaryStream.ReadSingle();
			// Rotation is stored x, z, y, w; y is negated and no further turn is applied.
			level.objects[objectIndex].rotation.y = 0f - binaryStream.ReadSingle();
			level.objects[objectIndex].rotation.w = binaryStream.ReadSingle();
			level.objects[objectIndex].rotation = level.objects[objectIndex].rotation;
			// Scale is read in plain x, y, z order, with no swap.
			level.objects[objectIndex].scale.x = binaryStream.ReadSingle();
			level.objects[objectIndex].scale.y = binaryStream.ReadSingle();
			level.objects[objectIndex].scale.z = binaryStream.ReadSingle();
		}
		return level;
	}
}
