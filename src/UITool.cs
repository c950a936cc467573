using System;
using System.Text;
using Shark;
using UnityEngine;

/// <summary>
/// Small helpers of the UI code: reusing grid children, attribute names and "name：value" text,
/// time and count-down strings, the realm (TelvarelJie) icon, the scene label, the bulk draw
/// counts and the shield-word check of player input.
/// </summary>
public static class UITool
{
    /// <summary>Bulk draws of fifty need this VIP level.</summary>
    public const int DRAW_FIFTY_VIP_LEVEL = 4;
    public const int TEN_DRAW_TIMES = 10;
    public const int MORE_DRAW_TIMES = 50;

    #region grid children

    /// <summary>
    /// The nIndex-th child of parent, shown; when the parent has fewer children a copy of prefab
    /// is added as that child.
    /// </summary>
    public static GameObject GetOrCreateGo(int nIndex, Transform parent, GameObject prefab)
    {
        if (parent == null)
        {
            return null;
        }
        GameObject go;
        if (nIndex >= 0 && nIndex < parent.childCount)
        {
            go = parent.GetChild(nIndex).gameObject;
        }
        else
        {
            if (prefab == null)
            {
                return null;
            }
            go = UnityEngine.Object.Instantiate(prefab) as GameObject;
            SetParent(go.transform, parent);
        }
        go.SetActive(true);
        return go;
    }

    /// <summary>Hides the children of parent from nStartIndex on.</summary>
    public static void SetChildActiveFalse(int nStartIndex, Transform parent)
    {
        if (parent == null)
        {
            return;
        }
        for (int i = Math.Max(nStartIndex, 0); i < parent.childCount; i++)
        {
            parent.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>Puts child under parent keeping its local position, rotation and scale.</summary>
    public static void SetParent(Transform child, Transform parent)
    {
        if (child == null)
        {
            return;
        }
        Vector3 pos = child.localPosition;
        Quaternion rot = child.localRotation;
        Vector3 scale = child.localScale;
        child.parent = parent;
        child.localPosition = pos;
        child.localRotation = rot;
        child.localScale = scale;
    }

    /// <summary>
    /// Whether the point a ray hit on a UI object lies on a visible part of it: the object and its
    /// widget are shown and not fully transparent.
    /// </summary>
    public static bool IsHitVisibal(Vector3 hitPoint, GameObject go)
    {
        if (go == null || !go.activeInHierarchy)
        {
            return false;
        }
        UIWidget widget = go.GetComponent<UIWidget>();
        return widget == null || widget.alpha > 0.01f;
    }

    #endregion

    #region attribute text

    /// <summary>The attribute's name; with bFormat its characters are spaced to the common width.</summary>
    public static string GetFormatAttrName(int nAttrId, bool bFormat = true)
    {
        string name = StrDictionary.GetClientDictionaryString(nAttrId);
        return bFormat ? SpreadName(name) : name;
    }

    /// <summary>
    /// "name：value" text whose name part (before strSplit) is spaced to the common width of four
    /// characters, so that the values of several lines line up.
    /// </summary>
    public static string FormatAttrStr(this string text, string strSplit)
    {
        if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(strSplit))
        {
            return text;
        }
        int idx = text.IndexOf(strSplit, StringComparison.Ordinal);
        if (idx < 0)
        {
            return SpreadName(text);
        }
        return SpreadName(text.Substring(0, idx)) + text.Substring(idx);
    }

    /// <summary>The label's "name：value" text spaced like FormatAttrStr.</summary>
    public static void AdjustLabelXSpace(UILabel label, string strSplit)
    {
        if (label == null)
        {
            return;
        }
        label.text = FormatAttrStr(label.text, strSplit);
    }

    /// <summary>Two-character names become "X  Y", three-character ones "X Y Z"; others stay.</summary>
    private static string SpreadName(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return name;
        }
        if (name.Length == 2)
        {
            return name[0] + "    " + name[1];
        }
        if (name.Length == 3)
        {
            return name[0] + " " + name[1] + " " + name[2];
        }
        return name;
    }

