/*
 * Serializable ModifyType values plus per-object float settings and an AnimationCurve.
 */
using UnityEngine;

[System.Serializable]
public enum ModifyType
{
    NONE = 0,
    /// <summary>
    /// Values are powers of two, so they can be combined bitwise: POSITION | ROTATION = 3.
    /// </summary>
    POSITION = 1 << 0,
    ROTATION = 1 << 1,
}

[System.Serializable]
public class ModifyData
{
    public GameObject name;
    public ModifyType type;
    public float initialPos;
    public float upRange;
    public float downRange;
    public AnimationCurve curve;
}
