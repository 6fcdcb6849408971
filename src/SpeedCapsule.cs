using UnityEngine;

/// <summary>
/// A speed boost to pick up by touch or with a fireball (GameManager.speedUpPlayer gives the
/// boost). It vanishes once taken and is back on the next restart.
/// </summary>
public class SpeedCapsule : MonoBehaviour {
    public void pickup() {
        AudioManager.play2DSound(AudioManager.sounds2D.powerup);
        ShadowWorld.setObjectVisible(gameObject, false);
    }

    void RestartLevelCallback() {
        ShadowWorld.setObjectVisible(gameObject, true);
    }
}
