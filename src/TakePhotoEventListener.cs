using UnityEngine;

/// <summary>
/// Callbacks of the photo taker: TakePhotoFinishDelegate is given the raw RGBA bytes of the shot,
/// the same shot as PNG and as a texture.
/// </summary>
public class TakePhotoEventListener
{
    public delegate void TakePhotoFinishDelegate(byte[] rawBytes, byte[] pngBytes, Texture2D vPngTexture);
}
