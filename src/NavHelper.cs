using UnityEngine;

/// <summary>
/// Small vector helpers for navigation code.
/// </summary>
public class NavHelper
{
    public Vector3 GetVector3Zero()
    {
        return Vector3.zero;
    }
}
