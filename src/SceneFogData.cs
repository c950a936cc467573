/*
 * Pushes this component's fog settings into global shader properties, so any shader that reads
 * _FogHeight, _FogColor and the rest uses these values.
 */
using UnityEngine;

public class SceneFogData : MonoBehaviour
{
    public float FogHeight = 55;
    [Range(0f, 3f)]
    public float FogDensityValue = 1f;
    public Color FogColor;
    public float FogDistance = 100;
    [Range(0f, 1f)]
    public float FogMaxFactor = 1f;

    private void Awake()
    {
        SetFogParam();
    }

    /// <summary>
    /// Unity calls this in the editor as the scene view redraws, so inspector edits reach the
    /// globals without entering play mode.
    /// </summary>
    private void OnDrawGizmos()
    {
        SetFogParam();
    }

    /// <summary>
    /// Globals are shared across the scene. With several instances, the one that calls this last
    /// sets the values.
    /// </summary>
    private void SetFogParam()
    {
        Shader.SetGlobalFloat("_FogHeight", FogHeight);
        Shader.SetGlobalFloat("_FogDensityValue", FogDensityValue);
        Shader.SetGlobalFloat("_FogDistance", FogDistance);
        Shader.SetGlobalColor("_FogColor", FogColor);
        Shader.SetGlobalFloat("_FogMaxFactor", FogMaxFactor);
    }
}
