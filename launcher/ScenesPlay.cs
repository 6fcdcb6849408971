// The builders of the play scenes (Game, Speedrun, EndlessMode, LevelSelector) and of the prefabs
// they load: the character, its view, the levels and their environments.
using UnityEngine;

public static partial class Scenes {
    // Environment names: LevelMetadata.environments ("Hell0".."Hell7").
    const int ENVIRONMENT_COUNT = 8;
    // The levels the game loads: 0..197 (198 and 199 are built by code).
    const int LEVEL_COUNT = 198;
    const int HUB_LEVEL = 118;

    static void registerPlay() {
        EngineHost.RegisterScene("LevelSelector", () => {
            // LevelSelector's field initializers read Accounts.current, which the scene before
            // (the main menu) has picked; when the hub is the first scene, Game's init picks it.
            if (Accounts.current == null) Game.commonInit();
            var go = new GameObject("LevelSelector");
            // Game first: its OnEnable init (account, settings, audio) runs before LevelSelector's.
            go.AddComponent<Game>().autoLoadLevel = false;
            var selector = go.AddComponent<LevelSelector>();
            var camera = new GameObject("SelectorCamera");
            camera.transform.position = new Vector3(0f, 2f, 0f);
            camera.AddComponent<Camera>();
            camera.AddComponent<Smaa.SMAA>();
            camera.AddComponent<SSAOPro>();
            selector.selectorCamera = camera;
            selector.font = Resources.Load<Font>("Fonts/Main");
        });
        foreach (var scene in new[] { "Game", "Speedrun", "EndlessMode" }) {
            EngineHost.RegisterScene(scene, () => new GameObject("Game").AddComponent<Game>());
        }

        EngineHost.RegisterPrefab("Character/Character", character);
        EngineHost.RegisterPrefab("Character/CharacterView", characterView);
        for (var i = 0; i < LEVEL_COUNT; i++) {
            var index = i;
            EngineHost.RegisterPrefab("Levels/Level_" + index, () => level(index));
        }
        for (var i = 0; i < ENVIRONMENT_COUNT; i++) {
            var name = "Hell" + i;
            EngineHost.RegisterPrefab("Environment/" + name, () => environment(name));
            EngineHost.RegisterPrefab("Environment/Character" + name, () => particles("Character" + name));
        }
        foreach (var suffix in new[] { "Hell", "Witch", "Final" }) {
            EngineHost.RegisterPrefab("Environment/LevelSelectParticles" + suffix, () => particles("LevelSelectParticles" + suffix));
        }
        EngineHost.RegisterPrefab("Environment/LevelSelectorDLC1", () => particles("LevelSelectorDLC1"));
        EngineHost.RegisterPrefab("Props/Crusher", crusher);
        EngineHost.RegisterPrefab("Props/SpawningPlatformPowerupPrefab", spawningPlatform);
        EngineHost.RegisterPrefab("Props/SplitLocationMarker", () => box("SplitLocationMarker", Vector3.one, true));
    }

    static GameObject child(GameObject parent, string name, Vector3 localPosition) {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = localPosition;
        return go;
    }

    static BoxCollider box(GameObject go, Vector3 center, Vector3 size, bool trigger) {
        var collider = go.AddComponent<BoxCollider>();
        collider.center = center;
        collider.size = size;
        collider.isTrigger = trigger;
        return collider;
    }

    /// <summary>
    /// An environment: the scenery around the levels, with the lava below that kills a player who
    /// falls (endless mode moves it along under the player).
    /// </summary>
    static GameObject environment(string name) {
        var go = new GameObject(name);
        var lava = child(go, "Lava", new Vector3(0f, -10f, 0f));
        box(lava, Vector3.zero, new Vector3(400f, 2f, 400f), true);
        lava.AddComponent<CollisionRule>().canKill = true;
        return go;
    }

    /// <summary>A particle effect (art: nothing is drawn).</summary>
    static GameObject particles(string name) {
        var go = new GameObject(name);
        go.AddComponent<ParticleSystem>();
        return go;
    }

    /// <summary>A particle effect that removes itself once it has stopped emitting.</summary>
    static GameObject oneShotParticles(string name) {
        var go = particles(name);
        go.AddComponent<RemoveIfEmittingDone>();
        return go;
    }

