/*
 * Moves a spiked roller along z after the character while isPlayerRunning is set, going faster the
 * farther behind it is and the farther the character has travelled. Its three barrels spin every
 * frame either way.
 */
using UnityEngine;

public class Crusher : MonoBehaviour
{
    float crusherRotationSpeed = 500f;

    public static bool isPlayerRunning=false;
    /// <summary>
    /// Static, so with several Crusher instances each one overwrites it in Update; its value comes
    /// from whichever instance ran last that frame.
    /// </summary>
    public static float distanceFromCharacter;
    Transform upperBarrel;
    Transform midBarrel;
    Transform lowerBarrel;
    Collider crusherCollider;
    Transform character;

    void Awake () {
        upperBarrel = transform.Find("BarrelSpikesRotDown");
        midBarrel = transform.Find("BarrelSpikesRotMid");
        lowerBarrel = transform.Find("BarrelSpikesRotTop");
        crusherCollider = GetComponent<Collider>();
    }

    void Start () {
        character = CharacterView.instance.transform;
    }

    void Update () {
        distanceFromCharacter = Vector3.Distance(crusherCollider.ClosestPointOnBounds(character.position), character.position);

        // The base speed rises linearly from 4 at z 0 to 8 at a z magnitude of 1000. Mathf.Lerp
        // clamps t, so the speed stays 8 beyond that; for example, z -250 gives 5.
        float speedFromDistance = Mathf.Lerp(4f, 8f, Mathf.Abs(character.position.z)/1000f);

        if (isPlayerRunning) {
            // Adds half the gap to the base speed. A crusher 20 units away with base speed 5
            // advances 15 units per second.
            Vector3 advance = new Vector3(0f, 0f, Time.deltaTime * (speedFromDistance + distanceFromCharacter/2f));

            // A gap over 7000 snaps the crusher to 200 units behind the character before this
            // frame's advance is applied.
            if (distanceFromCharacter > 7000f) {
                Vector3 newPosition = transform.position;
                newPosition.z = character.position.z - 200f;
                transform.position = newPosition;
            }

            transform.localPosition += advance;
        }

        upperBarrel.Rotate(Vector3.up, Time.deltaTime * crusherRotationSpeed);
        // The middle barrel spins against the other two.
        midBarrel.Rotate(Vector3.up * -1, Time.deltaTime * crusherRotationSpeed);
        lowerBarrel.Rotate(Vector3.up, Time.deltaTime * crusherRotationSpeed);
    }

}
