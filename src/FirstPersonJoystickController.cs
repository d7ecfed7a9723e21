/*
 * Declares nine screen regions as TouchPosition, plus a small record pairing an index, a distance
 * and a name.
 */
using UnityEngine;

public enum TouchPosition
{
    Top,
    Middle,
    Bottom,
    TopLeft,
    TopRight,
    MiddleLeft,
    MiddleRight,
    BottomLeft,
    BottomRight,
}

internal struct casthit
{
    public int index;
    public float distance;
    public string name;
}
