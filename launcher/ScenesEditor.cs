// The builders of the level editor scene and of the editor's and levels' props.
// LevelEditor/Props/ED_<name>: the editor-side stand-ins (a box with its collider, picked by
// raycast on the LevelEditorObject layer). Props/<name>: the objects the levels hold (what
// Game.loadLevelFromEditor instantiates for ED_<name>, the editor's plain props, the endless
// mode's saw and speed capsule), with the components and fields their code reads.
using UnityEngine;

public static partial class Scenes {
    // The editor's object groups (LevelEditor.edObjectNames, all of them with the DLC ones).
    static readonly string[][] editorObjectNames = {
        new[] { "ED_Character", "ED_Gate", "ED_Taunt", "BaconStrip", "seumgift" },
        new[] { "ED_PlatformAllEdges", "PlatformOneEdge", "PlatformTwoEdgesCorner", "PlatformTwoEdges", "PlatformThreeEdges",
            "PlatformNoEdges", "ED_MovingPlatformAllEdges", "MovingPlatformOneEdge", "MovingPlatformTwoEdgesCorner",
            "MovingPlatformTwoEdges", "MovingPlatformThreeEdges", "MovingPlatformNoEdges", "ED_Wall", "ED_WallThinner",
            "ED_WallHalf", "ED_WallCracked", "ED_GhostPlatform", "ED_Cage", "ED_CageDoor", "sawbigblend", "sawblend" },
        new[] { "ED_SpikesStatic", "ED_SpikesAnimated", "WallSpikes", "WallSpikes2x2", "WallSpikes4x4", "ED_Axe", "ED_Mine",
            "ED_Saw", "ED_SawBig", "ED_DartGun", "crusher" },
        new[] { "ED_Trigger", "ED_RingTrigger", "ED_BounceSpeaker", "ED_SpeedCapsule" },
        new[] { "ED_PowerupTeleport", "ED_PowerupGravity", "ED_PowerupSplit", "ED_PowerupSpawningPlatform", "ED_PowerupRoar",
            "ED_PowerupRocket", "ED_PowerupFlip", "ED_PowerUpStand", "ED_PowerupRemover", "removepowerupplane" },
        new[] { "ChurchTower", "ArchColumn", "ArchMiddle", "RoofArch", "SupportArch", "supportarchblend", "WallColumn",
            "WallPillar1", "WallPillar2", "WallPillar3", "Window1", "Window2", "Window3", "seumpeak", "sign", "sign1", "sign2",
            "sign3", "ghostplatformmesh", "spawningplatformmesh", "axeblend" },
        new[] { "Flag", "FlagSmall", "Torch", "WallBowlBLood", "WallCandleHolder1", "WallCandleHolder2", "WallCandleHolder3",
            "WallChain1", "WallChain2", "WallLoop", "WallFence1", "WallFence2", "WallFence3", "wallStoneCube1", "wallStoneCube2",
            "tombsignlevel1", "tombsignlevel2", "tombsignlevel3", "tombsignlevel4", "tombsignlevel5", "tombsignlevel6",
            "tombsignlevel7", "tombsignlevel8" },
        new[] { "WallCorner1", "WallCorner2", "WallCorner3", "WallCorner4", "WallCornerBowl1", "WallCornerBowl2",
            "WallCornerCube1", "WallCornerCube2" },
        new[] { "Chain", "chainblend", "ChainLong", "chainlongblend", "Chandelier1", "Chandelier2", "Dungeon1", "Dungeon2",
            "vodka", "vodkamesh", "WallSign", "SkullCandle", "Skeleton", "projectileplatform", "projectileteleport",
            "PowerupRocketBlend", "PowerupTeleportBlend", "OldBeer2", "oldBeer1", "gib7", "gib6", "gib5", "gib4", "gib3",
            "gib2", "gib1", "smallrock", "tauntblend", "BaconStripmesh", "seumgiftmesh", "pokeball", "pokeballmesh" },
    };

