using UnityEngine;

/// <summary>
/// The wider zone around a mine. The player touching it arms the mine with a delay, and a
/// projectile touching it sets the mine off at once.
/// </summary>
public class MineShell : MonoBehaviour {
    /// <summary>
    /// The object that carries the Mine.
    /// </summary>
    public GameObject mine;
}
