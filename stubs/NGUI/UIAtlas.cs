// Stand-in for NGUI's UIAtlas (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// An atlas keeps a list of named sprites. A sprite asked for that the list does not hold is
/// taken as present with a placeholder size, since no atlas art is shipped.
public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();
    public Material spriteMaterial;

    public Texture texture { get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; } }

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (UISpriteData sd in spriteList) if (sd.name == name) return sd;
        UISpriteData made = new UISpriteData { name = name, width = 64, height = 64 };
        spriteList.Add(made);
        return made;
    }
}
