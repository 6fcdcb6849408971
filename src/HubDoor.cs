/*
 * Holds a level index for a door, which defaults to -1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Rewired;

public class HubDoor : MonoBehaviour {
	public int levelIndex = -1;
}
