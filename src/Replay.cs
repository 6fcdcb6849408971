/*
 * Records a player run and plays it back. A run holds fixed-step frames, timestamped events and
 * projectile vectors, each kept in a list of fixed-size blocks where entry n lives at block n /
 * size, slot n % size. Recording runs in this order: startRecording, then record every step with
 * reportEvent and attachProjectileDataToLastEvent as things happen, then endRecording, which fills
 * the summary fields that replaySummary writes out. packageReplay and unpackReplay convert the
 * static session to and from a versioned binary layout. Playback uses playFromStart and then
 * simulateStep every frame; both share the static cursors declared below.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Replay
{
	/// <summary>
	/// Holds one run. The counts give the true number of entries, because the last block of each
	/// list is usually only partly filled.
	/// </summary>
	public class ReplaySession
	{
		public float waitTime;

		public List<ReplayFullFrame[]> frames;

		public int frameCount;

		public List<ReplayEventRecord[]> events;

		public int eventCount;

		public List<Vector3[]> projectileData;

		public int projectileDataCount;

		/// <summary>
		/// Sum, per axis, of positive position deltas between consecutive recorded frames.
		/// </summary>
		public Vector3 MRHACKER;

		/// <summary>
		/// Position at the end of each of the SNAPSHOT_SIZE segments, filled by endRecording.
		/// </summary>
		public Vector3[] YOUTOHAVE = new Vector3[SNAPSHOT_SIZE];

		/// <summary>
		/// Sum, per axis, of the magnitudes of zero or negative deltas between consecutive frames.
		/// </summary>
		public Vector3 ICURSE;

		/// <summary>
		/// Per segment, the sum of per-axis absolute deltas between consecutive frames.
		/// </summary>
		public Vector3[] DEMONS = new Vector3[SNAPSHOT_SIZE];

		/// <summary>
		/// Wall-clock milliseconds (ticks divided by 10000) at startRecording; the next field holds
		/// the same at endRecording.
		/// </summary>
		public long PLAYWITH;

		public long YOURBUTT;
	}

	/// <summary>
	/// One fixed-step sample. It is serialized as six floats, 24 bytes.
	/// </summary>
	public struct ReplayFullFrame
	{
		public Vector3 position;

		public float rotationX;

		public float rotationY;

		public float forwardVelocity;
	}

	/// <summary>
	/// type holds a ReplayEvent value. data depends on the event: a level object index, a 1/0 flag,
	/// or an index into projectileData. timestamp holds seconds since Game.restartTimestamp.
	/// Serialized size is 12 bytes.
	/// </summary>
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

	/// <summary>
	/// Playback clock in seconds; it wraps at frameCount * fixedDeltaTime.
	/// </summary>
	public static float replayPlaybackTime = 0f;

	/// <summary>
	/// Index of the next event simulateStep will consider.
	/// </summary>
	private static int replayPlaybackEvent = 0;

	private static int replayPlaybackProjectileDataId = 0;

	/// <summary>
	/// True only while simulateStep is dispatching recorded events.
	/// </summary>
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
		// The long product keeps a huge count from overflowing int. For example, 100 frames at 24
		// bytes need 2400 unread bytes.
		return count >= 0 && (long)count * recordSize <= reader.BaseStream.Length - reader.BaseStream.Position;
	}

	/// <summary>
	/// Reads version 2 in this order: waitTime, frame count and frames, event count and events,
	/// projectile count and vectors. Returns null for any other version or for a count that is
	/// negative or larger than the bytes left.
	/// </summary>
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
			// Frame blocks are built two ways. If the count is not a multiple of 60, it takes
			// ceil(count / 60) blocks, so 130 frames give 3 blocks with 10 frames in the last. If
			// it is a multiple, including 0, it takes count / 60 + 1 blocks and the last is empty,
			// so 120 frames give 3 blocks with 0 in the third.
			if (replaySession.frameCount % REPLAY_FULL_FRAMES_PACKET != 0.0)
			{
				int frameBlockCount = (int)Mathf.Ceil((float)replaySession.frameCount / REPLAY_FULL_FRAMES_PACKET);
				replaySession.frames = new List<ReplayFullFrame[]>();
				for (int i = 0; i < frameBlockCount; i++)
				{
					replaySession.frames.Add(new ReplayFullFrame[REPLAY_FULL_FRAMES_PACKET]);
					int framesInBlock = ((i != frameBlockCount - 1) ? REPLAY_FULL_FRAMES_PACKET : (replaySession.frameCount % REPLAY_FULL_FRAMES_PACKET));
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
				int frameBlockCount = replaySession.frameCount / REPLAY_FULL_FRAMES_PACKET + 1;
				replaySession.frames = new List<ReplayFullFrame[]>();
				for (int k = 0; k < frameBlockCount; k++)
				{
					replaySession.frames.Add(new ReplayFullFrame[REPLAY_FULL_FRAMES_PACKET]);
					int framesInBlock = ((k != frameBlockCount - 1) ? REPLAY_FULL_FRAMES_PACKET : (replaySession.frameCount % REPLAY_FULL_FRAMES_PACKET));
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
			// 250 events give 3 blocks, and the last reads 250 - 200 = 50; zero events give no
			// blocks.
			int eventBlockCount = (int)Mathf.Ceil((float)replaySession.eventCount / REPLAY_EVENT_PACKET);
			replaySession.events = new List<ReplayEventRecord[]>();
			for (int m = 0; m < eventBlockCount; m++)
			{
				replaySession.events.Add(new ReplayEventRecord[REPLAY_EVENT_PACKET]);
				int eventsInBlock = ((m != eventBlockCount - 1) ? REPLAY_EVENT_PACKET : (replaySession.eventCount - m * REPLAY_EVENT_PACKET));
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
			int projectileDataBlockCount = (int)Mathf.Ceil((float)replaySession.projectileDataCount / REPLAY_PROJECTILE_DATA_PACKET);
			replaySession.projectileData = new List<Vector3[]>();
			for (int block = 0; block < projectileDataBlockCount; block++)
			{
				replaySession.projectileData.Add(new Vector3[REPLAY_PROJECTILE_DATA_PACKET]);
				int projectileDataInBlock = ((block != projectileDataBlockCount - 1) ? REPLAY_PROJECTILE_DATA_PACKET : (replaySession.projectileDataCount - block * REPLAY_PROJECTILE_DATA_PACKET));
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

	/// <summary>
	/// Writes the static session in exactly the layout unpackReplay reads, with version 2 first.
	/// </summary>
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
				ReplayFullFrame replayFullFrame = replay.frames[i / REPLAY_FULL_FRAMES_PACKET][i % REPLAY_FULL_FRAMES_PACKET];
				writeVector3(binaryWriter, replayFullFrame.position);
				binaryWriter.Write(replayFullFrame.rotationX);
				binaryWriter.Write(replayFullFrame.rotationY);
				binaryWriter.Write(replayFullFrame.forwardVelocity);
			}
			binaryWriter.Write(replay.eventCount);
			for (int j = 0; j < replay.eventCount; j++)
			{
				ReplayEventRecord replayEventRecord = replay.events[j / REPLAY_EVENT_PACKET][j % REPLAY_EVENT_PACKET];
				binaryWriter.Write(replayEventRecord.type);
				binaryWriter.Write(replayEventRecord.data);
				binaryWriter.Write(replayEventRecord.timestamp);
			}
			binaryWriter.Write(replay.projectileDataCount);
			for (int k = 0; k < replay.projectileDataCount; k++)
			{
				writeVector3(binaryWriter, replay.projectileData[k / REPLAY_PROJECTILE_DATA_PACKET][k % REPLAY_PROJECTILE_DATA_PACKET]);
			}
			binaryWriter.Close();
			return memoryStream.GetBuffer();
		}
	}

	public static int safeId(GameObject gameObject)
	{
		// Returns -1 when the object has no LevelObjectId component.
		LevelObjectId levelObjectId = gameObject.GetComponent<LevelObjectId>();
		if (levelObjectId == null)
		{
			return -1;
		}
		return levelObjectId.id;
	}

	public static void reportEvent(ReplayEvent type, int data = 0)
	{
		// Events are stored only while recording, so calls made during playback add nothing.
		if (!playing && recording)
		{
			checked
			{
				int eventCount = replay.eventCount;
				// A new block is allocated when the index reaches past the existing ones: event
				// 100 maps to block 1, slot 0.
				int block = eventCount / REPLAY_EVENT_PACKET;
				ReplayEventRecord[] records;
				if (block < replay.events.Count)
				{
					records = replay.events[block];
				}
				else
				{
					records = new ReplayEventRecord[REPLAY_EVENT_PACKET];
					replay.events.Add(records);
				}
				int slot = eventCount % REPLAY_EVENT_PACKET;
				records[slot].type = (int)type;
				records[slot].data = data;
				records[slot].timestamp = Time.time - Game.restartTimestamp;
				replay.eventCount++;
			}
		}
	}

	/// <summary>
	/// Stores the vector and points the most recent event's data at its index, so that event can
	/// fetch it by index. It must follow the reportEvent for that event, needs at least one event,
	/// and checks only the recording flag.
	/// </summary>
	public static void attachProjectileDataToLastEvent(Vector3 data)
	{
		if (recording)
		{
			checked
			{
				int lastEvent = replay.eventCount - 1;
				replay.events[lastEvent / REPLAY_EVENT_PACKET][lastEvent % REPLAY_EVENT_PACKET].data = replay.projectileDataCount;
				int projectileDataCount = replay.projectileDataCount;
				int block = projectileDataCount / REPLAY_PROJECTILE_DATA_PACKET;
				Vector3[] points;
				if (block < replay.projectileData.Count)
				{
					points = replay.projectileData[block];
				}
				else
				{
					points = new Vector3[REPLAY_PROJECTILE_DATA_PACKET];
					replay.projectileData.Add(points);
				}
				int slot = projectileDataCount % REPLAY_PROJECTILE_DATA_PACKET;
				points[slot] = data;
				replay.projectileDataCount++;
			}
		}
	}

	/// <summary>
	/// Starts a fresh session whose counts begin at 0 and whose snapshot arrays come new from their
	/// initializers.
	/// </summary>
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

	/// <summary>
	/// Splits the frames into SNAPSHOT_SIZE segments of frameCount / 8 frames, and the last segment
	/// also takes the remainder. For 100 frames the length is 12, the ends are 12, 24 … 84, and
	/// then 99. With zero frames nothing is computed and recording stays as it was.
	/// </summary>
	public static void endRecording()
	{
		checked
		{
			if (recording && replay.frameCount != 0)
			{
				int segmentLength = replay.frameCount / SNAPSHOT_SIZE;
				for (int i = 1; i <= SNAPSHOT_SIZE; i++)
				{
					int segmentEnd = ((i != SNAPSHOT_SIZE) ? (i * segmentLength) : (replay.frameCount - 1));
					ReplayFullFrame replayFullFrame = replay.frames[segmentEnd / REPLAY_FULL_FRAMES_PACKET][segmentEnd % REPLAY_FULL_FRAMES_PACKET];
					replay.YOUTOHAVE[i - 1] = replayFullFrame.position;
					// Sums deltas from the segment's first frame up to its end frame. With fewer
					// than 8 frames, the length is 0 and only the last segment sums anything.
					for (int j = (i - 1) * segmentLength; j < segmentEnd; j++)
					{
						int block = j / REPLAY_FULL_FRAMES_PACKET;
						int slot = j % REPLAY_FULL_FRAMES_PACKET;
						int nextBlock = (j + 1) / REPLAY_FULL_FRAMES_PACKET;
						int nextSlot = (j + 1) % REPLAY_FULL_FRAMES_PACKET;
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

	/// <summary>
	/// Serializes the summary of the session passed in, which hides the static field. It writes
	/// four fixed header values, waitTime, the two accumulators, eight position and delta pairs,
	/// and the two timestamps.
	/// </summary>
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
		for (int i = 0; i < SNAPSHOT_SIZE; i = checked(i + 1))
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
			// Before appending, the delta from the last frame is split by sign per axis. A delta
			// of (2, -1, 0) adds 2 to MRHACKER.x and 1 to ICURSE.y, and its zero z goes to ICURSE.
			if (replay.frameCount > 0)
			{
				int lastFrame = replay.frameCount - 1;
				ReplayFullFrame replayFullFrame = replay.frames[lastFrame / REPLAY_FULL_FRAMES_PACKET][lastFrame % REPLAY_FULL_FRAMES_PACKET];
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
			int block = frameCount / REPLAY_FULL_FRAMES_PACKET;
			ReplayFullFrame[] blockFrames;
			if (block < replay.frames.Count)
			{
				blockFrames = replay.frames[block];
			}
			else
			{
				blockFrames = new ReplayFullFrame[REPLAY_FULL_FRAMES_PACKET];
				replay.frames.Add(blockFrames);
			}
			int slot = frameCount % REPLAY_FULL_FRAMES_PACKET;
			blockFrames[slot].position = position;
			blockFrames[slot].rotationX = rotationX;
			blockFrames[slot].rotationY = rotationY;
			blockFrames[slot].forwardVelocity = forwardVelocity;
			replay.frameCount++;
		}
	}

	/// <summary>
	/// Returns true when not playing. During playback it is true only while simulateStep dispatches
	/// events, so other code can tell recorded actions from live ones.
	/// </summary>
	public static bool eventHandlingAllowed()
	{
		if (!dispatchingEventsSignal || !playing)
		{
			return !playing;
		}
		return true;
	}

	/// <summary>
	/// Returns -1 outside playback; otherwise it returns the index set by the last FIRE1 or FIRE2
	/// event dispatched.
	/// </summary>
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
			// id is not range-checked; it is expected to come from a recorded event's data.
			return replay.projectileData[id / REPLAY_PROJECTILE_DATA_PACKET][id % REPLAY_PROJECTILE_DATA_PACKET];
		}
	}

	public static void simulateStep(FPSInputController controller, float deltaTime)
	{
		checked
		{
			float previousTime = replayPlaybackTime;
			// A drop in the clock means it wrapped past the end, and previousTime becomes 0.
			replayPlaybackTime = Mathf.Repeat(replayPlaybackTime + deltaTime, replay.frameCount * Time.fixedDeltaTime);
			if (replayPlaybackTime - previousTime < 0f)
			{
				previousTime = 0f;
			}
			// A zero previous time restarts the level and resets the event cursor and grounded
			// state. This also happens on the first step after playFromStart, which is the only
			// place the event cursor is reset.
			if (previousTime == 0f)
			{
				Game.restartLevel(0f - replay.waitTime);
				replayPlaybackEvent = 0;
				replayPlaybackGrounded = false;
			}
			// With fixedDeltaTime 0.02 and a clock of 0.05, step is 2 and t is 0.5. nextFrame is
			// clamped, so the final frame interpolates with itself.
			int step = (int)(replayPlaybackTime / Time.fixedDeltaTime);
			int frame = step % replay.frameCount;
			ReplayFullFrame[] frameBlock = replay.frames[frame / REPLAY_FULL_FRAMES_PACKET];
			int frameSlot = frame % REPLAY_FULL_FRAMES_PACKET;
			float t = (replayPlaybackTime - step * Time.fixedDeltaTime) / Time.fixedDeltaTime;
			int nextFrame = Mathf.Min(frame + 1, replay.frameCount - 1);
			ReplayFullFrame[] nextFrameBlock = replay.frames[nextFrame / REPLAY_FULL_FRAMES_PACKET];
			int nextFrameSlot = nextFrame % REPLAY_FULL_FRAMES_PACKET;
			ReplayFullFrame replayFullFrame = frameBlock[frameSlot];
			ReplayFullFrame nextFullFrame = nextFrameBlock[nextFrameSlot];
			controller.transform.position = Vector3.Lerp(replayFullFrame.position, nextFullFrame.position, t);
			// rotationX is yaw on the body and rotationY is pitch on the camera root. LerpAngle
			// keeps the stored pitch from blending the long way around.
			controller.transform.rotation = Quaternion.Slerp(Quaternion.Euler(0f, replayFullFrame.rotationX, 0f), Quaternion.Euler(0f, nextFullFrame.rotationX, 0f), t);
			controller.cameraRoot.transform.localRotation = Quaternion.Slerp(Quaternion.Euler(0f - replayFullFrame.rotationY, 0f, 0f), Quaternion.Euler(0f - nextFullFrame.rotationY, 0f, 0f), t);
			controller.rotationY = Mathf.LerpAngle(replayFullFrame.rotationY, nextFullFrame.rotationY, t);
			// Hand movement advances only between the recorded ON_LAND and UNGROUND events.
			if (replayPlaybackGrounded)
			{
				controller.handMovementCounter += replayFullFrame.forwardVelocity * deltaTime;
				controller.animateHandPosition();
			}
			dispatchingEventsSignal = true;
			while (replayPlaybackEvent < replay.eventCount)
			{
				ReplayEventRecord replayEventRecord = replay.events[replayPlaybackEvent / REPLAY_EVENT_PACKET][replayPlaybackEvent % REPLAY_EVENT_PACKET];
				// Dispatches events in order while their time, shifted by waitTime, lies in
				// (previousTime, replayPlaybackTime], and stops at the first one outside that
				// window. This relies on events being stored in time order. An event whose shifted
				// time is 0 or less is never dispatched.
				if (!(replayEventRecord.timestamp - replay.waitTime > previousTime) || !(replayEventRecord.timestamp - replay.waitTime <= replayPlaybackTime))
				{
					break;
				}
				switch (replayEventRecord.type)
				{
				case (int)ReplayEvent.FIRE1:
					// Set before firing so that the new projectile can read its recorded vector
					// through projectileDataReadyForUseId.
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
				// An unknown type falls through the switch, but the cursor still advances past it.
				replayPlaybackEvent++;
			}
			dispatchingEventsSignal = false;
		}
	}

	public static void playFromStart()
	{
		// Needs a session in replay. Level restart happens here and again on the first
		// simulateStep.
		replayPlaybackGrounded = false;
		playing = true;
		replayPlaybackTime = 0f;
		Game.restartLevel(0f - replay.waitTime);
	}

	public static void stopPlayback()
	{
		// The playback clock and event cursor keep their values; playFromStart resets the clock.
		playing = false;
		replayPlaybackGrounded = false;
	}
}
