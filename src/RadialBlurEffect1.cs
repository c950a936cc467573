using UnityEngine;

/// <summary>
/// The radial blur image effect of a camera: how strong the blur is and the size of the sharp
/// centre. Nothing is drawn here; the settings are kept for the renderer.
/// </summary>
public class RadialBlurEffect1 : MonoBehaviour
{
    public float blurFactor = 0f;
    public float blurCenterSize = 0f;
}
