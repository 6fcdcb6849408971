/*
 * Lists nine icon values; the default, zero, is None, the first member.
 */
using UnityEngine;

public enum IconButtonType
{
    None,
    Settings,
    Help,
    Play,
    Remove,
    AddWaypoint,
    Target,
    Origin,
    Camera
}