    // The extra props of the editor's LEE panel (loaded as "props/<name>"); plain solid boxes.
    static readonly string[] leeObjectNames = {
        "gateblack", "gateyellow", "gatered", "gateblend", "horizontalgate", "projectilerocketblend", "pumpkintrigger",
        "ghostplatformspikes", "cannonmesh", "dno", "da",
    };

    // The platform tiles that the editor's auto-tiling swaps in (LevelEditor.validateEdObject).
    static readonly string[] platformTiles = { "NoEdges", "OneEdge", "TwoEdges", "TwoEdgesCorner", "ThreeEdges" };

    static void registerEditor() {
        EngineHost.RegisterScene("LevelEditor", levelEditorScene);
        foreach (string[] group in editorObjectNames) {
            foreach (string name in group) registerEditorObject(name);
        }
        foreach (string tile in platformTiles) registerEditorObject("ED_Platform" + tile);
        foreach (string name in leeObjectNames) registerEditorObject(name);
        // Built by the play scenes' builders: the character and the endless mode's crusher.
        // Endless mode's own props (ProcGen): Props/Saw and Props/SpeedCapsule, registered above.
    }

    static void registerEditorObject(string name) {
        string game = name;
        if (name.StartsWith("ED_")) {
            game = name.Substring("ED_".Length);
            EngineHost.RegisterPrefab("LevelEditor/Props/" + name, () => edProp(name));
        }
        if (game == "Character" || game == "crusher") return;
        EngineHost.RegisterPrefab("Props/" + game, () => prop(game));
    }

    /// <summary>
    /// The editor: the LevelEditor with its grid (a wide floor the cursor ray hits), level and
    /// selection containers, and CameraRoot, whose child 0 holds the main camera looking down on
    /// the grid.
    /// </summary>
    static void levelEditorScene() {
        GameObject grid = new GameObject("Grid");
        grid.AddComponent<MeshFilter>().sharedMesh = Resources.Load<Mesh>("LevelEditor/Meshes/Grid");
        grid.AddComponent<MeshRenderer>().sharedMaterial = Resources.Load<Material>("LevelEditor/Materials/Grid");
        BoxCollider floor = grid.AddComponent<BoxCollider>();
        floor.size = new Vector3(2000f, 0.01f, 2000f);
        floor.center = new Vector3(0f, -0.005f, 0f);

        GameObject cameraRoot = new GameObject("CameraRoot");
        cameraRoot.transform.position = new Vector3(0f, 15f, -20f);
        GameObject cameraObject = new GameObject("Camera");
        cameraObject.tag = "MainCamera";
        cameraObject.transform.SetParent(cameraRoot.transform, false);
        cameraObject.transform.localRotation = Quaternion.Euler(35f, 0f, 0f);
        cameraObject.AddComponent<Camera>();

        LevelEditor editor = new GameObject("LevelEditor").AddComponent<LevelEditor>();
        editor.grid = grid;
        editor.level = new GameObject("Level");
        editor.selectionContainer = new GameObject("SelectionContainer");
    }

    // A box with a blank mesh and material, and its collider.
    static GameObject box(string name, Vector3 size, bool trigger = false) {
        GameObject go = new GameObject(name);
        go.AddComponent<MeshFilter>().sharedMesh = Resources.Load<Mesh>("Props/Meshes/" + name);
        go.AddComponent<MeshRenderer>().sharedMaterial = Resources.Load<Material>("Props/Materials/" + name);
        BoxCollider collider = go.AddComponent<BoxCollider>();
        collider.size = size;
        collider.isTrigger = trigger;
        return go;
    }

