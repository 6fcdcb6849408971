using System;
using UnityEngine;

/// <summary>
/// Small helpers around Unity types.
/// </summary>
public class UnityUtils {
    static public Rect moveRect(Rect rect, float x, float y) {
        return new Rect(rect.x + x, rect.y + y, rect.width, rect.height);
    }

    /// <summary>
    /// The colour with its alpha as "#rrggbbaa", for rich-text colour tags.
    /// </summary>
    static public string ColorAlphaToHex(Color color) {
        return "#" + toHexByte(color.r) + toHexByte(color.g) + toHexByte(color.b) + toHexByte(color.a);
    }

    static string toHexByte(float value) {
        return Mathf.RoundToInt(Mathf.Clamp01(value) * 255f).ToString("x2");
    }

    static public Vector3 vectorAbs(Vector3 v) {
        return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z));
    }

    /// <summary>
    /// Compares the current quality level with the one of that name, by their order in the
    /// quality settings.
    /// </summary>
    static public bool checkQualityLevelMoreOrEqual(string name) {
        return QualitySettings.GetQualityLevel() >= Array.IndexOf(QualitySettings.names, name);
    }

    static public bool checkQualityLevelLessOrEqual(string name) {
        return QualitySettings.GetQualityLevel() <= Array.IndexOf(QualitySettings.names, name);
    }
}
