using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using Rewired;
using Midi;
using EditingTools;

/// <summary>
/// Gate recording the level it leads to.
/// </summary>
public class HellikuGate : MonoBehaviour {
	public int targetLevel;
}
