using UnityEngine;

/// <summary>
/// A power to pick up, by touch or with a fireball. It vanishes once taken (or when a dart hits
/// it) and is back on the next restart.
/// </summary>
public class Powerup : MonoBehaviour {
    public PowerupType power = PowerupType.NONE;

    /// <summary>
    /// Hidden and not solid, in both worlds, until the next restart.
    /// </summary>
    public bool dissapeared = false;

    /// <summary>
    /// FPSInputController.pickupPowerup has already given the power to the player, whether the
    /// player or the player's fireball took it; this shows it on the hand and removes the pickup.
    /// </summary>
    public void pickup(bool byProjectile) {
        CharacterView.instance.changePlate(power, -1, -1);
        AudioManager.play2DSound(AudioManager.sounds2D.powerup);
        makeDissapear();
    }

    public void makeDissapear() {
        dissapeared = true;
        ShadowWorld.setObjectVisible(gameObject, false);
    }

    void RestartLevelCallback() {
        dissapeared = false;
        ShadowWorld.setObjectVisible(gameObject, true);
    }
}
