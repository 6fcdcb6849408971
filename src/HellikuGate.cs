/*
 * Stores a target level number set in the inspector, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Rewired;

public class HellikuGate : MonoBehaviour {
	public int targetLevel;
}
