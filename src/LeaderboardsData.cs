/*
 * Serializable records the leaderboard code fills: each collection holds three boards indexed by
 * the backend's type constants, each board up to 15 scores.
 */
using System;
using UnityEngine;

[Serializable]
public class Score
{
	public ulong id;

	public string name = "";

	public int time = -1;

	public int place = -1;

	/// <summary>
	/// Both handles start invalid; replay code treats replaySessionUGC equal to replayUGC as the
	/// loaded session matching.
	/// </summary>
	public ulong replayUGC = 18446744073709551615uL;

	public ulong replaySessionUGC = 18446744073709551615uL;

    public const ulong invalidReplayUGC = 0xFFFFFFFFFFFFFFFF;

    public Replay.ReplaySession replaySession;

    public bool hardcore = false;
}

[Serializable]
public class Leaderboard
{
	public const int MAX_SCORES = 15;

	public int count;

	public Score[] scores = new Score[MAX_SCORES];

	public int bestPlacementSoFar = -1;

	public int bestPlacementSoFarLast = -1;

	public float requestTimestamp = -1f;

	public float responseTimestamp = -1f;
}

[Serializable]
public class LeaderboardCollection
{
	public Leaderboard[] leaderboards = new Leaderboard[3]
	{
		new Leaderboard(),
		new Leaderboard(),
		new Leaderboard()
	};
}
