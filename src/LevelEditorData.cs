/*
 * Declares the level model and editor metadata types nested in LevelEditor. The [Serializable]
 * classes are written by the binary formatter and JsonUtility for level files and undo copies, and
 * [OptionalField] lets files that lack the later fields still load; the metadata classes are
 * filled from the metadata JSON, and LevelDataStack is the fixed-size ring behind undo and redo.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;

public partial class LevelEditor : MonoBehaviour
{
    /// <summary>
    /// Ring buffer: index is the next slot to write, and count the valid entries, up to capacity.
    /// </summary>
    private class LevelDataStack
    {
        public int index;

        public int count;

        public int capacity;

        public LevelData[] elements;
    }

    [Serializable]
    public class StringPropertyMeta
    {
        public string name;

        public string initialValue;

        /// <summary>
        /// For loop, the inspector reads index 0 as loop, 1 as travel back, and 2 as neither.
        /// </summary>
        public string[] allowedValues;

        public string descriptiveName;

        public string description;

        public bool showInInspector = true;
    }

    [Serializable]
    public class IntPropertyMeta
    {
        public string name;

        public int initialValue;

        public string descriptiveName;

        public string description;

        public bool showInInspector = true;
    }

    [Serializable]
    public class BoolPropertyMeta
    {
        public string name;

        public bool initialValue;

        public string descriptiveName;

        public string description;

        public string[] allowedValues;

        public bool showInInspector = true;
    }

    /// <summary>
    /// One prefab's properties; copyInitialPropertiesFromMetadata turns each entry into a property
    /// on a new record.
    /// </summary>
    [Serializable]
    public class EdObjectMetadata
    {
        public string prefab;

        public StringPropertyMeta[] stringProperties;

        public IntPropertyMeta[] intProperties;

        public BoolPropertyMeta[] boolProperties;
    }

    [Serializable]
    public class EdObjectsMetadata
    {
        public EdObjectMetadata[] metadata;
    }

    [Serializable]
    public class StringProperty
    {
        public string name;

        public string value;
    }

    [Serializable]
    public class IntProperty
    {
        public string name;

        public int value;
    }

    [Serializable]
    public class BoolProperty
    {
        public string name;

        public bool value;
    }

    /// <summary>
    /// One placed object. name ties it to its scene object and is unique per level; waypoints lists
    /// waypoint record names in path order, and activateTargets names the objects this trigger
    /// drives.
    /// </summary>
    [Serializable]
    public class EdObjectData
    {
        public string name;

        public string prefab;

        public Vector3 position;

        public Quaternion rotation;

        public List<StringProperty> stringProperties = new List<StringProperty>();

        public List<IntProperty> intProperties = new List<IntProperty>();

        public List<BoolProperty> boolProperties = new List<BoolProperty>();

        public List<string> waypoints = new List<string>();

        public List<string> activateTargets = new List<string>();
    }

    [Serializable]
    public class LevelData
    {
        public ulong id;

        public string levelName;

        public string levelDescription;

        public int skullTime;

        public int uberTime;

        public List<EdObjectData> edObjectsData;

        /// <summary>
        /// Source of name suffixes; it only grows.
        /// </summary>
        public uint suffixCounter;

        [OptionalField]
        public Vector3 cameraSSPos;

        [OptionalField]
        public Quaternion cameraSSRot;

        [OptionalField]
        public Quaternion cameraChildSSRot;

        [OptionalField]
        public string environment;

        /// <summary>
        /// 0 marks data that createLevelFromData upgrades before setting it to 1.
        /// </summary>
        [OptionalField]
        public uint version;

        [OptionalField]
        public ObjectsSource[] objectSources;
    }

    /// <summary>
    /// Attaches a record to its scene object; the editor's lookups still go by name.
    /// </summary>
    public class EditorObjectId : MonoBehaviour
    {
        public EdObjectData dataRef;
    }

    /// <summary>
    /// Placement tweak for one prefab, read from LevelEditor.offsets.
    /// </summary>
    public class Offset
    {
        public Vector3 position;
        public Quaternion rotation;
        public bool matchRotation;
        public Offset(Vector3 position, Quaternion rotation, bool matchRotation = false)
        {
            this.position = position;
            this.rotation = rotation;
            this.matchRotation = matchRotation;
        }
    }

    public enum ObjectsSource
    {
        DLC1
    }

    /// <summary>
    /// Flags filled by basicLevelValidation.
    /// </summary>
    private struct LevelValidationResult
    {
        public bool hasGate;

        public bool hasCharacter;

        public bool hasTaunt;

        public bool hasTDSotMObjects;
    }

    /// <summary>
    /// Adjacent platforms: top is +z, bottom −z, left −x, right +x.
    /// </summary>
    private struct NeighborPlatforms
    {
        public GameObject left;

        public GameObject right;

        public GameObject top;

        public GameObject bottom;
    }
}
