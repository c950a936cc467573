using UnityEngine;

/// <summary>
/// Marks a renderer as part of an effect rather than of the gear it sits on, so the dye and
/// gray tints (FittingTool) leave it alone.
/// </summary>
public class EffectSetting : MonoBehaviour
{
}
