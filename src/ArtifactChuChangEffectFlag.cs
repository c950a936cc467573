using UnityEngine;

/// <summary>
/// Marks an artifact's entrance (ChuChang) effects. When the artifact model is shown again the
/// flagged objects under a flagged root are hidden, so the entrance plays only once.
/// </summary>
public class ArtifactChuChangEffectFlag : MonoBehaviour
{
}