    /// <summary>
    /// The player: controller, motor, input, game manager and its collision rule (all flags off),
    /// with the camera root at eye height and the shot prefabs.
    /// </summary>
    static GameObject character() {
        var go = new GameObject("Character");
        go.layer = LayerMask.NameToLayer("CharacterCollision");
        var controller = go.AddComponent<CharacterController>();
        controller.height = 2f;
        controller.radius = 0.5f;
        go.AddComponent<CharacterMotor>();
        var fps = go.AddComponent<FPSInputController>();
        go.AddComponent<GameManager>();
        go.AddComponent<CollisionRule>();

        fps.cameraRoot = child(go, "CameraRoot", new Vector3(0f, 0.8f, 0f));
        fps.projectile = projectile("Projectile", r => { });
        fps.projectileRocket = projectile("ProjectileRocket", r => r.isRocket = true);
        fps.projectileTeleport = projectile("ProjectileTeleport", r => r.isTeleport = true);
        fps.projectilePlatform = projectile("ProjectilePlatform", r => r.isProjectilePlatform = true);
        fps.landParticles = oneShotParticles("LandParticles");
        fps.landParticlesSmall = oneShotParticles("LandParticlesSmall");
        fps.stickingFallCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
        return go;
    }

    /// <summary>
    /// A shot: Projectile, its CollisionRule, a small trigger sphere and a kinematic Rigidbody (so
    /// trigger messages fire), on the Projectile layer.
    /// </summary>
    static GameObject projectile(string name, System.Action<CollisionRule> kind) {
        var go = new GameObject(name);
        go.layer = LayerMask.NameToLayer("Projectile");
        go.AddComponent<Projectile>();
        kind(go.AddComponent<CollisionRule>());
        var sphere = go.AddComponent<SphereCollider>();
        sphere.radius = 0.15f;
        sphere.isTrigger = true;
        go.AddComponent<Rigidbody>().isKinematic = true;
        return go;
    }

    /// <summary>
    /// The first-person view: two hands (each with the gesture clips), the player camera with its
    /// image effects, the weapon camera with the overlays, the trails and the shot markers.
    /// </summary>
    static GameObject characterView() {
        var go = new GameObject("CharacterView");
        var view = go.AddComponent<CharacterView>();
        view.hands = new[] { hand(go, "HandIdle", true), hand(go, "HandAlternate", false) };

        view.playerCamera = child(go, "PlayerCamera", Vector3.zero);
        view.playerCamera.tag = "MainCamera";
        view.playerCamera.AddComponent<Camera>().fieldOfView = 90f;
        view.playerCamera.AddComponent<SSAOPro>();
        view.playerCamera.AddComponent<Smaa.SMAA>();
        view.motionBlur = view.playerCamera.AddComponent<CharacterView.MotionBlur>();
        view.gaussianBlur = view.playerCamera.AddComponent<CharacterView.GaussianBlur>();

        view.weaponCamera = child(view.playerCamera, "WeaponCamera", Vector3.zero);
        view.weaponCamera.AddComponent<GhostOverlayEffect>();
        view.weaponCamera.AddComponent<ShadowWorldOverlayEffect>();

        view.roarTrail = child(go, "RoarTrail", Vector3.zero);
        view.roarTrail.AddComponent<ParticleSystem>();
        view.roarTrail.SetActive(false);
        view.trail = child(go, "Trail", Vector3.zero);
        view.trail.AddComponent<ProjectileTrail>();
        view.trail.SetActive(false);
        view.trailHit = child(go, "TrailHit", Vector3.zero);
        view.trailHit.SetActive(false);
        view.middleShootLine = child(view.playerCamera, "MiddleShootLine", new Vector3(0f, -0.2f, 0.5f));
        view.attractorShootLine = child(view.playerCamera, "AttractorShootLine", new Vector3(0.3f, -0.3f, 0.5f));
        return go;
    }

