using UnityEngine;

namespace Shark
{
    /// <summary>
    /// The motion blur image effect of a camera: its shader and blur amount. Nothing is drawn
    /// here; the settings are kept for the renderer.
    /// </summary>
    public class MotionBlur : MonoBehaviour
    {
        public Shader shader;
        public float blurAmount = 0f;
    }
}