    static GameObject child(GameObject parent, GameObject go) {
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    // The size of an object's box: the same in the editor and in the level.
    static Vector3 propSize(string name) {
        if (name.StartsWith("Platform") || name.StartsWith("MovingPlatform") || name == "GhostPlatform") return new Vector3(4f, 1f, 4f);
        switch (name) {
            case "Character": return new Vector3(1f, 2f, 1f);
            case "Gate": case "gateblack": case "gateyellow": case "gatered": case "gateblend": return new Vector3(3f, 4f, 1f);
            case "ghostplatformspikes": return new Vector3(4f, 1f, 4f);
            case "Wall": case "WallCracked": return new Vector3(4f, 4f, 1f);
            case "WallThinner": return new Vector3(4f, 4f, 0.5f);
            case "WallHalf": return new Vector3(4f, 2f, 1f);
            case "Cage": return new Vector3(4f, 4f, 4f);
            case "CageDoor": return new Vector3(4f, 4f, 0.5f);
            case "SpikesStatic": case "SpikesAnimated": return new Vector3(2f, 1f, 2f);
            case "PowerUpStand": return new Vector3(2f, 0.2f, 2f);
            case "BounceSpeaker": return new Vector3(2f, 2f, 1f);
            case "WallSpikes": return new Vector3(2f, 2f, 0.5f);
            case "WallSpikes2x2": return new Vector3(4f, 4f, 0.5f);
            case "WallSpikes4x4": return new Vector3(8f, 8f, 0.5f);
            case "Axe": return new Vector3(1f, 6f, 1f);
            case "Saw": case "sawblend": return new Vector3(2f, 2f, 0.5f);
            case "SawBig": case "sawbigblend": return new Vector3(4f, 4f, 0.5f);
            case "RingTrigger": return new Vector3(3f, 3f, 0.5f);
            case "PowerupRemover": case "removepowerupplane": return new Vector3(4f, 4f, 0.2f);
            case "ChurchTower": return new Vector3(4f, 12f, 4f);
            case "ArchColumn": case "WallColumn": case "WallPillar1": case "WallPillar2": case "WallPillar3": return new Vector3(1f, 8f, 1f);
            case "ArchMiddle": case "RoofArch": case "SupportArch": case "supportarchblend": return new Vector3(4f, 2f, 1f);
            default: return Vector3.one;
        }
    }

    /// <summary>
    /// An editor-side object: its box on the LevelEditorObject layer.
    /// </summary>
    static GameObject edProp(string name) {
        GameObject go = box(name, propSize(name.Substring("ED_".Length)));
        go.layer = LayerMask.NameToLayer("LevelEditorObject");
        if (name == "ED_BounceSpeaker") faceUp(go);
        return go;
    }

    // The bounce pad launches along its forward axis: lying on the floor, it faces up.
    static void faceUp(GameObject go) {
        go.transform.rotation = Quaternion.Euler(-90f, 0f, 0f);
    }

    /// <summary>
    /// A level object. Solid ones have a plain collider; what the player touches or passes has a
    /// trigger, with the component that GameManager looks for on it.
    /// </summary>
    static GameObject prop(string name) {
        Vector3 size = propSize(name);
        GameObject go;
        switch (name) {
            case "Gate":
                go = box(name, size, true);
                go.AddComponent<Gate>();
                go.AddComponent<CollisionRule>().isExit = true;
                return go;
            case "Taunt":
            case "BaconStrip":
            case "seumgift":
                go = box(name, size, true);
                go.AddComponent<Taunt>().type = name == "Taunt" ? 0 : name == "BaconStrip" ? 1 : 2;
                go.AddComponent<CollisionRule>().collectible = CollectibleType.TAUNT;
                return go;
            case "WallCracked":
                go = box(name, size);
                go.AddComponent<CrackedPlatform>();
                go.AddComponent<CollisionRule>().isCracked = true;
                return go;
            case "GhostPlatform":
                go = box(name, size);
                go.AddComponent<GhostPlatform>();
                go.AddComponent<CollisionRule>().isGhostPlatform = true;
                return go;
            case "SpikesStatic":
            case "WallSpikes":
            case "WallSpikes2x2":
            case "WallSpikes4x4":
                go = box(name, size, true);
                go.AddComponent<CollisionRule>().canKill = true;
                return go;
            case "SpikesAnimated": {
                // The base stays; the spikes above it go in and out.
                go = box(name, new Vector3(size.x, 0.2f, size.z));
                GameObject spikes = child(go, box("Spikes", size, true));
                spikes.AddComponent<SpikesAnimated>();
                spikes.AddComponent<CollisionRule>().canKill = true;
                return go;
            }
            case "Axe": {
                // The axe swings about its pivot at the top; the blade hangs below.
                go = new GameObject(name);
                GameObject pivot = child(go, new GameObject("Pivot"));
                pivot.transform.localPosition = new Vector3(0f, size.y, 0f);
                pivot.AddComponent<AxeAnimation>();
                GameObject blade = child(pivot, box("Blade", size, true));
                blade.transform.localPosition = new Vector3(0f, -size.y * 0.5f, 0f);
                blade.AddComponent<CollisionRule>().canKill = true;
                return go;
            }
            case "Saw":
            case "SawBig": {
                go = new GameObject(name);
                GameObject blade = child(go, box("Blade", size, true));
                blade.AddComponent<Saw>();
                blade.AddComponent<CollisionRule>().canKill = true;
                return go;
            }
            case "Mine": {
                go = box(name, size, true);
                go.AddComponent<Mine>();
                GameObject shell = child(go, new GameObject("Shell"));
                shell.AddComponent<SphereCollider>().radius = 2f;
                shell.GetComponent<SphereCollider>().isTrigger = true;
                shell.AddComponent<MineShell>().mine = go;
                return go;
            }
            case "DartGun": {
                // In a level (scale 2) the top of the platform under the gun lies at the gun's pivot:
                // the gun stands on it, so its darts leave above it.
                go = new GameObject(name);
                GameObject gun = child(go, box("Gun", size));
                gun.transform.localPosition = new Vector3(0f, size.y * 0.5f, 0f);
                gun.AddComponent<Animation>().AddClip(new AnimationClip { name = "Shoot" }, "Shoot");
                gun.AddComponent<DartGun>().dartObject = dart();
                return go;
            }
            case "Trigger": {
                go = box(name, size);
                GameObject target = child(go, box("TriggerTarget", new Vector3(0.6f, 0.6f, 0.6f), true));
                target.transform.localPosition = new Vector3(0f, 0.8f, 0f);
                target.AddComponent<TriggerObject>();
                return go;
            }
            case "RingTrigger":
                go = box(name, size, true);
                go.AddComponent<RingTrigger>();
                return go;
            case "BounceSpeaker":
                go = box(name, size);
                faceUp(go);
                go.AddComponent<Speaker>();
                go.AddComponent<CollisionRule>().isBounce = true;
                return go;
            case "SpeedCapsule":
                go = box(name, size, true);
                go.AddComponent<SpeedCapsule>();
                go.AddComponent<CollisionRule>().collectible = CollectibleType.SPEED_CAPSULE;
                return go;
            case "PowerupTeleport": return powerup(name, PowerupType.TELEPORT);
            case "PowerupGravity": return powerup(name, PowerupType.GRAVITY);
            case "PowerupSplit": return powerup(name, PowerupType.SPLIT);
            case "PowerupSpawningPlatform": return powerup(name, PowerupType.SPAWNING_PLATFORM);
            case "PowerupRoar": return powerup(name, PowerupType.ROAR);
            case "PowerupRocket": return powerup(name, PowerupType.ROCKET);
            case "PowerupFlip": return powerup(name, PowerupType.FLIP);
            case "PowerupRemover":
            case "removepowerupplane":
                go = box(name, size, true);
                go.AddComponent<CollisionRule>().removesPowerup = true;
                return go;
            case "RoofArch":
            case "WallColumn":
                // The editor picks these by their "RoofArch" child.
                go = new GameObject(name);
                child(go, box("RoofArch", size));
                return go;
            default:
                // Platforms, walls, the cage and the decoration: solid boxes.
                return box(name, size);
        }
    }

    static GameObject powerup(string name, PowerupType power) {
        GameObject go = box(name, Vector3.one, true);
        go.AddComponent<Powerup>().power = power;
        return go;
    }

    // The dart that a dart gun fires (the gun's dartObject asset).
    static GameObject dart() {
        GameObject go = new GameObject("Dart");
        SphereCollider sphere = go.AddComponent<SphereCollider>();
        sphere.radius = 0.2f;
        sphere.isTrigger = true;
        go.AddComponent<Dart>();
        go.AddComponent<CollisionRule>().canKill = true;
        return go;
    }
}
