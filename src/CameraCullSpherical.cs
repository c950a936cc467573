/*
 * At Start, turns on spherical per-layer culling for the main camera and applies these distances,
 * but only when the array holds exactly 32 entries.
 */
using UnityEngine;

public class CameraCullSpherical : MonoBehaviour
{
    [HideInInspector]
    public float[] layerCullSpherical = new float[32];
    // Start is called before the first frame update
    void Start()
    {
        MainCamera.camera.layerCullSpherical = true;
        if (null != layerCullSpherical && layerCullSpherical.Length == 32)
        {
            MainCamera.camera.layerCullDistances = layerCullSpherical;    
        }
    }
}
