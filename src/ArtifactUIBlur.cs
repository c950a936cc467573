/*
 * Blurs a camera's rendered image: the frame is shrunk, passed through the blur material a few
 * times with a growing spread, and then scaled back up into the output. The gray and power values
 * are handed to the shader unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArtifactUIBlur : ComponentBase
{
    public Shader BlurShader;
    Material Mat;

    [Range(1, 8), SerializeField]
    //降采样
    public int m_downSample = 2;

    [Range(0, 4), SerializeField]
    //迭代次数
    public int m_iterations = 3;

    [Range(0.2f, 3), SerializeField]
    //模糊范围
    public float m_blurSpread = 0.6f;

    [Range(0, 1)]
    public float m_GrayRange = 0.0f;

    [Range(0, 6)]
    public float m_PowerX = 0.0f;

    [Range(0, 3)]
    public float m_PowerY = 0.0f;

    public override void Awake()
    {
        Mat = new Material(BlurShader);
    }

    protected void OnRenderImage(RenderTexture src, RenderTexture dest)
    {

        // Integer division, so a 1920x1080 source with m_downSample 2 gives 960x540 buffers.
        int rtW = src.width / m_downSample;
        int rtH = src.height / m_downSample;

        RenderTexture temp0 = RenderTexture.GetTemporary(rtW, rtH);
        RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH);
        temp0.filterMode = FilterMode.Bilinear;
        temp1.filterMode = FilterMode.Bilinear;

        // The first blit only copies and shrinks the frame; every blur pass works at the reduced
        // size.
        Graphics.Blit(src, temp0);

        // These three values stay the same on every pass, so they are set once before the loop.
        Mat.SetFloat(ShaderProp.GrayRange, m_GrayRange);
        Mat.SetFloat(ShaderProp.PowerX, m_PowerX);
        Mat.SetFloat(ShaderProp.PowerY, m_PowerY);

        for (int i = 0; i < m_iterations; i++)
        {
            // The spread grows with each pass: with 0.6 the passes use 1.0, 1.6 and 2.2. With zero
            // iterations the output is only the shrunk and re-enlarged copy.
            Mat.SetFloat(ShaderProp.BlurSpread, 1.0f + i * m_blurSpread);
            Graphics.Blit(temp0, temp1, Mat);
            // The result is copied back into temp0 so the next pass, and the final blit, read the
            // latest blurred image.
            Graphics.Blit(temp1, temp0);

        }
        Graphics.Blit(temp0, dest);

        // The temporary textures are returned every frame, so each call fetches fresh ones.
        RenderTexture.ReleaseTemporary(temp0);
        RenderTexture.ReleaseTemporary(temp1);
    }

    protected string ShaderName
    { get { return "Custom/Gaussian Blur"; } }
}
