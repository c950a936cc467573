using UnityEngine;

/// <summary>
/// Marks the root of a group of effects on a model (e.g. an artifact's unlock effects), so the
/// UI can find them with GetComponentsInChildren and show or hide them together.
/// </summary>
public class EffectSettingCollection : MonoBehaviour
{
}
