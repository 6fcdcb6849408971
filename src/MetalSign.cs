using UnityEngine;

/// <summary>
/// Marks an object that answers with the metal sign: when a DartGun carrying it is switched on,
/// the player's hand throws the horns.
/// </summary>
public class MetalSign : MonoBehaviour {
    /// <summary>
    /// Plays the hand's "Metal" clip and goes back to "Idle", as the gesture button does.
    /// </summary>
    static public void playHandAnimation() {
        var handAnimation = CharacterView.instance.handAnimations[CharacterView.selectedHand];
        handAnimation.Stop();
        handAnimation.Play("Metal", PlayMode.StopAll);
        handAnimation.PlayQueued("Idle");
    }
}