    /// <summary>The passive skill's description from its dictionary string.</summary>
    public static string GetPassiveDesc(Tab_PassiveSkillBase skill)
    {
        if (skill == null)
        {
            return string.Empty;
        }
        return StrDictionary.GetClientDictionaryString(skill.SkillDescId);
    }

    /// <summary>The realm step icon of the realm (BigLevel) value.</summary>
    public static string GetTelvarelJieSprite(int nRealm)
    {
        return "TelvarelJie_" + Math.Max(nRealm, 0);
    }

    /// <summary>The floor's name: "N层".</summary>
    public static string GetFloorName(int nFloor)
    {
        return nFloor + "层";
    }

    /// <summary>The scene's name on the label; with bShowLine the line (instance) number follows.</summary>
    public static void SetSceneLabel(UILabel label, int nSceneClassId, int nSceneInstId, bool bShowLine = false)
    {
        if (label == null)
        {
            return;
        }
        Tab_SceneClass scene = DataInstance<Tab_SceneClass>.Instance.GetDataById(nSceneClassId);
        string name = scene != null ? scene.Name : string.Empty;
        if (bShowLine && nSceneInstId >= 0)
        {
            name = string.Format("{0}({1})", name, nSceneInstId + 1);
        }
        label.text = name;
    }

    #endregion

    #region time text

    private static string HourMinSec(long nSeconds)
    {
        if (nSeconds < 0)
        {
            nSeconds = 0;
        }
        return string.Format("{0:D2}:{1:D2}:{2:D2}", nSeconds / 3600, nSeconds % 3600 / 60, nSeconds % 60);
    }

    /// <summary>Seconds as "HH:MM:SS".</summary>
    public static string GetLeftTimeString(long nSeconds)
    {
        return HourMinSec(nSeconds);
    }

    /// <summary>Seconds as "HH:MM:SS".</summary>
    public static string GetTimeStringBySec(long nSeconds)
    {
        return HourMinSec(nSeconds);
    }

    /// <summary>Seconds as "MM:SS" (minutes keep counting past the hour).</summary>
    public static string GetTimeFromSecond(long nSeconds)
    {
        if (nSeconds < 0)
        {
            nSeconds = 0;
        }
        return string.Format("{0:D2}:{1:D2}", nSeconds / 60, nSeconds % 60);
    }

    /// <summary>Seconds as "MM:SS".</summary>
    public static string GetTimeString(long nSeconds)
    {
        return GetTimeFromSecond(nSeconds);
    }

    /// <summary>Time from now (server ms) to the end time (server ms) as "HH:MM:SS".</summary>
    public static string GetLeftTime(long nEndTime)
    {
        return HourMinSec((nEndTime - ServerTimeHelper.CurServerTime) / 1000);
    }

    /// <summary>Time from now (server ms) to the end time (server ms) as "MM:SS".</summary>
    public static string GetLeftTimeMinAndSec(long nEndTime)
    {
        return GetTimeFromSecond((nEndTime - ServerTimeHelper.CurServerTime) / 1000);
    }

    /// <summary>A kill time (Unix seconds) as local "MM-dd HH:mm".</summary>
    public static string GetWorldBossKillTime(long nUnixSeconds)
    {
        DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(nUnixSeconds).ToLocalTime();
        return time.ToString("MM-dd HH:mm");
    }

    #endregion

    #region draws and input

    /// <summary>Bulk draws of fifty are open to players of VIP level DRAW_FIFTY_VIP_LEVEL and up.</summary>
    public static bool CanDrawFifty()
    {
        return GameManager.gameManager.PlayerDataPool.VipLvl >= DRAW_FIFTY_VIP_LEVEL;
    }

    public static int GetTenDrawTimes()
    {
        return TEN_DRAW_TIMES;
    }

    /// <summary>Draws of the "more" button: fifty when allowed, otherwise ten.</summary>
    public static int GetMoreDrawTimes()
    {
        return CanDrawFifty() ? MORE_DRAW_TIMES : TEN_DRAW_TIMES;
    }

    /// <summary>The text holds a shielded word: the shield check changes it.</summary>
    public static bool HaveShieldStr(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }
        return ChatTool.CheckShieldString(text) != text;
    }

    #endregion
}
