/*
 * Runs one play session in a Unity scene. At start it sets up shared services. It then picks the
 * first level from the scene type and the launch source, and builds that level in one of three
 * ways: from a level prefab (campaign and speedrun), from a procedural generator (endless), or
 * from an editor file (editor and workshop). Other code requests a level change through static
 * signals, and LateUpdate turns each request into an outro transition followed by changeLevel,
 * which tears down and rebuilds the level, environment, effects and character. Most state is
 * static, including the level index, containers, object lookup table and DLC bundles, so other
 * classes read it directly and a scene reload starts from whatever the previous scene left.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq.Expressions;
using UnityEngine.SceneManagement;
using System.Text;
using Rewired;
using System.Security.Cryptography;
using Debug = UnityEngine.Debug;

public class Game : MonoBehaviour {
    static public int assetProcessors = 0;

    /// <summary>
    /// Index of the loaded level, or -1 when none is loaded. The editor path sets it to 198 and the
    /// endless path to 199.
    /// </summary>
    static public int currentLevel = -1;
    /// <summary>
    /// Level index queued by startLevel, -1 when nothing is pending. LateUpdate reads it once and
    /// clears it in the same frame.
    /// </summary>
    static int changeLevelSignal = -1;
    /// <summary>
    /// Level index held back until LevelTransition reports that the outro has ended. While this
    /// value or changeLevelSignal is set, startLevel ignores new requests.
    /// </summary>
    static int changeLevelSignalAfterTransition = -1;

    public GameObject triggerTrail = null;
    static public GameObject level = null;
    static GameObject effects = null;
    static GameObject environmentContainer = null;
    static public bool environmentDirty = false;
    public GameObject character = null;
    static public GameObject transientLevelContainer = null;
    static public GameObject environment = null;
    /// <summary>
    /// Lookup from a LevelObjectId.id to its object. It is filled by changeLevel and
    /// loadLevelFromEditor, so every id must stay below 4096.
    /// </summary>
    static public GameObject[] levelObjects = new GameObject[4096];
    static public ShadowWorld[] shadowWorldObjects;
    static public bool inFocus = false;

    static ProcGen.Algorithm procGenAlg;
    static int endlessModeSpawnDistance = 20;
    static public GameObject endlessModeCrusher;
    static Vector3 endlessModeCrusherOriginalPosition;
    static public ProcGen.Algorithm.EndlessModeType endlessModeType = ProcGen.Algorithm.EndlessModeType.Ascend;

    static public Level levelData;
    static public StartedFrom startedFrom = StartedFrom.MAIN_MENU;
    static public string loadCustomLevelPath;
    static public ulong ugcLevelId = 0;
    static public ulong ugcLevelRev = 0;
    static public string ugcLevelName = "";

    // DLC
    const int DLC_COUNT = 1;

    /// <summary>
    /// One slot per DLC. A slot is null until tryToLoadDlc finds the bundle file. changeLevel
    /// searches the loaded slots before it falls back to Resources.
    /// </summary>
    static public AssetBundle[] dlcAssets = new AssetBundle[DLC_COUNT];
    static public uint[] dlcSteamIds = {
        713560,
    };

    public delegate void RestartLevelCallbackDelegate();

    public bool autoLoadLevel = true;

    static public bool applicationHasFocus = false;
    /// <summary>
    /// Time.time of the last restart, shifted by the offset passed to restartLevel.
    /// </summary>
    static public float restartTimestamp = 0f;
    static public float restartTimestampOffset = 0f;

    static bool fullGameAchievementSaved = false;

    /// <summary>
    /// Time-scale multiplier that commonLateUpdate applies once and then resets to 1. A caller that
    /// wants slow motion must therefore set it again every frame before LateUpdate runs.
    /// </summary>
    static public float slowTimeModifierSignal = 1f;

    /// <summary>
    /// Holds the last 18 letters typed, starting as 18 spaces. commonLateUpdate shifts it and
    /// checks it.
    /// </summary>
    static StringBuilder builder = new StringBuilder(new string(' ', 18));

    enum InputType {
        KeyboardAndMouse,
        Gamepad,
    }

    /// <summary>
    /// Keeps the bundle slots in step with the files "dlc1", "dlc2" and so on in the parent folder
    /// of Application.dataPath. A file that has appeared gets its bundle loaded. A bundle whose
    /// file has gone is unloaded with true, which also destroys the objects loaded from it. Calling
    /// it again with nothing changed does nothing.
    /// </summary>
    static public void tryToLoadDlc() {
        var exeFolder = System.IO.Path.GetDirectoryName(Application.dataPath);
        for (var i = 0; i < DLC_COUNT; i++) {
            var path = System.IO.Path.Combine(exeFolder, "dlc" + (i + 1));
            var exists = File.Exists(path);

            if (dlcAssets[i] == null && exists) {
                dlcAssets[i] = AssetBundle.LoadFromFile(path);
            } else if (dlcAssets[i] != null && !exists) {
                dlcAssets[i].Unload(true);
                dlcAssets[i] = null;
            }
        }
    }

    static public void commonInit() {
        // Steam must start before the account is chosen, because the account key below is built
        // from SeumSteam.userId.
        SeumSteam.init();
        tryToLoadDlc();

        // -- only accessible objects from here
        if (Accounts.current == null) {
            // A nonzero user id selects the account keyed "alt_id_" plus that id, for example
            // "alt_id_42" for id 42. Without an id, Accounts picks one itself. An account that is
            // already current is left alone.
            if (SeumSteam.userId != 0L) {
                Accounts.current = Accounts.useAccount(SeumSteam.playerName, "alt_id_" + SeumSteam.userId);
            } else {
                Accounts.current = Accounts.tryToPickAGoodAccount();
            }
        }

        DebugHud.init();
        SimpleTransition.init();
        GameSettings.init();
        LeaderboardsBackend.init();
        LevelMetadata.init();
        Options.init();

        // Creates the AudioManager only when none exists yet, so repeated scene loads do not stack
        // copies.
        if (AudioManager.instance == null) {
            Instantiate(Resources.Load<GameObject>("Audio/AudioManager"));
        }
    }

    /// <summary>
    /// Loads the scene's first level: endless, an editor or workshop file, the speedrun's first
    /// level, or the campaign's last level. Scenes that build their level themselves (the level
    /// selector) turn autoLoadLevel off.
    /// </summary>
    void Start() {
        if (!autoLoadLevel) return;
        currentLevel = -1;  // a new scene holds no level or character yet, even on a reload
        if (isEndless()) {
            // Each endless run gets a fresh seed from Unity's random generator, in the range 0 to
            // int.MaxValue - 1.
            initEndlessMode(UnityEngine.Random.Range(0, int.MaxValue));
        } else if (isSpeedrun()) {
            Speedrun.resetProgress();
            changeLevel(Speedrun.getFirstLevel());
        } else if (startedFrom == StartedFrom.LEVEL_EDITOR || startedFrom == StartedFrom.WORKSHOP) {
            loadLevelFromEditor(loadCustomLevelPath);
        } else {
            // The campaign resumes at the level stored on the active account.
            changeLevel(Accounts.current.lastLevel);
        }
    }

    /// <summary>
    /// Restarts the attempt: the restart time moves to now plus the offset (a replay passes its
    /// negative wait time), and every object's RestartLevelCallback runs.
    /// </summary>
    static public void restartLevel(float offset) {
        restartTimestamp = Time.time + offset;
        // FindObjectsOfType returns only active objects, so inactive ones miss the callback.
        // DontRequireReceiver lets objects without the method pass silently.
        foreach (var gameObject in FindObjectsOfType<GameObject>()) {
            gameObject.SendMessage("RestartLevelCallback", SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnApplicationFocus(bool focusStatus) {
        applicationHasFocus = focusStatus;
    }

    void OnEnable() {
        commonInit();
        SeumSteam.checkForPreviouslyGainedAchievements();
    }

    /// <summary>
    /// Locks the cursor and marks the game focused only outside the editor. In the editor, focus
    /// comes from a mouse click in commonLateUpdate instead.
    /// </summary>
    static public void lockMouseReleaseBuild() {
        if (!Application.isEditor) {
            GameCursor.lockCursor();
            inFocus = true;
        }
    }

    /// <summary>
    /// Walks the hierarchy depth-first: the node itself first, then each child recursively, so
    /// every descendant's renderer is swapped to the named environment's materials.
    /// </summary>
    static public void scanAndReplaceMaterials(Transform transform, string preferedEnvironment, bool forceLoad = false) {
        scanAndReplaceMaterialsSingle(transform, preferedEnvironment, forceLoad);
        for (var i = 0; i < transform.childCount; i++) {
            scanAndReplaceMaterials(transform.GetChild(i), preferedEnvironment, forceLoad);
        }
    }

    /// <summary>
    /// Swaps each material slot of the node's MeshRenderer, or of its TrailRenderer when there is
    /// no MeshRenderer, for a same-named variant from the environment folders. A slot with no
    /// variant keeps its current material.
    /// </summary>
    static public void scanAndReplaceMaterialsSingle(Transform transform, string preferedEnvironment, bool forceLoad = false) {
        Renderer meshRenderer = transform.gameObject.GetComponent<MeshRenderer>();
        if (meshRenderer == null) {
            // null not work for flags - spooky
            var trailRenderer = transform.gameObject.GetComponent<TrailRenderer>();
            meshRenderer = trailRenderer;
        }

        if (meshRenderer != null) {
            // A new array is built and assigned as a whole, because changing the elements of the
            // array returned by sharedMaterials would not reach the renderer.
            var newMaterialsLength = meshRenderer.sharedMaterials.Length;
            var newMaterials = new Material[newMaterialsLength];
            for (var j = 0; j < newMaterialsLength; j++) {
                var mat = meshRenderer.sharedMaterials[j];
                // A null slot is skipped, so it stays null in the new array.
                if (mat == null) continue;

                var name = mat.name;
                Material newMat;
                // Only Hell1 with forceLoad reads the shared Levels/Materials and Props/Materials
                // folders. Every other case looks under the environment's own folder: for example,
                // material "Stone" in Hell3 tries "Levels/Environments/Hell3/Stone" first, then
                // "Props/Environments/Hell3/Stone".
                if (preferedEnvironment == "Hell1" && forceLoad) {
                    newMat = Resources.Load<Material>("Levels/Materials/" + name);
                    if (newMat == null) {
                        newMat = Resources.Load<Material>("Props/Materials/" + name);
                    }
                } else {
                    newMat = Resources.Load<Material>("Levels/Environments/" + preferedEnvironment + "/" + name);
                    if (newMat == null) {
                        newMat = Resources.Load<Material>("Props/Environments/" + preferedEnvironment + "/" + name);
                    }
                }
                if (newMat != null) {
                    newMaterials[j] = newMat;
                } else {
                    newMaterials[j] = mat;
                }
            }

            meshRenderer.sharedMaterials = newMaterials;
        }
    }

    /// <summary>
    /// Picks the environment name through a chain where each later rule overrides the earlier ones.
    /// The chain is: the first listed environment, then the zone's environment, then DLC
    /// membership, then secret or helliku membership, and finally the level's own environmentId
    /// when it is not -1.
    /// </summary>
    static public string suggestedEnvrionmentForLevel(int level) {
        // This branch uses currentLevel, not the argument, and builds the name from its
        // environmentId: an id of 3 gives "Hell3".
        if (startedFrom == StartedFrom.LEVEL_EDITOR && currentLevel == 197) {
            return "Hell" + LevelMetadata.levels[currentLevel].environmentId;
        }

        var environment = LevelMetadata.environments[0];

        // Zones are numbered from 1, so zone 2 maps to zoneEnvironment[1]. Zone 0 gives -1 and
        // keeps the default.
        var zone = LevelMetadata.levels[level].zone - 1;

        if (zone >= 0) {
            environment = LevelSelector.zoneEnvironment[zone];
        }

        // Check the DLC 1 levels then give precedence over hell1
        for (var dlc = 0; dlc < LevelSelector.dlcLevels.Length; dlc++) {
            // A level found in any DLC list gets Hell7, or Hell6 while DLCNOTHEME is set. The
            // secret and helliku check below can still override this.
            for (var type = 0; type < LevelSelector.dlcLevels[dlc].Length; type++) {
                if (Array.IndexOf(LevelSelector.dlcLevels[dlc][type], level) != -1) {
                    environment = "Hell7";
                    if (DLCNOTHEME)
                    {
                        environment = "Hell6";
                    }
                }
            }
        }

        // Secret and helliku levels use the second listed environment, or the sixth one while
        // DLCNOTHEME is set.
        if (Array.IndexOf(LevelSelector.secretLevels, level) != -1 || Array.IndexOf(LevelSelector.hellikuLevels, level) != -1) {
            environment = LevelMetadata.environments[1]; //hell1;
            if (DLCNOTHEME){
                environment = LevelMetadata.environments[5];
            }
        }

        var levelRecord = LevelMetadata.levels[level];
        // An explicit environment on the level record wins over every rule above.
        if (levelRecord.environmentId != -1) {
            environment = LevelMetadata.environments[levelRecord.environmentId];
        }

        return environment;
    }

    /// <summary>
    /// Instantiates the effects prefab for the current level's environment under
    /// environmentContainer. It returns early when there is no container, so changeLevel creates
    /// the container before calling it.
    /// </summary>
    static public void syncEffectPrefab() {
        if (!environmentContainer) return;

        var environment = suggestedEnvrionmentForLevel(currentLevel);
        GameObject effectsPrefab = null;
        // Effects load only when OnEffect is off, or for level 165. On the lowest quality level a
        // "Low" variant is tried first, with the normal prefab as fallback.
        if (OnEffect == false || currentLevel == 165) {
            if (UnityUtils.checkQualityLevelLessOrEqual("SeumLowest")) {
                effectsPrefab = Resources.Load<GameObject>("Environment/Effects" + environment + "Low");
            }
            if (effectsPrefab == null) {
                effectsPrefab = Resources.Load<GameObject>("Environment/Effects" + environment);
            }
        }
        // Level 165 turns OnEffect off for the levels that follow.
        if (currentLevel == 165) {
            OnEffect = false;
        } else if (OnEffect == true) {
            GameObject.Destroy(effectsPrefab);
        }

        if (effectsPrefab) {
            effects = Instantiate(effectsPrefab);
            if (effects) {
                // SetParent with false keeps the prefab's local transform, so the effects take on
                // the container's rotation.
                effects.transform.SetParent(environmentContainer.transform, false);
            }
        }
    }

    /// <summary>
    /// Builds a level from its prefab and level data. It replaces the level and transient
    /// containers every time. The character and environment are rebuilt only when the level really
    /// changes, and the environment is also rebuilt when environmentDirty is set. addCharacter and
    /// addEnvironment skip those parts entirely.
    /// </summary>
    public void changeLevel(int levelIndex, bool addCharacter = true, bool addEnvironment = true) {
        // Clears the active mutator on levels that do not allow mutators, with level 118 kept as
        // an exception.
        if (!LevelSelector.canUseMutatorsOnLevel(levelIndex) && levelIndex != 118) {
            LevelSelector.currentLevelMutator = 0;
        }
        GameObject prefab = null;
        // Loaded DLC bundles are searched in order, and the first one holding the level's mesh
        // wins. levelData is loaded from each bundle tried, and is loaded again from Resources
        // below when no bundle has the mesh.
        for (var i = 0; i < dlcAssets.Length; i++) {
            if (dlcAssets[i] == null) continue;

            prefab = dlcAssets[i].LoadAsset<GameObject>("Assets/DLC" + (i + 1) + "/_Resources/Levels/Level_" + levelIndex + ".fbx");
            levelData = Level.loadLevelFromAssetBundle(dlcAssets[i], "Assets/DLC" + (i + 1) + "/_Resources/Levels/Level_" + levelIndex + ".sap.bytes");

            if (prefab != null)
                break;
        }

        if (prefab == null) {
            var levelPathResource = "Levels/Level_" + levelIndex;
            prefab = Resources.Load<GameObject>(levelPathResource);
            if (prefab == null) {
                // A level with no prefab anywhere is replaced by level 61, and this call ends.
                changeLevel(61);
                return;
            }

            levelData = Level.loadLevelFromResource(levelPathResource + ".sap");
        }

        var previousLevel = currentLevel;
        currentLevel = levelIndex;

        // A reload counts as the same environment only outside speedrun, when the index is
        // unchanged and a level was already loaded. That keeps the character and environment alive
        // across a restart.
        var sameEnvironment = !isSpeedrun() && previousLevel == currentLevel && previousLevel != -1;

        DestroyImmediate(transientLevelContainer);
        DestroyImmediate(level);

        // A change of level destroys the character so that a new one, with the intro transition,
        // is created below.
        if (!sameEnvironment) {
            DestroyImmediate(character);
        }
        if (!sameEnvironment || environmentDirty) {
            DestroyImmediate(environmentContainer);
        }

        transientLevelContainer = new GameObject();
        transientLevelContainer.name = "TransientLevelContainer";

        var levelProperties = LevelMetadata.levels[levelIndex];

        // The prefab is placed at the position stored in the level's metadata.
        level = Instantiate(prefab, levelProperties.position, Quaternion.identity) as GameObject;

        // Registers each tagged object under its id so other code can reach it through
        // levelObjects.
        foreach (var levelObjectId in level.GetComponentsInChildren<LevelObjectId>()) {
            levelObjects[levelObjectId.id] = levelObjectId.gameObject;
        }

        shadowWorldObjects = level.GetComponentsInChildren<ShadowWorld>();

        if (isSpeedrun()) {
            // Remove the hellikus to make for a harder run
            for (var i = 1; i <= 4; i++) {
                // Speedrun removes up to four children named HLK1 to HLK4 when they exist.
                Transform hellikuTransform = level.transform.Find("HLK" + i);
                if (hellikuTransform) {
                    Destroy(hellikuTransform.gameObject);
                }
            }
        }

        var environment = suggestedEnvrionmentForLevel(levelIndex);

        // Materials are swapped before the taunt search and the environment build, using the same
        // environment name.
        scanAndReplaceMaterials(level.transform, environment);

        // don't destory taunt unless the Beer isn't required
        if ((isSpeedrun() && !Speedrun.settings.beersRequired) ||
            (!isSpeedrun() && Accounts.current.levels[levelIndex].tauntFound)
        ) {
            // The taunt and its view clone are found by name in either capitalisation and
            // destroyed when the run does not need the beer, or when the account has already found
            // it on this level.
            var taunt = GameObject.Find("Taunt");
            if (!taunt) {
                taunt = GameObject.Find("taunt"); // custom
            }

            if (taunt) {
                Destroy(taunt);
            }

            var tauntClone = GameObject.Find("Taunt_viewClone");
            if (!tauntClone) {
                tauntClone = GameObject.Find("taunt_viewClone"); // custom
            }

            if (tauntClone) {
                Destroy(tauntClone);
            }
        }

        if (addEnvironment) {
            if (!sameEnvironment || environmentDirty) {
                // The environment prefab and skybox are both chosen from the resolved environment
                // name. DLCSKY clears the skybox afterwards.
                var envPrefab = Instantiate(Resources.Load<GameObject>("Environment/" + environment)) as GameObject;

                RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + environment);
                if (DLCSKY)
                {
                    RenderSettings.skybox = null;
                }

                environmentContainer = new GameObject();
                environmentContainer.name = "EnvironmentContainer";
                // The container carries the level's environment rotation, so both the environment
                // and the effects parented under it inherit that rotation.
                environmentContainer.transform.rotation = levelProperties.environmentRotation;

                syncEffectPrefab();

                envPrefab.transform.SetParent(environmentContainer.transform, false);

                var tempRemovableEnvColliders = new List<MeshCollider>();
                // Tagged environment pieces get temporary convex trigger mesh colliders so that
                // Physics.OverlapSphere can find them.
                foreach (Transform child in envPrefab.transform) {
                    if (child.gameObject.tag == "RemovableEnvironment") {
                        var meshCollider = child.gameObject.AddComponent<MeshCollider>();
                        meshCollider.convex = true;
                        meshCollider.isTrigger = true;
                        tempRemovableEnvColliders.Add(meshCollider);
                    }
                }

                // Every sphere listed in levelData.removeEnvironment destroys each
                // RemovableEnvironment piece it overlaps. An empty list removes nothing.
                for (var e = 0; e < levelData.removeEnvironment.Length; ++e) {
                    var sphere = levelData.removeEnvironment[e];
                    var hitColliders = Physics.OverlapSphere(sphere.position, sphere.radius);
                    for (var i = 0; i < hitColliders.Length; i++) {
                        var collider = hitColliders[i];
                        if (collider.gameObject.tag == "RemovableEnvironment") {
                            Destroy(collider.gameObject);
                        }
                    }
                }

                // The temporary colliders are removed once the overlap tests are done, so they
                // play no part in gameplay.
                foreach (var collider in tempRemovableEnvColliders) {
                    Destroy(collider);
                }

                environmentDirty = false;
            }
        }

        // A new character starts the intro transition. A kept character instead forces the
        // transition open straight away.
        if (addCharacter) {
            if (!sameEnvironment) {
                var characterPrefab = Resources.Load<GameObject>("Character/Character");
                character = Instantiate(characterPrefab) as GameObject;
                LevelTransition.startIntro();
            } else {
                LevelTransition.forceOpen();
            }

            var fpsInputController = character.GetComponent<FPSInputController>();

            var characterEnvironmentPrefab = Resources.Load<GameObject>("Environment/Character" + environment);

            // With OnParticles off, the character's old environment effect is replaced by the
            // "Character" prefab for this environment when that prefab exists. With OnParticles
            // on, the effect is destroyed.
            if (!OnParticles) {
                if (fpsInputController.environmentEffect) {
                    GameObject.Destroy(fpsInputController.environmentEffect);
                }

                if (characterEnvironmentPrefab) {
                    fpsInputController.environmentEffect = Instantiate(characterEnvironmentPrefab);
                    fpsInputController.environmentEffect.transform.parent = character.transform;
                }
            }
            if (OnParticles) {
                GameObject.Destroy(fpsInputController.environmentEffect);
            }

        }

        // The one-liners are told of the change only when a character exists, so a call with
        // addCharacter false on a fresh scene skips it.
        if (character) {
            OneLiners.levelChanged(currentLevel, character.GetComponent<GameManager>());
        }
    }

    /// <summary>
    /// Builds an endless run from a seed. It clears the previous level and environment, fills the
    /// level from the generator, and always uses the Hell6 environment with a new character.
    /// </summary>
    public void initEndlessMode(int seed) {
        currentLevel = 199;							//Endless Mode level index
        changeLevelSignal = -1;						//Reset level change signal

        DestroyImmediate(transientLevelContainer);
        DestroyImmediate(level);
        DestroyImmediate(environmentContainer);

        transientLevelContainer = new GameObject();
        transientLevelContainer.name = "TransientLevelContainer";

        //Generate & setup level
        level = new GameObject();                   //Create level object for endless mode
        level.transform.name = "Level";             //Rename level transform
        // The pool must be added and set up before any content is created, because
        // createPacketData works through EndlessModeObjPool.instanceRef.
        level.AddComponent<EndlessModeObjPool>();   //Add (and setup) our object pool component
        EndlessModeObjPool.instanceRef.Setup();
        procGenAlg = new ProcGen.Algorithm(seed);   //Start new procgen instance with given seed
        Debug.Log("Starting endless mode with seed: " + seed);
        createSpawnPlatform();                      //Generate the first platform (for starting area)
        // The generator keeps its own spawnedDistance. runEndlessModeSpawner later asks only for
        // the difference between that value and the target.
        createPacketData(procGenAlg.Get(20));       //Add on ~20 seconds of platforms / walls / etc.
        // Passing the level transform makes createCrusher instantiate a new crusher and record
        // where it starts.
        createCrusher(level.transform);
        // Shadow-world objects are collected after generation, so only the pieces that exist now
        // are included.
        shadowWorldObjects = level.GetComponentsInChildren<ShadowWorld>();
        var environment = "Hell6";
        scanAndReplaceMaterials(level.transform, environment);                      //Replace (load / change) materials for new environment
        Game.environment = Instantiate(Resources.Load<GameObject>("Environment/" + environment)); //Load environment                        //Set skybox
        RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + environment);
        var effectsPrefab = Resources.Load<GameObject>("Environment/Effects" + environment); //Load effects
        var environmentEffects = effectsPrefab != null ? Instantiate(effectsPrefab) : null;//Create environment effects
        //Setup containers
        environmentContainer = new GameObject();    //Create parent for environment
        environmentContainer.name = "EnvironmentContainer";
        Game.environment.transform.parent = environmentContainer.transform;               //Parent environment to new container
        //Give effects traces to the container
        if (environmentEffects != null) environmentEffects.transform.parent = environmentContainer.transform;
        environmentDirty = false;

        //Load / create character
        var characterPrefab = Resources.Load<GameObject>("Character/Character");
        character = Instantiate(characterPrefab) as GameObject;
        LevelTransition.startIntro();

        var fpsInputController = character.GetComponent<FPSInputController>();
        // Unlike changeLevel, this path adds the character's environment effect when OnParticles
        // is set.
        if (OnParticles)
        {
            if (fpsInputController.environmentEffect)
            {
                GameObject.Destroy(fpsInputController.environmentEffect);
            }
            var characterEnvironmentPrefab = Resources.Load<GameObject>("Environment/Character" + environment);

            if (characterEnvironmentPrefab)
            {
                fpsInputController.environmentEffect = Instantiate(characterEnvironmentPrefab);
                fpsInputController.environmentEffect.transform.parent = character.transform;
            }

        }
        OneLiners.levelChanged(199, character.GetComponent<GameManager>());
    }

    /// <summary>
    /// Rebuilds a level from an editor or workshop file. It clears everything, including the
    /// character, and creates each object in the file. It also writes a metadata record at index
    /// 198, so the rest of the game can treat the file like any other level.
    /// </summary>
    public void loadLevelFromEditor(string path) {
        currentLevel = 198;							//Level editor level index
        changeLevelSignal = -1;						//Reset level change signal

        DestroyImmediate(character);
        DestroyImmediate(transientLevelContainer);
        DestroyImmediate(level);
        DestroyImmediate(environmentContainer);

        transientLevelContainer = new GameObject();
        transientLevelContainer.name = "TransientLevelContainer";

        var isLoadingFromWorkshop = true;
        // The loaded data supplies the environment, level name, times, version and the list of
        // placed objects.
        var data = LevelEditor.loadLevelData(path, isLoadingFromWorkshop);

        //Generate & setup level
        level = new GameObject();                   //Create level object
        level.transform.name = "Level";             //Rename level transform
        // The level root sits at the origin with scale 2, and the placed objects are parented
        // under it.
        level.transform.localScale = new Vector3(2, 2, 2);

        // A missing or empty environment name falls back to Hell1.
        var env = string.IsNullOrEmpty(data.environment) ? "Hell1" : data.environment;
        var environment = Instantiate(Resources.Load<GameObject>("Environment/" + env)); //Load environment                        //Set skybox
        RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + env);
        var effectsPrefab = Resources.Load<GameObject>("Environment/Effects" + env); //Load effects
        var environmentEffects = effectsPrefab != null ? Instantiate(effectsPrefab) : null;//Create environment effects
        //Setup containers
        environmentContainer = new GameObject();    //Create parent for environment
        environmentContainer.name = "EnvironmentContainer";
        environment.transform.parent = environmentContainer.transform;               //Parent environment to new container
        //Give effects traces to the container
        if (environmentEffects != null) environmentEffects.transform.parent = environmentContainer.transform;
        environmentDirty = false;

        // envIndex is -1 when the name is not in the environment list.
        var envIndex = Array.IndexOf(LevelMetadata.environments, env);
        LevelMetadata.levels[198] = new LevelMetadata.Record(
            data.levelName,
            data.skullTime,
            data.uberTime,
            new Vector3(0, 10f, 0f),
            Quaternion.identity,
            envIndex,
            true
        );

        // The first pass groups objects whose name contains "waypoint" by base name. Their owners
        // collect them in the second pass.
        var waypointData = new Dictionary<string, List<LevelEditor.EdObjectData>>();
        for (var i = 0; i < data.edObjectsData.Count; i++) {
            var edObjectData = data.edObjectsData[i];

            if (edObjectData.name.IndexOf("waypoint") != -1) {
                var waypointName = LevelEditor.getWaypointBaseName(edObjectData.name);
                if (!waypointData.ContainsKey(waypointName)) {
                    waypointData[waypointName] = new List<LevelEditor.EdObjectData>();
                }
                waypointData[waypointName].Add(edObjectData);
            }
        }

        // Only workshop levels check saved progress. getCurrentLevelData creates the record when
        // none exists yet.
        var tauntAlreadyFound = startedFrom == StartedFrom.WORKSHOP && getCurrentLevelData().tauntFound;

        // Ids are given in file order, counting only objects that are actually created, so they
        // run from 0 without gaps.
        var levelObjIdx = 0;
        for (var i = 0; i < data.edObjectsData.Count; i++) {
            var edObjectData = data.edObjectsData[i];
            if (edObjectData.name.IndexOf("waypoint") != -1) continue;

            var prefab = edObjectData.prefab;
            if (tauntAlreadyFound && prefab == "ED_Taunt") {
                continue;
            }

            // "ED_Character" loads from Character/, every other prefab from Props/, and the "ED_"
            // prefix is removed. The character is created without a parent and is converted to
            // world space below.
            var prefabDir = prefab == "ED_Character" ? "Character/" : "Props/";
            var prefabName = prefab.StartsWith("ED_") ? prefab.Substring("ED_".Length) : prefab;
            var parent = prefab != "ED_Character" ? level.transform : null;
            var edObject = Instantiate(
                Resources.Load<GameObject>(prefabDir + prefabName),
                edObjectData.position,
                edObjectData.rotation,
                parent
            );

            edObject.name = edObjectData.name;

            if (edObjectData.waypoints.Count > 0) {
                // The owner's own name must match a base name gathered in the first pass,
                // otherwise this lookup throws.
                var waypointEdObjectsData = waypointData[edObjectData.name];
                var waypoints = new MovingPlatform.Waypoint[waypointEdObjectsData.Count];
                for (var j = 0; j < waypointEdObjectsData.Count; j++) {
                    var waypointEdObjectData = waypointEdObjectsData[j];
                    var waypointEdObject = LevelEditor.edObjectFromEdData(waypointEdObjectData, true);
                    LevelEditor.parentObjectKeepScale(waypointEdObject, level);

                    // Durations and waits are stored in milliseconds: 1500 becomes 1.5 seconds.
                    // index is the waypoint's position in the owner's list, and sortInPlace orders
                    // the array afterwards.
                    waypoints[j] = new MovingPlatform.Waypoint {
                        duration = LevelEditor.getIntProperty(waypointEdObjectData, "duration").value * 0.001f,
                        position = waypointEdObject.transform.localPosition,
                        rotation = waypointEdObject.transform.rotation,
                        wait = LevelEditor.getIntProperty(waypointEdObjectData, "waitTime").value * 0.001f,
                        index = edObjectData.waypoints.IndexOf(waypointEdObjectData.name),
                    };

                    // The temporary waypoint object is needed only to read its transform relative
                    // to the level.
                    DestroyImmediate(waypointEdObject);
                }
                var movingPlatform = edObject.AddComponent<MovingPlatform>();
                movingPlatform.waypoints = MovingPlatform.sortInPlace(waypoints);
                // "loop" and "loopBounce" set the matching flag. Any other value leaves both off.
                var loopVal = LevelEditor.getStringProperty(edObjectData, "loop").value;
                movingPlatform.loop = loopVal == "loop";
                movingPlatform.loopBounce = loopVal == "loopBounce";
                movingPlatform.delay = LevelEditor.getIntProperty(edObjectData, "delay").value * 0.001f;
                // A true startActive becomes 2 and a false one becomes 0.
                movingPlatform.startActiveValue = LevelEditor.getBoolProperty(edObjectData, "startActive").value ? 2 : 0;
                movingPlatform.triggersRequired = LevelEditor.getIntProperty(edObjectData, "triggersRequired").value;
            }

            if (edObjectData.activateTargets.Count > 0) {
                var triggeObject = edObject.GetComponentInChildren<TriggerObject>();
                if (triggeObject) {
                    triggeObject.activateTargets = edObjectData.activateTargets.ToArray();
                }

                var ringTrigger = edObject.GetComponent<RingTrigger>();
                if (ringTrigger) {
                    ringTrigger.activateTargets = edObjectData.activateTargets.ToArray();
                }
            }

            if (prefab == "ED_Character") {
                character = edObject;
                character.name = "Character(Clone)";
                // Set Character world pos
                var characterWorldPos = level.transform.TransformPoint(character.transform.position);
                character.transform.position = characterWorldPos;

                var fpsInputController = character.GetComponent<FPSInputController>();
                // The spawn values keep the file's raw position and rotation, not the converted
                // world position.
                fpsInputController.originalPosition = edObjectData.position;
                fpsInputController.originalRotation = edObjectData.rotation;
                if (fpsInputController.environmentEffect)
                {
                    Destroy(fpsInputController.environmentEffect);
                }

                var editorEnvironmentPrefab = Resources.Load<GameObject>("Environment/Character" + env);
                if (editorEnvironmentPrefab)
                {
                    fpsInputController.environmentEffect = Instantiate(editorEnvironmentPrefab);
                    fpsInputController.environmentEffect.transform.parent = character.transform;
                }

            }
            else if (prefab == "ED_SpikesAnimated") {
                var spikesAnimated = edObject.GetComponentInChildren<SpikesAnimated>();
                // Spike times are in milliseconds. triggersRequired is read only from files with
                // version above 0.
                spikesAnimated.startDelay = LevelEditor.getIntProperty(edObjectData, "startDelay").value * 0.001f;
                spikesAnimated.upTime = LevelEditor.getIntProperty(edObjectData, "outTime").value * 0.001f;
                spikesAnimated.downTime = LevelEditor.getIntProperty(edObjectData, "downTime").value * 0.001f;
                spikesAnimated.activeOnStartup = LevelEditor.getBoolProperty(edObjectData, "activeOnStartup").value;
                spikesAnimated.muteSound = LevelEditor.getBoolProperty(edObjectData, "muteSounds").value;
                if (data.version > 0) {
                    spikesAnimated.triggersRequired = LevelEditor.getIntProperty(edObjectData, "triggersRequired").value;
                }
            }
            else if (prefab == "ED_Saw" || prefab == "ED_SawBig") {
                var saw = edObject.GetComponentInChildren<Saw>();
                saw.rotationSpeed = LevelEditor.getIntProperty(edObjectData, "rotationSpeed").value;
                // flipDirection reverses the saw by negating initialDirection.
                if (LevelEditor.getBoolProperty(edObjectData, "flipDirection").value) {
                    saw.initialDirection *= -1;
                }
            }
            else if (prefab == "ED_DartGun") {
                var dartGun = edObject.GetComponentInChildren<DartGun>();
                dartGun.startActiveValue = LevelEditor.getBoolProperty(edObjectData, "startActive").value;
                dartGun.triggersRequired = LevelEditor.getIntProperty(edObjectData, "triggersRequired").value;
                dartGun.delay = LevelEditor.getIntProperty(edObjectData, "delay").value * 0.001f;
            }
            else if (prefab == "ED_Axe") {
                var axeAnimation = edObject.GetComponentInChildren<AxeAnimation>();
                axeAnimation.speed = LevelEditor.getIntProperty(edObjectData, "speed").value;
                axeAnimation.angleRange = LevelEditor.getIntProperty(edObjectData, "angleRange").value;
                axeAnimation.startActiveValue = LevelEditor.getBoolProperty(edObjectData, "startActive").value;
                axeAnimation.triggersRequired = LevelEditor.getIntProperty(edObjectData, "triggersRequired").value;
                axeAnimation.offset = LevelEditor.getIntProperty(edObjectData, "offset").value;
            }
            else if (prefab == "ED_BounceSpeaker") {
                var collisionRule = edObject.GetComponent<CollisionRule>();
                collisionRule.bounceFactor = LevelEditor.getIntProperty(edObjectData, "bounceFactor").value;
                collisionRule.bounceFactorProjectile = LevelEditor.getIntProperty(edObjectData, "bounceFactorProjectile").value;
                // For files with version above 0, both bounce factors are divided by 1000 after
                // reading.
                if (data.version > 0) {
                    collisionRule.bounceFactor /= 1000;
                    collisionRule.bounceFactorProjectile /= 1000;
                }
            }
            else if (prefab == "ED_RingTrigger") {
                var ringTrigger = edObject.GetComponent<RingTrigger>();
                // A true startActive sets the ring trigger's state to 1, and a false one sets it
                // to 0.
                ringTrigger.triggeredState = (TriggerState)(LevelEditor.getBoolProperty(edObjectData, "startActive").value ? 1 : 0);
            }

            var visibility = LevelEditor.getIntProperty(edObjectData, "Visibility");
            // A visibility of 0, or no visibility property, adds nothing. A value of 1 makes the
            // object shadow-only, and any other nonzero value makes it real-only.
            if (visibility != null && visibility.value != 0) {
                edObject.AddComponent<ShadowWorld>().worldType = (visibility.value == 1) ? ShadowWorld.WorldType.SHADOW : ShadowWorld.WorldType.REAL;
            }
            levelObjects[levelObjIdx] = edObject;

            var idObject = edObject.AddComponent<LevelObjectId>();
            idObject.id = levelObjIdx++;
        }

        // Collected after all objects exist, including the ShadowWorld components added above.
        shadowWorldObjects = level.GetComponentsInChildren<ShadowWorld>();

        scanAndReplaceMaterials(level.transform, env);
        LevelTransition.startIntro();
        OneLiners.levelChanged(198, character.GetComponent<GameManager>());
    }

    /// <summary>
    /// Called with a parent, it creates the crusher and records its starting position. Called
    /// without a parent, it moves the existing crusher back to that position, which fails if no
    /// crusher has been made yet.
    /// </summary>
    static void createCrusher(Transform parent = null) {
        if (parent != null) {
            endlessModeCrusher = Instantiate((GameObject)Resources.Load("Props/Crusher"));
            endlessModeCrusher.transform.SetParent(parent);
            endlessModeCrusherOriginalPosition = endlessModeCrusher.transform.position;
        } else {
            endlessModeCrusher.transform.position = endlessModeCrusherOriginalPosition;
        }
    }

    /// <summary>
    /// Sends each non-null category of a generated packet to the pool. Decor platforms go through
    /// the same CreatePlatforms call as solid ones.
    /// </summary>
    static void createPacketData(ProcGen.Algorithm.Packet packet) {
        //Platforms (or anything we can determine is 'solid' we assume is 'platform')
        if (packet.platforms != null)
            EndlessModeObjPool.instanceRef.CreatePlatforms(packet.platforms);
        //Decor platforms
        if (packet.decorPlatforms != null)
            EndlessModeObjPool.instanceRef.CreatePlatforms(packet.decorPlatforms);
        //Instances (like traps, moving platforms, etc.)
        if (packet.instances != null)
            EndlessModeObjPool.instanceRef.CreateInstances(packet.instances);
        //Walls
        if (packet.walls != null)
            EndlessModeObjPool.instanceRef.CreateWalls(packet.walls);
        //Premade sections
        if (packet.premades != null)
            EndlessModeObjPool.instanceRef.CreatePremades(packet.premades);
    }

    /// <summary>
    /// Builds the starting platform mesh and feeds it in as a packet holding only that platform,
    /// placed at (16, 14, -2).
    /// </summary>
    static void createSpawnPlatform() {
        // Create sp platform data
        var mdArr = ProcGen.MeshGenerator.GeneratePlatformMeshes(new ProcGen.Algorithm.PlatformData(2));
        var renderMesh = ProcGen.MeshGenerator.GenerateRenderMesh(mdArr);
        var platform = new ProcGen.Algorithm.Platform(renderMesh, mdArr, new Vector3(16f, 14f, -2f));
        createPacketData(new ProcGen.Algorithm.Packet(new ProcGen.Algorithm.Platform[] { platform }, null, null));	//Spawn platform
    }

    /// <summary>
    /// A request is kept only when nothing is queued or waiting on a transition. Any extra requests
    /// made before LateUpdate runs are dropped.
    /// </summary>
    static public void startLevel(int levelIndex) {
        if (changeLevelSignalAfterTransition == -1 && changeLevelSignal == -1) {
            changeLevelSignal = levelIndex;
        }
    }

    /// <summary>
    /// Runs the character's late update before any level swap, so it acts on the level that was
    /// current during this frame.
    /// </summary>
    void LateUpdate() {
        if (character) {
            character.GetComponent<GameManager>().performLateUpdate();
        }

        if (changeLevelSignal != -1) {
            // Outside speedrun, asking for the level already loaded restarts it in place, with no
            // outro.
            var sameEnvironment = !isSpeedrun() && changeLevelSignal == currentLevel && changeLevelSignal != -1;
            // A real change with a live character plays the outro first and defers the load.
            // Without a character, the level loads at once.
            if (character && !sameEnvironment) {
                LevelTransition.startOutro();
                changeLevelSignalAfterTransition = changeLevelSignal;
            } else {
                changeLevel(changeLevelSignal);
            }
            changeLevelSignal = -1;
        }

        // The deferred load runs on the first LateUpdate after LevelTransition reports that the
        // outro is over.
        if (changeLevelSignalAfterTransition != -1 && LevelTransition.transitionEnded()) {
            changeLevel(changeLevelSignalAfterTransition);
            changeLevelSignalAfterTransition = -1;
        }

        commonLateUpdate();
    }

    void Update() {
        Hud.update();
        //AUTO GENERATE PLATFORMS !!!
        if (isEndless()) {
            runEndlessModeSpawner();
        }

        // F5 always reloads the "Game" scene, whatever scene is active.
        if (Input.GetKeyDown(KeyCode.F5)) {
            SceneManager.LoadScene("Game");
        }

    }

    /// <summary>
    /// Keeps the generator a fixed lead ahead of the character and retires pieces left behind.
    /// </summary>
    void runEndlessModeSpawner() {
        // One generator unit is used per 4 world units of z, and the cast truncates. For example,
        // at z = 100 the target is 25 + 20 = 45. If spawnedDistance is 40, then 5 more units are
        // requested, and the destroy check gets 100 - 80 = 20.
        var checkDist = (int)(character.transform.position.z / 4) + endlessModeSpawnDistance;	//Compare current position to spawn distance
        var difference = checkDist - procGenAlg.spawnedDistance;                //Determine the difference (ie. whats left to render)
        if (difference > 0) {                                                   //If positive, continue rendering and spawn new platforms.
            createPacketData(procGenAlg.Get(difference));							//Spawn more platforms
            EndlessModeObjPool.instanceRef.RunDestroyCheck((int)character.transform.position.z - endlessModeSpawnDistance * 4);	//Check for cleanup
        }
    }

    /// <summary>
    /// Runs each late update to handle cursor focus, set the time scale, grant the full-game
    /// achievement and track typed letters. The Game scene and other scenes can both call it.
    /// </summary>
    static public void commonLateUpdate() {
        // A left click while unfocused locks the cursor and restores focus.
        if (!inFocus && Input.GetMouseButtonDown(0)) {
            GameCursor.lockCursor();
            inFocus = true;
        }

        // Only in the editor, pressing Escape or seeing the cursor while focused unlocks the
        // cursor and drops focus.
        if (Input.GetKeyDown(KeyCode.Escape) || (inFocus == true && Cursor.visible == true)) {
            if (Application.isEditor) {
                GameCursor.unlockCursor();
                inFocus = false;
            }
        }

        // Outside replays, losing focus stops time, and slowTimeModifierSignal scales it: focused
        // with a signal of 0.5 gives 0.5. Replays use their own speed instead.
        if (!Replay.playing) {
            Time.timeScale = (inFocus ? 1.0f : 0f) * 1.0f * slowTimeModifierSignal;
        } else {
            Time.timeScale = Replay.replaySpeed;
        }

        // An open menu or a debug HUD that holds the mouse freezes time, whatever was set above.
        if (Hud.showMenu || DebugHud.isCapturingMouse()) {
            Time.timeScale = 0f;
        }

        // fix: lose cursor when press mouse when cursor is unlocked
        if (!Application.isEditor && !Cursor.visible) {
            Cursor.visible = false;
        }

        // While focused with a hidden cursor, the lock is re-applied every frame.
        if (inFocus && !Cursor.visible) {
            GameCursor.syncCursorLock();
        }

        // fullGameAchievementSaved limits the save to once per run of the program, even though the
        // check repeats every frame.
        if (MainMenu.sixSixSixPercentage() == 666) {
            if (!fullGameAchievementSaved) {
                SeumSteam.saveAchievement("FullGame");
                fullGameAchievementSaved = true;
            }
        }

        // Cleared after use, so the multiplier lasts one frame unless it is set again.
        slowTimeModifierSignal = 1f;

        var input = Input.inputString;
        for (var i = 0; i < input.Length; i++) {
            var ch = input[i];
            // Only letters count. Each one shifts the buffer left by one and is stored upper-cased
            // in the last slot, so the buffer always holds the latest 18 letters.
            if (Char.IsLetter(ch)) {
                for (var j = 0; j < 17; j++) {
                    builder[j] = builder[j + 1];
                }
                builder[17] = Char.ToUpper(ch);
            }
        }

        // On Return, the MD5 digest of the buffer is compared with the stored digest, and a match
        // calls SeumKnights.knightPlayer.
        if (Input.GetKeyDown(KeyCode.Return)) {
            if (Md5Sum(builder.ToString()) == "608f2398da5a3760699b47981c4d2c27") {
                SeumKnights.knightPlayer();
            }
        }
    }

    /// <summary>
    /// Returns the lowercase hex MD5 digest of the string's UTF-8 bytes.
    /// </summary>
    static string Md5Sum(string strToEncrypt) {
        System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
        byte[] bytes = ue.GetBytes(strToEncrypt);
        var md5 = new MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(bytes);
        string hashString = "";
        // Each byte becomes two hex characters with a leading zero where needed, so 0x0A becomes
        // "0a". The 16 bytes give 32 characters, so the final padding changes nothing.
        for (int i = 0; i < hashBytes.Length; i++) {
            hashString += System.Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
        }
        return hashString.PadLeft(32, '0');
    }

    /// <summary>
    /// Returns the progress record for the level being played. A main-menu launch indexes the
    /// account's campaign levels by currentLevel. Any other launch finds or creates a workshop
    /// record keyed by ugcLevelId.
    /// </summary>
    static public LevelData getCurrentLevelData() {
        LevelData levelData = null;
        if (startedFrom == StartedFrom.MAIN_MENU) {
            levelData = Accounts.current.levels[currentLevel];
        } else {
            if (Accounts.current.workshopLevels == null) {
                Accounts.current.workshopLevels = new List<WorkshopLevelData>();
            }
            foreach (var workshopLevelData in Accounts.current.workshopLevels) {
                if (workshopLevelData.levelId == ugcLevelId) {
                    // A stored record from another revision is reset to empty progress and takes
                    // the new revision: a stored revision of 3 with a current revision of 4 loses
                    // its progress.
                    if (workshopLevelData.levelRev != ugcLevelRev) {
                        workshopLevelData.levelRev = ugcLevelRev;
                        workshopLevelData.levelData = new LevelData();
                    }
                    levelData = workshopLevelData.levelData;
                    break;
                }
            }

            // A workshop level seen for the first time gets a new record, which is added to the
            // account.
            if (levelData == null) {
                var workshopLevelData = new WorkshopLevelData();
                workshopLevelData.levelId = ugcLevelId;
                workshopLevelData.levelRev = ugcLevelRev;
                workshopLevelData.levelData = new LevelData();
                Accounts.current.workshopLevels.Add(workshopLevelData);
                levelData = workshopLevelData.levelData;
            }
        }
        return levelData;
    }

    /// <summary>
    /// These mode checks compare the active scene's name, so they change as soon as a different
    /// scene loads.
    /// </summary>
    static public bool isSinglePlayer() {
        return SceneManager.GetActiveScene().name == "Game";
    }

    static public bool isEndless() {
        return SceneManager.GetActiveScene().name == "EndlessMode";
    }

    static public bool isSpeedrun() {
        return SceneManager.GetActiveScene().name == "Speedrun";
    }

    /// <summary>
    /// True when that DLC's bundle is loaded, using the enum value as the slot index.
    /// </summary>
    static public bool hasDLC(DLC dlc) {
        return dlcAssets[(int)dlc] != null;
    }

    static public bool ownsDLC(DLC dlc) {
        return false;
    }

    static public bool isGamepad() {
        return false;
    }
    static public float Yaxis;
    public static bool OnParticles;
    public static bool OnEffect;
    public static bool DLCNOTHEME;
    public static bool DLCSKY;
    public void OnGUI()
    {
        Hud.draw();
        // Stores the character's height on every GUI event, so other code can read it through
        // Yaxis.
        Yaxis = character.transform.position.y;
    }

    struct Sphere {
        public Vector3 position;
        public float radius;
    }
}
