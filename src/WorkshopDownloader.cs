using UnityEngine;

/// <summary>
/// Kept alive across scenes only to run the workshop's download coroutines.
/// </summary>
public class WorkshopDownloader : MonoBehaviour {
}
