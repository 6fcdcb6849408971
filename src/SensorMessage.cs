using UnityEngine;

/// <summary>
/// Zone that shows a message while the player is inside it: GameManager copies messageId into
/// Hud.sensorMessage on entry and clears it on exit.
/// </summary>
public class SensorMessage : MonoBehaviour {
    public int messageId = 0;
}
