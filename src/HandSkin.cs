/// <summary>
/// The hand models of the view, in the order of CharacterView.hands (CharacterView.selectedHand
/// indexes both). IDLE_HAND is the default hand, the only one with every gesture.
/// </summary>
public enum HandSkin {
    IDLE_HAND
}
