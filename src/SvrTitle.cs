/// <summary>
/// The badge a server shows in the server list: a texture from the CDN, a texture from the
/// package (Pargma1 is its name), a sprite of an atlas or a sprite animation of an atlas (Pargma1
/// the atlas, Pargma2 the sprite), with its size and position.
/// </summary>
public class SvrTitle
{
    public const int TYPE_CDN_TEX = 1;
    public const int TYPE_PKG_TEX = 2;
    public const int TYPE_ATLAS = 3;
    public const int TYPE_ATLAS_ANI = 4;

    public int Type = 0;
    public string Pargma1 = "";
    public string Pargma2 = "";
    public int Width = 0;
    public int Height = 0;
    public float X = 0;
    public float Y = 0;
    public float Z = 0;

    public bool IsCDNTex()
    {
        return Type == TYPE_CDN_TEX;
    }

    public bool IsPkgTex()
    {
        return Type == TYPE_PKG_TEX;
    }

    public bool IsAtlas()
    {
        return Type == TYPE_ATLAS;
    }

    public bool IsAtlasAni()
    {
        return Type == TYPE_ATLAS_ANI;
    }
}
