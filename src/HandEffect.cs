/// <summary>
/// The effect shown on the hand for the power held: ON while the power is in use (gravity flipped,
/// a teleport or platform shot in flight, a split open), OFF while it is only held. OFF alone means
/// no power.
/// </summary>
public enum HandEffect {
    OFF,
    GRAVITY_ON,
    GRAVITY_OFF,
    TELEPORT_ON,
    TELEPORT_OFF,
    SPLIT_ON,
    SPLIT_OFF,
    SPAWN_ON,
    SPAWN_OFF,
    SHADOW_ON,
    GRAVGUN_ON,
    ROAR_ON
}
