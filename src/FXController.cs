using UnityEngine;

/// <summary>
/// Sits on an effect prefab. It owns the sounds the effect plays, so they can be stopped
/// before the effect itself goes (e.g. when a model is switched mid-effect).
/// </summary>
public class FXController : MonoBehaviour
{
    /// <summary>Stops and removes the effect's own audio sources; the effect keeps playing silently.</summary>
    public void DestroySoundOfFx()
    {
        AudioSource[] sources = GetComponentsInChildren<AudioSource>(true);
        for (int i = 0; i < sources.Length; i++)
        {
            if (sources[i] != null)
            {
                sources[i].Stop();
                Destroy(sources[i]);
            }
        }
    }
}
