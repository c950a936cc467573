// Stand-in for NGUI's UISprite (not the real plug-in)
using UnityEngine;

public class UISprite : UIBasicSprite
{
    UIAtlas mAtlas;
    [SerializeField] string mSpriteName;

    public UIAtlas atlas
    {
        get { return mAtlas; }
        // Only stores the atlas; NGUI also marks the sprite changed and, when no sprite name is
        // set, picks the atlas's first sprite.
        set { mAtlas = value; }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }

    public bool isValid { get { return GetAtlasSprite() != null; } }

    public override string ScreenText => spriteName;

    public override Material material
    {
        get { return mAtlas != null && mAtlas.spriteMaterial != null ? mAtlas.spriteMaterial : mMat; }
        set { mMat = value; }
    }

    public override Texture mainTexture
    {
        get { Material m = material; return m != null ? m.mainTexture : null; }
        set { }
    }

    public UISpriteData GetAtlasSprite()
    {
        if (mAtlas == null || string.IsNullOrEmpty(mSpriteName)) return null;
        return mAtlas.GetSprite(mSpriteName);
    }

    /// Sizes the widget to the sprite's own size (simple and filled sprites only, as NGUI does).
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (mType != Type.Simple && mType != Type.Filled) return;
        UISpriteData sd = GetAtlasSprite();
        if (sd == null) return;
        if (sd.width > 0 && sd.height > 0) SetDimensions(sd.width, sd.height);
    }
}
