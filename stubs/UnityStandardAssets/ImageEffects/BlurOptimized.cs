// Stand-in for Unity Standard Assets' UnityStandardAssets.ImageEffects.BlurOptimized (not the real package): the blur settings of a camera; no image is blurred.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class BlurOptimized : MonoBehaviour
    {
        [Range(0.0f, 10.0f)] public float blurSize = 3.0f;
    }
}
