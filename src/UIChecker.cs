/*
 * Static helpers for common NGUI and Unity tasks: sprites, activation, parenting, button clicks,
 * label text and colour, and scroll view offsets. Most of them do nothing when the target is null,
 * so callers can skip their own checks. Overloads funnel into one implementation. Every SetParent
 * variant ends in the two-Transform version with the active flag, and every AddBtnAndClick ends in
 * AddClick. Colour strings are parsed once and then kept in a shared dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 方便操作和统一规范
/// </summary>
public static class UIChecker
{
    /// <summary>
    /// Maps a colour string to its parsed Color and is filled by getColorByString. Keys are the
    /// exact strings, so "FF0000FF" and "ff0000ff" are stored as separate entries.
    /// </summary>
    public static Dictionary<string, Color> colorDic = new Dictionary<string, Color>();

    public static void UpdateAnchors(UIRect uirect)
    {
        if (uirect != null)
            uirect.UpdateAnchors();
    }

    /// <summary>
    /// The atlas goes through SetAtlas, so passing a null atlas clears the sprite's current atlas
    /// rather than keeping it.
    /// </summary>
    public static void SetSprite(UISprite sp, string spriteName, UIAtlas atlas)
    {
        if (null != sp)
        {
            SetAtlas(sp, atlas);
            sp.spriteName = spriteName;
        }
    }

    public static void SetSprite(UISprite sp, string spriteName)
    {
        if (null != sp)
        {
            sp.spriteName = spriteName;
        }
    }

    /// <summary>
    /// A non-null vAtlas is assigned, and a null one is assigned too, so leaving out the argument
    /// clears the sprite's atlas.
    /// </summary>
    public static void SetAtlas(UISprite sprite, UIAtlas vAtlas = null)
    {
        if (sprite == null)
        {
            return;
        }
        else if (null != vAtlas)
        {
            sprite.atlas = vAtlas;
        }
        else
        {
            sprite.atlas = null;
        }
    }

    /// <summary>
    /// GameObject.SetActive is only called when the state differs, so an object already in the
    /// requested state is left untouched.
    /// </summary>
    public static void SetActive(GameObject obj, bool active)
    {
        if (obj != null && obj.activeSelf != active)
            obj.SetActive(active);
    }

    public static void SetActive(Transform obj, bool active)
    {
        SetActive(obj?.gameObject, active);
    }

    public static void SetParent(GameObject child, GameObject parent)
    {
        SetParent(child?.transform, parent?.transform);
    }

    public static void SetParent(Transform child, GameObject parent)
    {
        SetParent(child, parent?.transform);
    }

    public static void SetParent(GameObject child, Transform parent)
    {
        SetParent(child?.transform, parent);
    }

    /// <summary>
    /// A null child or parent makes the call do nothing. Otherwise it forwards with active set to
    /// true, so the reparented child is also activated.
    /// </summary>
    public static void SetParent(Transform childTr, Transform parent)
    {
        if (null == childTr || null == parent)
        {
            return;
        }

        SetParent(childTr, parent, true);

    }

    public static void SetParent(Transform childTr, Transform parent, bool active = true)
    {
        if (null == childTr || null == parent)
        {
            return;
        }

        // After reparenting, local position, rotation and scale are reset, so the child sits at
        // the parent's origin with unit scale before its active state is applied.
        childTr.SetParent(parent);
        childTr.localPosition = Vector3.zero;
        childTr.localScale = Vector3.one;
        childTr.localEulerAngles = Vector3.zero;

        SetActive(childTr, active);
    }

    /// <summary>
    /// Existing handlers are cleared before the new one is added, so onClick ends up holding only
    /// this callback. A null button does nothing.
    /// </summary>
    public static void AddClick(UIButton btn, EventDelegate.Callback onClick)
    {
        if (btn != null && btn.onClick.Count > 0)
        {
            btn?.onClick.Clear();
        }
        btn?.onClick.Add(new EventDelegate(onClick));
    }

    public static void AddClick(UIButton btn, EventDelegate.CallbackWithGO onClick)
    {
        if (btn?.onClick.Count > 0)
        {
            btn?.onClick.Clear();
        }
        // The callback is wrapped in a parameterless delegate that passes the button's own
        // GameObject.
        btn?.onClick.Add(new EventDelegate(() =>
        {
            onClick?.Invoke(btn.gameObject);
        }));
    }

    /// <summary>
    /// Reuses the UIButton already on go or adds one, then replaces its click handlers with
    /// onClick.
    /// </summary>
    public static UIButton AddBtnAndClick(GameObject go, EventDelegate.Callback onClick)
    {
        var btn = go.GetComponent<UIButton>();
        if (null == btn)
        {
            btn = go.AddComponent<UIButton>();
        }
        AddClick(btn, onClick);
        return btn;
    }

    public static UIButton AddBtnAndClick(GameObject go, EventDelegate.CallbackWithGO onClick)
    {
        var btn = go.GetComponent<UIButton>();
        if (null == btn)
        {
            btn = go.AddComponent<UIButton>();
        }
        // The GameObject-taking callback receives go, the object the button sits on.
        AddClick(btn, () =>
        {
            onClick?.Invoke(go);
        });
        return btn;
    }

    public static UIButton AddBtnAndClick(Transform go, EventDelegate.Callback onClick)
    {
        return AddBtnAndClick(go.gameObject, onClick);
    }

    public static void SetEnable(UIButton btn, bool active)
    {
        if (null != btn)
        {
            btn.isEnabled = active;
        }
    }

    public static void SetLabel(this UILabel label, string content)
    {
        if (label == null)
        {
            return;
        }

        // Null and empty content both leave the label showing an empty string.
        if (string.IsNullOrEmpty(content))
        {
            label.text = string.Empty;
            return;
        }

        label.text = content;
    }

    public static void SetLabelColor(UILabel label, string color)
    {
        if (label == null)
        {
            return;
        }

        // Drops the first and last characters, so "[ff8000ff]" becomes "ff8000ff", which
        // getColorByString reads as eight hex digits.
        color = color.Substring(1, color.Length - 2);
        label.color = getColorByString(color);
    }

    /// <summary>
    /// Parses an RRGGBBAA hex string into a Color and checks the cache first. A 10-character string
    /// has its first and last characters skipped, and an 8-character string is read whole. Any
    /// other length returns white without being cached.
    /// </summary>
    public static Color getColorByString(string str)
    {
        Color color = Color.white;
        if (colorDic.TryGetValue(str, out color))
        {
            return color;
        }

        int startIndex;
        int endIndex;

        if (str.Length == 10)
        {
            startIndex = 1;
            endIndex = 9;
        }
        else if (str.Length == 8)
        {
            startIndex = 0;
            endIndex = 8;
        }
        else
        {
            return Color.white;
        }

        int colorR = 0;
        int colorG = 0;
        int colorB = 0;
        int colorA = 0;
        int data16 = 0;
        for (int i = startIndex; i < endIndex; i++)
        {
            char ch = str[i];
            // Converts one hex digit. 'a'-'f' minus 87 and 'A'-'F' minus 55 give 10-15, and
            // '0'-'9' minus 48 gives 0-9.
            if (ch >= 'a')
                data16 = data16 * 16 + ch - 87;
            else if (ch >= 'A')
                data16 = data16 * 16 + ch - 55;
            else
                data16 = data16 * 16 + ch - 48;
            // Each odd offset closes a two-digit pair. For "ff8000ff", offsets 0-1 give R=255, 2-3
            // give G=128, 4-5 give B=0 and 6-7 give A=255, which yields (1, 0.502, 0, 1).
            switch (i - startIndex)
            {
                case 1:
                    colorR = data16;
                    data16 = 0;
                    break;

                case 3:
                    colorG = data16;
                    data16 = 0;
                    break;

                case 5:
                    colorB = data16;
                    data16 = 0;
                    break;

                case 7:
                    colorA = data16;
                    data16 = 0;
                    break;
            }
        }
        color = new Color(colorR / 255.0f, colorG / 255.0f, colorB / 255.0f, colorA / 255.0f);

        // The colour is stored under the original string, so later calls with the same string
        // return it from the cache.
        colorDic.Add(str, color);

        return color;
    }

    /// <summary>
    /// 对滚动视图的位置做偏移
    /// </summary>
    public static void SetScrollViewOffset(UIScrollView sc, float offsetY, bool isNeedResetPosition = true, float offsetX = 0)
    {
        if (sc == null)
        {
            return;
        }
        // Resetting first makes the offset relative to the scroll view's reset position rather
        // than its current scroll.
        if (isNeedResetPosition)
        {
            sc.ResetPosition();
        }
        var uiPanel = sc.GetComponent<UIPanel>();
        if (uiPanel == null)
        {
            return;
        }
        // The panel is moved by the offset while its clip offset moves by the negation, so the
        // clipped window stays put on screen and the content inside shifts.
        uiPanel.clipOffset += new Vector2(-offsetX, -offsetY);
        uiPanel.transform.localPosition += new Vector3(offsetX, offsetY, 0);
    }
}