    static GameObject hand(GameObject view, string name, bool active) {
        var hand = child(view, name, new Vector3(0.3f, -0.3f, 0.5f));
        var animation = child(hand, "Model", Vector3.zero).AddComponent<Animation>();
        animation.AddClip(animationClip("Idle", 2f, WrapMode.Loop), "Idle");
        animation.AddClip(animationClip("GravityFly", 1f, WrapMode.Loop), "GravityFly");
        animation.AddClip(animationClip("Metal", 1.5f, WrapMode.Once), "Metal");
        animation.AddClip(animationClip("Fuck", 1.5f, WrapMode.Once), "Fuck");
        animation.AddClip(animationClip("Attack", 0.3f, WrapMode.Once), "Attack");
        animation.clip = animationClip("Idle", 2f, WrapMode.Loop);
        hand.SetActive(active);
        return hand;
    }

    static AnimationClip animationClip(string name, float length, WrapMode wrapMode) {
        var clip = new AnimationClip();
        clip.name = name;
        clip.length = length;
        clip.wrapMode = wrapMode;
        return clip;
    }

    /// <summary>
    /// A level: a floor to run on (80 long, the spawn 5 in from its start), an exit gate 30 ahead
    /// of the spawn, which the spawn faces, and the level's beer (or bacon) 4 to the right of the
    /// straight line, halfway. The hub (118) holds the level selector's gates,
    /// elevator and beer instead.
    /// </summary>
    static GameObject level(int index) {
        var go = new GameObject("Level_" + index);
        box(child(go, "Floor", Vector3.zero), new Vector3(0f, -0.5f, 35f), new Vector3(20f, 1f, 80f), false);
        if (index == HUB_LEVEL) {
            hub(go);
            return go;
        }
        var exit = child(go, "Exit", new Vector3(0f, 3f, 30f));
        box(exit, Vector3.zero, new Vector3(10f, 6f, 2f), true);
        exit.AddComponent<CollisionRule>().isExit = true;
        var taunt = child(go, "Taunt", new Vector3(4f, 1f, 15f));
        box(taunt, Vector3.zero, new Vector3(1f, 2f, 1f), true);
        taunt.AddComponent<Taunt>().type = Taunt.isBacon(index) ? 1 : 0;
        taunt.AddComponent<CollisionRule>().collectible = CollectibleType.TAUNT;
        return go;
    }

    /// <summary>
    /// The hub: one gate per level slot (0..10) on a ring around the selector camera, as
    /// LevelSelector turns to them (slot * 30 - 150 degrees), the elevator in slot 11 and the
    /// hidden beer.
    /// </summary>
    static void hub(GameObject go) {
        for (var slot = 0; slot < LevelSelector.SLOT_ELEVATOR; slot++) {
            var gate = child(go, "Gate" + slot, ringPosition(slot));
            gate.tag = "Gate";
            gate.AddComponent<Gate>();
        }
        child(go, "elevator", ringPosition(LevelSelector.SLOT_ELEVATOR));
        var taunt = child(go, "taunt", new Vector3(0f, 2f, -12f));
        box(taunt, Vector3.zero, new Vector3(1f, 1f, 1f), true);
    }

    static Vector3 ringPosition(int slot) {
        var angle = (slot * 30f - 150f) * Mathf.Deg2Rad;
        return new Vector3(Mathf.Sin(angle) * 15f, 2f, Mathf.Cos(angle) * 15f);
    }

    /// <summary>
    /// Endless mode's crusher: a killing block with three spinning barrels, behind the spawn
    /// platform at (16, 14, -2).
    /// </summary>
    static GameObject crusher() {
        var go = new GameObject("Crusher");
        go.transform.position = new Vector3(16f, 14f, -30f);
        go.AddComponent<Crusher>();
        box(go, Vector3.zero, new Vector3(30f, 30f, 4f), true);
        go.AddComponent<CollisionRule>().canKill = true;
        child(go, "BarrelSpikesRotDown", new Vector3(0f, -8f, 0f));
        child(go, "BarrelSpikesRotMid", Vector3.zero);
        child(go, "BarrelSpikesRotTop", new Vector3(0f, 8f, 0f));
        return go;
    }

    /// <summary>The platform the platform power spawns: solid, breakable.</summary>
    static GameObject spawningPlatform() {
        var go = new GameObject("SpawningPlatformPowerupPrefab");
        box(go, Vector3.zero, new Vector3(3f, 0.5f, 3f), false);
        go.AddComponent<SpawnedPlatform>();
        go.AddComponent<CollisionRule>().isSpawnedPlatform = true;
        return go;
    }
}
