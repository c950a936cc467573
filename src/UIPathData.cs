using System.Collections.Generic;
using Shark;

/// <summary>
/// Where a UI window lives and which root it goes under, read from its Tab_UIInfo row. The window's
/// name (and the class of its logic component) is the last part of the prefab path.
/// </summary>
public class UIPathData
{
    public enum UIType
    {
        TYPE_BASE = 0,
        TYPE_POP = 1,
        TYPE_TIP = 2,
        TYPE_MESSAGE = 3,
    }

    // Sorting layers of the UI roots, by index.
    public static string[] LayerName = new string[] { "Default", "Base", "Pop", "Story", "Tip", "Menu", "Guide", "Message" };

    private static Dictionary<int, UIPathData> m_Cache = new Dictionary<int, UIPathData>();

    public int Id;
    public string Path;
    public string Name;
    public UIType uiType;

    public static UIPathData GetUIPathData(System.Enum eUIId)
    {
        return GetUIPathData(System.Convert.ToInt32(eUIId));
    }

    public static UIPathData GetUIPathData(int id)
    {
        UIPathData data;
        if (m_Cache.TryGetValue(id, out data))
        {
            return data;
        }
        Tab_UIInfo info = DataInstance<Tab_UIInfo>.Instance.GetDataById(id);
        if (info == null || string.IsNullOrEmpty(info.Path))
        {
            return null;
        }
        data = new UIPathData();
        data.Id = id;
        data.Path = info.Path;
        int slash = info.Path.LastIndexOf('/');
        data.Name = slash >= 0 ? info.Path.Substring(slash + 1) : info.Path;
        data.uiType = TypeOfName(data.Name);
        m_Cache[id] = data;
        return data;
    }

    // Tips and message boxes go over the pop-ups, which go over the full windows.
    // The notice (PlacardUI) pops up over the current window.
    private static UIType TypeOfName(string name)
    {
        if (name.Contains("Tip"))
        {
            return UIType.TYPE_TIP;
        }
        if (name.Contains("Message") || name.Contains("MsgBox") || name.Contains("MessageBox"))
        {
            return UIType.TYPE_MESSAGE;
        }
        if (name.Contains("Pop") || name == "PlacardUI")
        {
            return UIType.TYPE_POP;
        }
        return UIType.TYPE_BASE;
    }
}
