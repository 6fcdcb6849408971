using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Replay
{
	public class ReplaySession
	{
		public float waitTime;

		public List<ReplayFullFrame[]> frames;

		public int frameCount;

		public List<ReplayEventRecord[]> events;

		public int eventCount;

		public List<Vector3[]> projectileData;

		public int projectileDataCount;

		public Vector3 MRHACKER;

		public Vector3[] YOUTOHAVE = new Vector3[8];

		public Vector3 ICURSE;

		public Vector3[] DEMONS = new Vector3[8];

		public long PLAYWITH;

		public long YOURBUTT;
	}

	public struct ReplayFullFrame
	{
		public Vector3 position;

		public float rotationX;

		public float rotationY;

		public float forwardVelocity;
	}

	public struct ReplayEventRecord
	{
		public int type;

		public int data;

		public float timestamp;
	}

	private const int SNAPSHOT_SIZE = 8;

	private const int REPLAY_FULL_FRAMES_PACKET = 60;

	private const int REPLAY_EVENT_PACKET = 100;

	private const int REPLAY_PROJECTILE_DATA_PACKET = 20;

	public static bool playing = false;

	public static bool recording = false;

	public static float replayPlaybackTime = 0f;

	private static int replayPlaybackEvent = 0;

	private static int replayPlaybackProjectileDataId = 0;

	private static bool dispatchingEventsSignal = false;

	public static bool replayPlaybackGrounded = false;

	public static float replaySpeed = 1f;

	public static ReplaySession replay;

	public static ReplaySession lastFinishedReplay;

	private static void writeVector3(BinaryWriter writer, Vector3 vector)
	{
		writer.Write(vector.x);
		writer.Write(vector.y);
		writer.Write(vector.z);
	}

	private static Vector3 readVector3(BinaryReader reader)
	{
		return new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
	}

	private static bool countFits(BinaryReader reader, int count, int recordSize)
	{
		return count >= 0 && (long)count * recordSize <= reader.BaseStream.Length - reader.BaseStream.Position;
	}

	public static ReplaySession unpackReplay(byte[] data)
	{
		checked
		{
			ReplaySession replaySession = new ReplaySession();
			BinaryReader binaryReader = new BinaryReader(new MemoryStream(data));
			int version = binaryReader.ReadInt32();
			if (version != 2)
			{
				Debug.Log("Unknown version of replay: " + version);
				return null;
			}
			Debug.Log("Unpacking replay");
			replaySession.waitTime = binaryReader.ReadSingle();
			replaySession.frameCount = binaryReader.ReadInt32();
			if (!countFits(binaryReader, replaySession.frameCount, 24))
			{
				Debug.Log("Invalid frame count in replay: " + replaySession.frameCount);
				return null;
			}
			if (replaySession.frameCount % 60 != 0.0)
			{
				int frameBlockCount = (int)Mathf.Ceil((float)replaySession.frameCount / 60f);
				replaySession.frames = new List<ReplayFullFrame[]>();
				for (int i = 0; i < frameBlockCount; i++)
				{
					replaySession.frames.Add(new ReplayFullFrame[60]);
					int framesInBlock = ((i != frameBlockCount - 1) ? 60 : (replaySession.frameCount % 60));
					for (int j = 0; j < framesInBlock; j++)
					{
						replaySession.frames[i][j].position = readVector3(binaryReader);
						replaySession.frames[i][j].rotationX = binaryReader.ReadSingle();
						replaySession.frames[i][j].rotationY = binaryReader.ReadSingle();
						replaySession.frames[i][j].forwardVelocity = binaryReader.ReadSingle();
					}
				}
			}
			else
			{
				int frameBlockCount = replaySession.frameCount / 60 + 1;
				replaySession.frames = new List<ReplayFullFrame[]>();
				for (int k = 0; k < frameBlockCount; k++)
				{
					replaySession.frames.Add(new ReplayFullFrame[60]);
					int framesInBlock = ((k != frameBlockCount - 1) ? 60 : (replaySession.frameCount % 60));
					for (int l = 0; l < framesInBlock; l++)
					{
						replaySession.frames[k][l].position = readVector3(binaryReader);
						replaySession.frames[k][l].rotationX = binaryReader.ReadSingle();
						replaySession.frames[k][l].rotationY = binaryReader.ReadSingle();
						replaySession.frames[k][l].forwardVelocity = binaryReader.ReadSingle();
					}
				}
			}
			replaySession.eventCount = binaryReader.ReadInt32();
			if (!countFits(binaryReader, replaySession.eventCount, 12))
			{
				Debug.Log("Invalid event count in replay: " + replaySession.eventCount);
				return null;
			}
			int eventBlockCount = (int)Mathf.Ceil((float)replaySession.eventCount / 100f);
			replaySession.events = new List<ReplayEventRecord[]>();
			for (int m = 0; m < eventBlockCount; m++)
			{
				replaySession.events.Add(new ReplayEventRecord[100]);
				int eventsInBlock = ((m != eventBlockCount - 1) ? 100 : (replaySession.eventCount - m * 100));
				for (int n = 0; n < eventsInBlock; n++)
				{
					replaySession.events[m][n].type = binaryReader.ReadInt32();
					replaySession.events[m][n].data = binaryReader.ReadInt32();
					replaySession.events[m][n].timestamp = binaryReader.ReadSingle();
				}
			}
			replaySession.projectileDataCount = binaryReader.ReadInt32();
			if (!countFits(binaryReader, replaySession.projectileDataCount, 12))
			{
				Debug.Log("Invalid projectile data count in replay: " + replaySession.projectileDataCount);
				return null;
			}
			int projectileDataBlockCount = (int)Mathf.Ceil((float)replaySession.projectileDataCount / 20f);
			replaySession.projectileData = new List<Vector3[]>();
			for (int block = 0; block < projectileDataBlockCount; block++)
			{
				replaySession.projectileData.Add(new Vector3[20]);
				int projectileDataInBlock = ((block != projectileDataBlockCount - 1) ? 20 : (replaySession.projectileDataCount - block * 20));
				for (int slot = 0; slot < projectileDataInBlock; slot++)
				{
					replaySession.projectileData[block][slot] = readVector3(binaryReader);
				}
			}
			binaryReader.Close();
			Debug.Log("Finish unpacking replay");
			return replaySession;
		}
	}

	public static byte[] packageReplay()
	{
		checked
		{
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
			binaryWriter.Write(2);
			binaryWriter.Write(replay.waitTime);
			binaryWriter.Write(replay.frameCount);
			for (int i = 0; i < replay.frameCount; i++)
			{
				ReplayFullFrame replayFullFrame = replay.frames[i / 60][i % 60];
				writeVector3(binaryWriter, replayFullFrame.position);
				binaryWriter.Write(replayFullFrame.rotationX);
				binaryWriter.Write(replayFullFrame.rotationY);
				binaryWriter.Write(replayFullFrame.forwardVelocity);
			}
			binaryWriter.Write(replay.eventCount);
			for (int j = 0; j < replay.eventCount; j++)
			{
				ReplayEventRecord replayEventRecord = replay.events[j / 100][j % 100];
				binaryWriter.Write(replayEventRecord.type);
				binaryWriter.Write(replayEventRecord.data);
				binaryWriter.Write(replayEventRecord.timestamp);
			}
			binaryWriter.Write(replay.projectileDataCount);
			for (int k = 0; k < replay.projectileDataCount; k++)
			{
				writeVector3(binaryWriter, replay.projectileData[k / 20][k % 20]);
			}
			binaryWriter.Close();
			return memoryStream.GetBuffer();
		}
	}

	public static int safeId(GameObject gameObject)
	{
		LevelObjectId levelObjectId = gameObject.GetComponent<LevelObjectId>();
		if (levelObjectId == null)
		{
			return -1;
		}
		return levelObjectId.id;
	}

	public static void reportEvent(ReplayEvent type, int data = 0)
	{
		if (!playing && recording)
		{
			checked
			{
				int eventCount = replay.eventCount;
				int block = eventCount / 100;
				ReplayEventRecord[] records;
				if (block < replay.events.Count)
				{
					records = replay.events[block];
				}
				else
				{
					records = new ReplayEventRecord[100];
					replay.events.Add(records);
				}
				int slot = eventCount % 100;
				records[slot].type = (int)type;
				records[slot].data = data;
				records[slot].timestamp = Time.time - Game.restartTimestamp;
				replay.eventCount++;
			}
		}
	}

	public static void attachProjectileDataToLastEvent(Vector3 data)
	{
		if (recording)
		{
			checked
			{
				int lastEvent = replay.eventCount - 1;
				replay.events[lastEvent / 100][lastEvent % 100].data = replay.projectileDataCount;
				int projectileDataCount = replay.projectileDataCount;
				int block = projectileDataCount / 20;
				Vector3[] points;
				if (block < replay.projectileData.Count)
				{
					points = replay.projectileData[block];
				}
				else
				{
					points = new Vector3[20];
					replay.projectileData.Add(points);
				}
				int slot = projectileDataCount % 20;
				points[slot] = data;
				replay.projectileDataCount++;
			}
		}
	}

	public static void startRecording(float waitTime)
	{
		replay = new ReplaySession();
		replay.waitTime = waitTime;
		replay.frames = new List<ReplayFullFrame[]>();
		replay.events = new List<ReplayEventRecord[]>();
		replay.projectileData = new List<Vector3[]>();
		replay.MRHACKER = Vector3.zero;
		replay.ICURSE = Vector3.zero;
		replay.PLAYWITH = DateTime.Now.Ticks / 10000;
		playing = false;
		recording = true;
	}

	public static void endRecording()
	{
		checked
		{
			if (replay.frameCount != 0)
			{
				int segmentLength = replay.frameCount / 8;
				for (int i = 1; i <= 8; i++)
				{
					int segmentEnd = ((i != 8) ? (i * segmentLength) : (replay.frameCount - 1));
					ReplayFullFrame replayFullFrame = replay.frames[segmentEnd / 60][segmentEnd % 60];
					replay.YOUTOHAVE[i - 1] = replayFullFrame.position;
					for (int j = (i - 1) * segmentLength; j < segmentEnd; j++)
					{
						int block = j / 60;
						int slot = j % 60;
						int nextBlock = (j + 1) / 60;
						int nextSlot = (j + 1) % 60;
						ReplayFullFrame frame = replay.frames[block][slot];
						ReplayFullFrame nextFrame = replay.frames[nextBlock][nextSlot];
						replay.DEMONS[i - 1] += UnityUtils.vectorAbs(frame.position - nextFrame.position);
					}
				}
				replay.YOURBUTT = DateTime.Now.Ticks / 10000;
				recording = false;
			}
		}
	}

	public static byte[] replaySummary(ReplaySession replay)
	{
		MemoryStream memoryStream = new MemoryStream();
		BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
		binaryWriter.Write(6);
		binaryWriter.Write(6);
		binaryWriter.Write(6);
		binaryWriter.Write(1u);
		binaryWriter.Write(replay.waitTime);
		writeVector3(binaryWriter, replay.MRHACKER);
		writeVector3(binaryWriter, replay.ICURSE);
		for (int i = 0; i < 8; i = checked(i + 1))
		{
			writeVector3(binaryWriter, replay.YOUTOHAVE[i]);
			writeVector3(binaryWriter, replay.DEMONS[i]);
		}
		binaryWriter.Write(replay.PLAYWITH);
		binaryWriter.Write(replay.YOURBUTT);
		binaryWriter.Close();
		return memoryStream.GetBuffer();
	}

	public static void record(Vector3 position, float rotationX, float rotationY, float forwardVelocity)
	{
		if (!recording)
		{
			return;
		}
		checked
		{
			if (replay.frameCount > 0)
			{
				int lastFrame = replay.frameCount - 1;
				ReplayFullFrame replayFullFrame = replay.frames[lastFrame / 60][lastFrame % 60];
				Vector3 delta = position - replayFullFrame.position;
				if (delta.x > 0f)
				{
					replay.MRHACKER.x += delta.x;
				}
				else
				{
					replay.ICURSE.x -= delta.x;
				}
				if (delta.y > 0f)
				{
					replay.MRHACKER.y += delta.y;
				}
				else
				{
					replay.ICURSE.y -= delta.y;
				}
				if (delta.z > 0f)
				{
					replay.MRHACKER.z += delta.z;
				}
				else
				{
					replay.ICURSE.z -= delta.z;
				}
			}
			int frameCount = replay.frameCount;
			int block = frameCount / 60;
			ReplayFullFrame[] blockFrames;
			if (block < replay.frames.Count)
			{
				blockFrames = replay.frames[block];
			}
			else
			{
				blockFrames = new ReplayFullFrame[60];
				replay.frames.Add(blockFrames);
			}
			int slot = frameCount % 60;
			blockFrames[slot].position = position;
			blockFrames[slot].rotationX = rotationX;
			blockFrames[slot].rotationY = rotationY;
			blockFrames[slot].forwardVelocity = forwardVelocity;
			replay.frameCount++;
		}
	}

	public static bool eventHandlingAllowed()
	{
		if (!dispatchingEventsSignal || !playing)
		{
			return !playing;
		}
		return true;
	}

	public static int projectileDataReadyForUseId()
	{
		if (!playing)
		{
			return -1;
		}
		return replayPlaybackProjectileDataId;
	}

	public static Vector3 projectileData(int id)
	{
		checked
		{
			return replay.projectileData[id / 20][id % 20];
		}
	}

	public static void simulateStep(FPSInputController controller, float deltaTime)
	{
		checked
		{
			float previousTime = replayPlaybackTime;
			replayPlaybackTime = Mathf.Repeat(replayPlaybackTime + deltaTime, replay.frameCount * Time.fixedDeltaTime);
			if (replayPlaybackTime - previousTime < 0f)
			{
				previousTime = 0f;
			}
			if (previousTime == 0f)
			{
				Game.restartLevel(0f - replay.waitTime);
				replayPlaybackEvent = 0;
				replayPlaybackGrounded = false;
			}
			int step = (int)(replayPlaybackTime / Time.fixedDeltaTime);
			int frame = step % replay.frameCount;
			ReplayFullFrame[] frameBlock = replay.frames[frame / 60];
			int frameSlot = frame % 60;
			float t = (replayPlaybackTime - step * Time.fixedDeltaTime) / Time.fixedDeltaTime;
			int nextFrame = Mathf.Min(frame + 1, replay.frameCount - 1);
			ReplayFullFrame[] nextFrameBlock = replay.frames[nextFrame / 60];
			int nextFrameSlot = nextFrame % 60;
			ReplayFullFrame replayFullFrame = frameBlock[frameSlot];
			ReplayFullFrame nextFullFrame = nextFrameBlock[nextFrameSlot];
			controller.transform.position = Vector3.Lerp(replayFullFrame.position, nextFullFrame.position, t);
			controller.transform.rotation = Quaternion.Slerp(Quaternion.Euler(0f, replayFullFrame.rotationX, 0f), Quaternion.Euler(0f, nextFullFrame.rotationX, 0f), t);
			controller.cameraRoot.transform.localRotation = Quaternion.Slerp(Quaternion.Euler(0f - replayFullFrame.rotationY, 0f, 0f), Quaternion.Euler(0f - nextFullFrame.rotationY, 0f, 0f), t);
			controller.rotationY = Mathf.LerpAngle(replayFullFrame.rotationY, nextFullFrame.rotationY, t);
			if (replayPlaybackGrounded)
			{
				controller.handMovementCounter += replayFullFrame.forwardVelocity * deltaTime;
				controller.animateHandPosition();
			}
			dispatchingEventsSignal = true;
			while (replayPlaybackEvent < replay.eventCount)
			{
				ReplayEventRecord replayEventRecord = replay.events[replayPlaybackEvent / 100][replayPlaybackEvent % 100];
				if (!(replayEventRecord.timestamp - replay.waitTime > previousTime) || !(replayEventRecord.timestamp - replay.waitTime <= replayPlaybackTime))
				{
					break;
				}
				switch (replayEventRecord.type)
				{
				case (int)ReplayEvent.FIRE1:
					replayPlaybackProjectileDataId = replayEventRecord.data;
					controller.shootFireball();
					break;
				case (int)ReplayEvent.FIRE2:
					replayPlaybackProjectileDataId = replayEventRecord.data;
					controller.doFire2();
					break;
				case (int)ReplayEvent.GRAVITY_POWER:
					controller.gravityPower(replayEventRecord.data == 1);
					break;
				case (int)ReplayEvent.TRIGGER:
					Game.levelObjects[replayEventRecord.data].GetComponentInChildren<TriggerObject>().activate();
					break;
				case (int)ReplayEvent.RING_TRIGGER:
					Game.levelObjects[replayEventRecord.data].GetComponent<RingTrigger>().passThrough(controller);
					break;
				case (int)ReplayEvent.PICKUP:
					controller.pickupPowerup(Game.levelObjects[replayEventRecord.data].GetComponent<Powerup>(), false);
					break;
				case (int)ReplayEvent.PICKUP_PROJECTILE:
					controller.pickupPowerup(Game.levelObjects[replayEventRecord.data].GetComponent<Powerup>(), true);
					break;
				case (int)ReplayEvent.GHOST_PLATFORM_DESTROY:
					Game.levelObjects[replayEventRecord.data].GetComponent<GhostPlatform>().forceDestroy();
					break;
				case (int)ReplayEvent.CRACKED_DESTROY:
					Game.levelObjects[replayEventRecord.data].GetComponent<CrackedPlatform>().destroy();
					break;
				case (int)ReplayEvent.SPAWNED_PLATFORM_DESTROY:
					Game.levelObjects[replayEventRecord.data].GetComponent<SpawnedPlatform>().forceDestroy();
					break;
				case (int)ReplayEvent.ON_LAND:
					controller.performLand(replayEventRecord.data == 1);
					replayPlaybackGrounded = true;
					break;
				case (int)ReplayEvent.UNGROUND:
					replayPlaybackGrounded = false;
					break;
				case (int)ReplayEvent.FLIP:
					controller.shadowWorldPower(replayEventRecord.data == 1);
					break;
				case (int)ReplayEvent.ROAR:
					controller.roarPower((RoarEvent)replayEventRecord.data);
					break;
				case (int)ReplayEvent.ROCKET:
					controller.rocketPower();
					break;
				}
				replayPlaybackEvent++;
			}
			dispatchingEventsSignal = false;
		}
	}

	public static void playFromStart()
	{
		replayPlaybackGrounded = false;
		playing = true;
		replayPlaybackTime = 0f;
		Game.restartLevel(0f - replay.waitTime);
	}

	public static void stopPlayback()
	{
		playing = false;
		replayPlaybackGrounded = false;
	}
}
