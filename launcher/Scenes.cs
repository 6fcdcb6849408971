// The scenes and prefabs that the scripts load, as short builders (the engine's scene and prefab
// files): for each, the objects and components it holds, with the fields the code reads set.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;

public static partial class Scenes {
    public const string First = "MainMenu";

    public static void RegisterAll() {
        registerMenus();
        registerPlay();
        registerEditor();
    }

    /// <summary>A blank clip that lasts the given seconds.</summary>
    public static AudioClip clip(string name, float seconds) {
        return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
    }

    static void registerMenus() {
        EngineHost.RegisterScene("MainMenu", () => {
            new GameObject("MainMenu").AddComponent<MainMenu>().font = Resources.Load<Font>("Fonts/Main");
        });
        foreach (var name in new[] { "StripIntro", "StripOutro1", "StripOutro2" }) {
            EngineHost.RegisterScene(name, () => new GameObject("Strip").AddComponent<Strip>());
        }
        foreach (var name in new[] { "DLC1Intro", "DLC1Outro" }) {
            EngineHost.RegisterScene(name, () => new GameObject("DLCIntroOutro").AddComponent<DLCIntroOutro>());
        }
        EngineHost.RegisterPrefab("Audio/AudioManager", audioManager);
    }

    /// <summary>
    /// The audio manager with every sound filled: one blank clip a sound, two for a list, and the
    /// music tracks of a few minutes each.
    /// </summary>
    static GameObject audioManager() {
        var go = new GameObject("AudioManager");
        var manager = go.AddComponent<AudioManager>();
        manager.masterMixer = new AudioMixer();
        manager.defaultVolumeDimCurve = new AnimationCurve(new Keyframe(0f, 0.3f), new Keyframe(0.8f, 0.3f), new Keyframe(1f, 1f));
        manager._musicTracks = sounds("Music/Track", 10, 180f);
        manager._musicDLC1Tracks = sounds("Music/DLC1Track", 3, 180f);
        manager._menuTrack = sounds("Music/Menu", 1, 120f)[0];
        fillSounds(manager._sounds2D, "Sounds2D/");
        fillSounds(manager._sounds3D, "Sounds3D/");
        fillSounds(manager._soundsUI, "SoundsUI/");
        fillSounds(manager._soundsTest, "SoundsTest/");
        return go;
    }

    static AudioManager.Sound[] sounds(string name, int count, float seconds) {
        var result = new AudioManager.Sound[count];
        for (var i = 0; i < count; i++) {
            result[i] = new AudioManager.Sound { clip = clip(name + i, seconds) };
        }
        return result;
    }

    static void fillSounds(object group, string prefix) {
        foreach (var field in group.GetType().GetFields()) {
            if (field.FieldType == typeof(AudioManager.Sound)) {
                field.SetValue(group, sounds(prefix + field.Name, 1, 1f)[0]);
            } else if (field.FieldType == typeof(AudioManager.Sound[])) {
                field.SetValue(group, sounds(prefix + field.Name, 2, 1f));
            }
        }
    }
}
