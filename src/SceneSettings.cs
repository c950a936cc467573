/*
 * Renames its object to Settings on start; Unity adds both required components.
 */
using UnityEngine;

[RequireComponent(typeof(HeightFog))]
[RequireComponent(typeof(CameraCullSpherical))]

public class SceneSettings : MonoBehaviour
{
    void Start()
    {
        this.gameObject.name = "Settings";
    }
}
