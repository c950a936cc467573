using UnityEngine;

/// <summary>
/// A box-blur image effect on a camera (the story "depth" shot blurs everything but the subject).
/// The blur material is made from the shader the camera effect manager supplies; blurAmount is
/// the blur radius in pixels.
/// </summary>
[RequireComponent(typeof(Camera))]
public class BoxBlur : MonoBehaviour
{
    public Shader shader;
    public float blurAmount = 10.0f;

    private Material m_Material;

    private Material material
    {
        get
        {
            if (m_Material == null && shader != null)
            {
                m_Material = new Material(shader);
            }
            return m_Material;
        }
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Material mat = material;
        if (mat == null)
        {
            Graphics.Blit(source, destination);
            return;
        }
        mat.SetFloat("_BlurAmount", blurAmount);
        Graphics.Blit(source, destination, mat);
    }

    void OnDisable()
    {
        if (m_Material != null)
        {
            DestroyImmediate(m_Material);
            m_Material = null;
        }
    }
}
