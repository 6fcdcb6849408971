using UnityEngine;

/// <summary>
/// The player's first-person motor. FPSInputController sets the inputs every Update (move
/// direction, jump button and its press and release times) and runs performFixedUpdate once per
/// fixed step while playing; a disabled motor does not move. Each step steers the horizontal
/// velocity toward the input, jumps, applies Physics.gravity (either way up) up to maxFallSpeed,
/// adds the roar push and explosions, rides moving ground, and moves through
/// CharacterController.Move. It tells its object OnJump(), OnLand(object[]{ground GameObject, fall
/// speed}) and OnSquish() by SendMessage.
/// </summary>
[RequireComponent(typeof(CharacterController))]
public class CharacterMotor : MonoBehaviour {
    /// <summary>
    /// Movement limits and state. A struct, so each character has its own copy.
    /// </summary>
    public struct Movement {
        public float maxSpeed;
        public float maxGroundAcceleration;
        public float maxAirAcceleration;
        public float maxFallSpeed;
        public float jumpHeight;
        public Vector3 velocity;
        // A launch (bounce pad) waiting for the next step, which takes it as the velocity.
        public Vector3 frameVelocity;
        // The ground stood on last, kept while in the air.
        public GameObject lastHitGround;
    }

    // A jump pressed this long before landing still happens on landing.
    const float JUMP_BUFFER_TIME = 0.15f;
    // Releasing jump while rising keeps this share of the upward speed.
    const float JUMP_RELEASE_DAMPING = 0.5f;
    // Grounded steps also push this far down, to follow the ground down steps and slopes.
    const float STICK_TO_GROUND = 0.1f;
    const float EDGE_SEARCH_DISTANCE = 0.6f;
    const float EDGE_SEARCH_STEP = 0.1f;
    const float EDGE_PROBE_DEPTH = 0.3f;

    static Vector3[] edgeDirections = {
        new Vector3(1f, 0f, 0f),
        new Vector3(-1f, 0f, 0f),
        new Vector3(0f, 0f, 1f),
        new Vector3(0f, 0f, -1f),
        new Vector3(1f, 0f, 1f).normalized,
        new Vector3(-1f, 0f, 1f).normalized,
        new Vector3(1f, 0f, -1f).normalized,
        new Vector3(-1f, 0f, -1f).normalized
    };

    public Movement movement = new Movement {
        maxSpeed = 10f,
        maxGroundAcceleration = 100f,
        maxAirAcceleration = 40f,
        maxFallSpeed = 20f,
        jumpHeight = 2f
    };

    public Vector3 inputMoveDirection = Vector3.zero;
    public bool inputJump = false;
    public float inputJumpDownTimestamp = -1f;
    public float inputJumpUpTimestamp = -1f;
    public bool grounded = true;
    // Extra velocity of the roar dash, driven by FPSInputController.
    public Vector3 roarVector = Vector3.zero;
    // Velocity kicks (rocket blasts) collected until the next step.
    public Vector3 explosion = Vector3.zero;
    public float speedBoostRatio = 1f;
    public int teleportsUsedInAir = 0;
    // How far the capsule sits lower than a flat-bottomed cylinder would (resting on an edge).
    public float capsuleVerticalOffsetToCylinder = 0f;

    CharacterController controller;
    bool jumping = false;
    float jumpStartTime = -1f;
    // The ground being ridden: a point of the player in its space and where that point was.
    Transform platform;
    Vector3 platformLocalPoint;
    Vector3 platformGlobalPoint;
    // The ground touched during this step's moves.
    GameObject stepGround;
    Vector3 stepGroundPoint;

    void Awake() {
        controller = GetComponent<CharacterController>();
    }

