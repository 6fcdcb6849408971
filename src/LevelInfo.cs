/*
 * MonoBehaviour carrying a level index, which stays -1 until it is set.
 */
using UnityEngine;

public class LevelInfo : MonoBehaviour
{
	public int levelIndex = -1;
}
