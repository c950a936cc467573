// Stand-in for NGUI's UITexture (not the real plug-in)
using UnityEngine;

public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;
    Shader mShader;

    public override Texture mainTexture
    {
        get { return mTexture != null ? mTexture : (mMat != null ? mMat.mainTexture : null); }
        // Just stores it; real NGUI also marks the widget changed to redraw it.
        set { mTexture = value; }
    }

    public Shader shader
    {
        get { return mShader != null ? mShader : (mMat != null ? mMat.shader : null); }
        set { mShader = value; }
    }


    /// Sizes the widget to the texture's size.
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        Texture tex = mainTexture;
        if (tex == null || (mType != Type.Simple && mType != Type.Filled)) return;
        if (tex.width > 0 && tex.height > 0) SetDimensions(tex.width, tex.height);
    }
}
