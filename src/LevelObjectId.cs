using UnityEngine;

/// <summary>
/// Stable number of a level object. Game.levelObjects maps it back to the object, and a replay
/// stores it to name the object an event happened to.
/// </summary>
public class LevelObjectId : MonoBehaviour {
    public int id = 0;
}
