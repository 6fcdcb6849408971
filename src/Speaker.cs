using UnityEngine;

/// <summary>
/// The bounce speaker. JumpPlateBlink sets blinkValue (0 to 1 and back) while the pad flashes after
/// a bounce, and the speaker glows with it.
/// </summary>
public class Speaker : MonoBehaviour {
    public float blinkValue = 0f;

    Renderer speakerRenderer;

    void Awake() {
        speakerRenderer = GetComponent<Renderer>();
    }

    void Update() {
        speakerRenderer.material.SetColor("_EmissionColor", Color.white * blinkValue);
    }
}
