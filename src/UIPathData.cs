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
        data.uiType = TypeOfClass(id, data.Name);
        m_Cache[id] = data;
        return data;
    }

    // The kind of window as its logic class says: a PopUIControl is a pop-up and a tip or a message
    // box is named so (these go over the full windows); a window with its own title bar (a
    // UICommonTitle) is a full window, as are the start's screens (login, loading, role selection,
    // the main UI) and the chapter card; any other window stands over the full window as a pop-up.
    private static UIType TypeOfClass(int id, string name)
    {
        System.Type type = UIManager.GetWindowClass(name);
        if (type != null && typeof(PopUIControl).IsAssignableFrom(type))
        {
            return UIType.TYPE_POP;
        }
        // The attribute-change board (opened at login, never closed) floats its lines over the
        // scene as the floating messages do.
        if (name.Contains("Message") || name.Contains("MsgBox") || id == UIInfo.LeftPropertyChangeUI)
        {
            return UIType.TYPE_MESSAGE;
        }
        if (name.Contains("Tip"))
        {
            return UIType.TYPE_TIP;
        }
        // The chapter card stands in for the main UI: it opens after the pop-ups' root is hidden
        // and puts the main UI back when it goes (EndStoryUILogic.OnDestroy).
        if (id == UIInfo.UILoginInfo || id == UIInfo.UILoadingInfo || id == UIInfo.SelectRoleRoot || id == UIInfo.MainUI || id == UIInfo.MissionChapUI || HasTitleBar(type))
        {
            return UIType.TYPE_BASE;
        }
        return UIType.TYPE_POP;
    }

    private static bool HasTitleBar(System.Type type)
    {
        for (; type != null; type = type.BaseType)
        {
            foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
            {
                if (field.FieldType == typeof(UICommonTitle))
                {
                    return true;
                }
            }
        }
        return false;
    }
}
