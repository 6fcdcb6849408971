using UnityEngine;

/// <summary>
/// The first-person view: a root object of its own (Character/CharacterView) that
/// FPSInputController creates and moves onto the player's camera root every LateUpdate. It holds
/// the cameras, the hand models with their animations, the shot markers, trails and the screen
/// effects, and keeps the state the hand shows: its effect and the power plate with its charges.
/// </summary>
public class CharacterView : MonoBehaviour {
    /// <summary>
    /// Motion blur image effect of the player camera (drunkenness).
    /// </summary>
    public class MotionBlur : MonoBehaviour {
        public float blurAmount = 0f;
    }

    /// <summary>
    /// Gaussian blur image effect of the player camera (drunkenness).
    /// </summary>
    public class GaussianBlur : MonoBehaviour {
        public float Amount = 0f;
    }

    static public CharacterView instance;
    static public int selectedHand = 0;
    // The local axis each hand tilts about (when equipped, near edges, in the air), per hand.
    static public Vector3[] angleChangeMasks = {
        new Vector3(1f, 0f, 0f),
        new Vector3(0f, 0f, 1f)
    };

    public GameObject[] hands;
    public Animation[] handAnimations;
    public Vector3[] handOriginalPositions;
    public Quaternion[] originalHandRotations;

    public GameObject playerCamera;
    public GameObject weaponCamera;
    public GameObject roarTrail;
    // The aim preview: a ProjectileTrail drawing path, and the marker where it hits.
    public GameObject trail;
    public GameObject trailHit;
    // The shot starts between these two points, nearer the attractor when a wall is close.
    public GameObject middleShootLine;
    public GameObject attractorShootLine;
    public Path path;

    public MotionBlur motionBlur;
    public GaussianBlur gaussianBlur;
    // Blur over the 2.5 s after a beer; the second curve for a beer drunk while still blurred.
    public AnimationCurve gaussianBlurCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.2f, 1f), new Keyframe(1f, 0f));
    public AnimationCurve gaussianBlurCurve2 = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 0f));
    public float radialBlurStrengthRoar = 0f;
    public float radialBlurStrengthTeleport = 0f;
    public float radialBlurStrengthWobble = 0f;

    // Teleport charges left in the air.
    public int chargesActive = 3;
    public HandEffect handEffect = HandEffect.OFF;
    public PowerupType plate = PowerupType.NONE;
    public int plateCharges = 3;
    public int plateRoarCharges = 0;

    void Awake() {
        instance = this;
        handAnimations = new Animation[hands.Length];
        handOriginalPositions = new Vector3[hands.Length];
        originalHandRotations = new Quaternion[hands.Length];
        for (int i = 0; i < hands.Length; ++i) {
            handAnimations[i] = hands[i].GetComponentInChildren<Animation>(true);
            handOriginalPositions[i] = hands[i].transform.localPosition;
            originalHandRotations[i] = hands[i].transform.localRotation;
        }
        path = new Path();
        trail.GetComponent<ProjectileTrail>().path = path;
    }

    public void applyFov(float fov) {
        playerCamera.GetComponent<Camera>().fieldOfView = fov;
    }

    public void applyHandEffect(HandEffect effect) {
        handEffect = effect;
    }

    /// <summary>
    /// Shows power on the hand's plate, with charges charges left (-1: the teleport charges still
    /// active) and roar roar charges used (-1: unchanged).
    /// </summary>
    public void changePlate(PowerupType power, int charges = -1, int roar = -1) {
        plate = power;
        plateCharges = charges == -1 ? chargesActive : charges;
        if (roar != -1) {
            plateRoarCharges = roar;
        }
    }

    public HandSkin getCurrentHand() {
        return (HandSkin)selectedHand;
    }
}
