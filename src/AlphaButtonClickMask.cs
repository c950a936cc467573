/*
 * Filters UI raycasts so that clicks on a sprite's nearly transparent pixels are ignored. Start
 * checks once that the Image's sprite texture can be read and logs an error if not.
 * IsRaycastLocationValid then maps each screen point to a texel and accepts the hit only where
 * alpha exceeds 0.1.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 点击检测透明像素
/// </summary>
public class AlphaButtonClickMask : MonoBehaviour, ICanvasRaycastFilter {

    protected UnityEngine.UI.Image _image;

    // Use this for initialization
    public void Start () {
        _image = GetComponent<UnityEngine.UI.Image>();
        Texture2D _texture = _image.sprite.texture;
        bool error = false;
        if (_texture != null)
        {
            try
            {
                // The pixels are read only to trigger the exception Unity raises for a texture
                // that is not readable, and the result is discarded.
                _texture.GetPixels32();
            }
            catch (UnityException e)
            {
                Debug.LogError(e.Message);
                error = true;
            }
        }
        else
        {
            error = true;
        }

        if (error)
        {
            Debug.LogError("This script need an Image with a readbale Texture2D to work.");
        }

    }

    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        Vector2 localPos;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(_image.rectTransform, sp, eventCamera, out localPos);
        Vector2 pivot = _image.rectTransform.pivot;

        // Adding the pivot turns the local point into a 0..1 fraction of the rect; for example,
        // pivot 0.5, local x -50 and width 200 give 0.25.
        Vector2 p = new Vector2(pivot.x + localPos.x / _image.rectTransform.rect.width, pivot.y + localPos.y / _image.rectTransform.rect.height);

        // Maps the fraction into the sprite's sub-rectangle of the texture, and the two divisions
        // below turn that into UVs for GetPixelBilinear.
        Vector2 pos = new Vector2(_image.sprite.rect.x + p.x * _image.sprite.rect.width, _image.sprite.rect.y + p.y * _image.sprite.rect.height);
        pos.x /= _image.sprite.texture.width;
        pos.y /= _image.sprite.texture.height;

        var color = _image.sprite.texture.GetPixelBilinear(pos.x, pos.y);

        return color.a > 0.1f;
    }

}
