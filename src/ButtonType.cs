/*
 * Lists six button states; an unset field defaults to Normal, value zero.
 */
using UnityEngine;

public enum ButtonType
{
    Normal,
    Flashing,
    Disabled,
    DisabledClicksEnabled,
    Selected,
    Green
}
