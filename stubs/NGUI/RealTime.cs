// Stand-in for NGUI's RealTime (not the real plug-in)
using UnityEngine;

/// Time that the time scale does not slow down.
public class RealTime : MonoBehaviour
{
    public static float time { get { return Time.unscaledTime; } }
    public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