    public void performFixedUpdate() {
        if (!enabled) {
            platform = null;
            return;
        }
        float deltaTime = Time.deltaTime;
        Vector3 gravity = Physics.gravity;
        bool gravityDown = gravity.y < 0f;
        Vector3 velocity = movement.velocity;

        if (movement.frameVelocity != Vector3.zero) {
            velocity = movement.frameVelocity;
            movement.frameVelocity = Vector3.zero;
            grounded = false;
            jumping = false;
        }
        velocity += explosion;
        explosion = Vector3.zero;
        // Anything pushing against gravity lifts off the ground.
        if (Vector3.Dot(velocity, gravity) < 0f) {
            grounded = false;
        }

        // Steering: on the ground always, in the air only with input (momentum is kept).
        Vector3 horizontal = new Vector3(velocity.x, 0f, velocity.z);
        Vector3 desired = new Vector3(inputMoveDirection.x, 0f, inputMoveDirection.z) * movement.maxSpeed * speedBoostRatio;
        if (grounded) {
            horizontal = Vector3.MoveTowards(horizontal, desired, movement.maxGroundAcceleration * deltaTime);
        } else if (desired != Vector3.zero) {
            horizontal = Vector3.MoveTowards(horizontal, desired, movement.maxAirAcceleration * deltaTime);
        }
        velocity.x = horizontal.x;
        velocity.z = horizontal.z;

        // A jump needs a press since the last jump, at most JUMP_BUFFER_TIME old.
        if (grounded && gravityDown && inputJumpDownTimestamp > jumpStartTime && Time.time - inputJumpDownTimestamp <= JUMP_BUFFER_TIME) {
            velocity.y = Mathf.Sqrt(2f * -gravity.y * movement.jumpHeight);
            grounded = false;
            jumping = true;
            jumpStartTime = Time.time;
            SendMessage("OnJump", null, SendMessageOptions.DontRequireReceiver);
        }
        if (jumping && velocity.y > 0f && (!inputJump || inputJumpUpTimestamp > jumpStartTime)) {
            velocity.y *= JUMP_RELEASE_DAMPING;
            jumping = false;
        }

        velocity += gravity * deltaTime;
        if (gravityDown) {
            velocity.y = Mathf.Max(velocity.y, -movement.maxFallSpeed);
        } else {
            velocity.y = Mathf.Min(velocity.y, movement.maxFallSpeed);
        }

        stepGround = null;
        if (platform) {
            Vector3 carried = platform.TransformPoint(platformLocalPoint) - platformGlobalPoint;
            if (carried != Vector3.zero) {
                controller.Move(carried);
            }
        }

        Vector3 move = (velocity + roarVector) * deltaTime;
        if (grounded && gravityDown && move.y <= 0f) {
            move.y -= STICK_TO_GROUND;
        }
        float fallSpeed = velocity.y;
        Vector3 before = transform.position;
        CollisionFlags flags = controller.Move(move);
        Vector3 moved = transform.position - before;

        // Walls, floors and ceilings stop the velocity that ran into them.
        if ((flags & CollisionFlags.Sides) != 0) {
            if (Mathf.Abs(moved.x) < Mathf.Abs(move.x) - 0.0001f) {
                velocity.x = 0f;
            }
            if (Mathf.Abs(moved.z) < Mathf.Abs(move.z) - 0.0001f) {
                velocity.z = 0f;
            }
        }
        bool hitBelow = (flags & CollisionFlags.Below) != 0;
        if (hitBelow && velocity.y < 0f) {
            velocity.y = 0f;
        }
        if ((flags & CollisionFlags.Above) != 0 && velocity.y > 0f) {
            velocity.y = 0f;
        }
        movement.velocity = velocity;

        bool wasGrounded = grounded;
        grounded = hitBelow && gravityDown;
        capsuleVerticalOffsetToCylinder = 0f;
        platform = null;
        if (grounded) {
            jumping = false;
            if (stepGround) {
                movement.lastHitGround = stepGround;
                platform = stepGround.transform;
                platformGlobalPoint = transform.position;
                platformLocalPoint = platform.InverseTransformPoint(transform.position);
                float bottom = transform.position.y + controller.center.y - controller.height * 0.5f;
                capsuleVerticalOffsetToCylinder = Mathf.Max(0f, stepGroundPoint.y - bottom);
            }
            if (!wasGrounded) {
                SendMessage("OnLand", new object[] { stepGround, fallSpeed }, SendMessageOptions.DontRequireReceiver);
            }
        }

        if (isSquished()) {
            SendMessage("OnSquish", null, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnControllerColliderHit(ControllerColliderHit hit) {
        if (hit.normal.y > 0.5f) {
            stepGround = hit.gameObject;
            stepGroundPoint = hit.point;
        }
    }

    /// <summary>
    /// Replaces the velocity (a pending launch is dropped).
    /// </summary>
    public void SetVelocity(Vector3 velocity) {
        movement.velocity = velocity;
        movement.frameVelocity = Vector3.zero;
    }

    /// <summary>
    /// Launches the player: the next step takes velocity as the velocity, off the ground.
    /// </summary>
    public void SetVelocityFrame(Vector3 velocity) {
        movement.frameVelocity = velocity;
    }

    /// <summary>
    /// Turns the motion with the player (through a portal).
    /// </summary>
    public void RotateVelocity(Quaternion rotation) {
        movement.velocity = rotation * movement.velocity;
        movement.frameVelocity = rotation * movement.frameVelocity;
        platform = null;
    }

    /// <summary>
    /// Horizontal distance from the player's centre to the nearest edge of the ground, looking 0.6
    /// m around in eight directions (0 past an edge); float.MaxValue when there is none that near.
    /// </summary>
    public float calculateEdgeDistance() {
        Vector3 center = transform.position + controller.center;
        float depth = controller.height * 0.5f + controller.skinWidth + EDGE_PROBE_DEPTH;
        float nearest = float.MaxValue;
        foreach (Vector3 direction in edgeDirections) {
            for (float distance = 0f; distance <= EDGE_SEARCH_DISTANCE + 0.001f && distance < nearest; distance += EDGE_SEARCH_STEP) {
                if (!Physics.Raycast(center + direction * distance, Vector3.down, depth, ~0, QueryTriggerInteraction.Ignore)) {
                    nearest = distance;
                    break;
                }
            }
        }
        return nearest;
    }

    /// <summary>
    /// Forgets the motion and inputs of the attempt (level restart).
    /// </summary>
    public void cleanup() {
        movement.velocity = Vector3.zero;
        movement.frameVelocity = Vector3.zero;
        movement.lastHitGround = null;
        inputMoveDirection = Vector3.zero;
        inputJump = false;
        inputJumpDownTimestamp = -1f;
        inputJumpUpTimestamp = -1f;
        roarVector = Vector3.zero;
        explosion = Vector3.zero;
        speedBoostRatio = 1f;
        capsuleVerticalOffsetToCylinder = 0f;
        grounded = true;
        jumping = false;
        jumpStartTime = -1f;
        platform = null;
    }

    /// <summary>
    /// Squished: something solid reaches well into the capsule (a quarter of its radius past the
    /// centres of its end spheres).
    /// </summary>
    bool isSquished() {
        Vector3 center = transform.position + controller.center;
        Vector3 reach = Vector3.up * (controller.height * 0.5f - controller.radius);
        float coreRadius = controller.radius * 0.5f;
        return overlapsSolid(center + reach, coreRadius) || overlapsSolid(center - reach, coreRadius);
    }

    bool overlapsSolid(Vector3 point, float radius) {
        foreach (Collider other in Physics.OverlapSphere(point, radius, ~0, QueryTriggerInteraction.Ignore)) {
            if (!other.transform.IsChildOf(transform)) {
                return true;
            }
        }
        return false;
    }
}
