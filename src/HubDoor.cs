using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using Rewired;
using Midi;
using EditingTools;

/// <summary>
/// Holds the level this door leads to; -1 means no level is assigned.
/// </summary>
public class HubDoor : MonoBehaviour {
	public int levelIndex = -1;
}
