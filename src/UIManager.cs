/*
 * Opens, shows, hides and destroys UI windows by their numeric UI id, keeping the single
 * scene-wide manager in m_Instance once Awake has run. ShowUI looks up the window's UIPathData and
 * reuses an already instanced object, queues behind a load in flight, or starts one. The loader
 * reports back through OnLoadUIFinish, which parents the object under the root for its type,
 * records it in m_OpenedUI and m_OpenedPath, attaches the logic component found by reflection, and
 * opens it for every waiting request. Full (base) windows form a history in m_CurUIId and
 * m_CacheLastUIIds that CloseUI unwinds. Static helpers format labels, sprites and attribute
 * values for all windows.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using Shark;
using Games.GlobeDefine;

/// <summary>
/// Opens and closes the UI windows by their Tab_UIInfo id. A window's prefab is loaded through
/// UILoadTask, put under the root of its kind (base, pop-up, tip, message), and gets the logic
/// component whose class is named like the prefab. Also the small label/sprite helpers all windows
/// share.
/// </summary>
public class UIManager
{
    public class eUIAnim
    {
        public const int PopAlpha = 0;
        public const int PopScale = 1;
        public const int PopMove = 2;
        public const int None = 3;
    }

    /// <summary>
    /// Each mode's value is a UI id, so CloseUI(UIMode) only casts it to int.
    /// </summary>
    public enum UIMode
    {
        UM_GanEnHuiKui = UIInfo.GanEnHuiKui,
    }

    // The UI ids that windows name by their function.
    public class System
    {
        public const int GuShenUpgrade = UIInfo.GuShenLevelUpTip;
    }

    private static UIManager m_Instance = null;
    /// <summary>
    /// Null until Awake runs, and most static members dereference it without a check, so Awake must
    /// come first.
    /// </summary>
    public static UIManager Instance()
    {
        return m_Instance;
    }

    /// <summary>
    /// The base window on screen, or -1 when there is none.
    /// </summary>
    public int m_CurUIId = -1;
    /// <summary>
    /// Base windows hidden by a newer base window, most recent on top; CloseUI pops them to bring
    /// one back. Ids may be stale and are skipped when popped.
    /// </summary>
    public Stack<int> m_CacheLastUIIds = new Stack<int>();
    public Transform BaseUIRoot;
    public Transform PopUIRoot;
    public Transform TipUIRoot;
    public Transform MessageUIRoot;
    public GameObject ClickEffect;
    /// <summary>
    /// Transform of the base window on screen, kept in step with m_CurUIId.
    /// </summary>
    public Transform CurUIItem;

    private GameObject m_UIRoot;
    /// <summary>
    /// Every instanced window, shown or hidden, by UI id. A value can be a Unity-destroyed object,
    /// so readers test it against null.
    /// </summary>
    private Dictionary<int, GameObject> m_OpenedUI = new Dictionary<int, GameObject>();
    /// <summary>
    /// Same keys as m_OpenedUI; used to learn each open window's type.
    /// </summary>
    private Dictionary<int, UIPathData> m_OpenedPath = new Dictionary<int, UIPathData>();
    /// <summary>
    /// A key is present while that window's load is in flight. The list holds only later requests
    /// for the same id; the request that started the load comes back as the task itself.
    /// </summary>
    private Dictionary<int, List<UILoadTask>> m_Loading = new Dictionary<int, List<UILoadTask>>();
    /// <summary>
    /// Logic components of instanced windows, ticked by Update and found by object in
    /// FindPanelComp.
    /// </summary>
    private List<ComponentBase> m_PanelComps = new List<ComponentBase>();
    /// <summary>
    /// Info for one window id, moved into m_CacheUIInfo when that window is next shown.
    /// </summary>
    private Dictionary<int, int> m_CacheUIInfoToUI = new Dictionary<int, int>();
    private Dictionary<string, GameObject> m_Masks = new Dictionary<string, GameObject>();
    /// <summary>
    /// Info read by the next window through GetCacheUIInfo; -1 means none.
    /// </summary>
    private int m_CacheUIInfo = -1;
    private bool m_HasCacheClickedEquip = false;
    private long m_CacheClickedEquip = 0;
    private bool m_ShowNoLimitUI = true;

    /// <summary>
    /// Reuses a "UI Root" already in the scene, with any child roots of the same names, and keeps
    /// it across scene loads, so windows under it survive a scene change.
    /// </summary>
    public void Awake()
    {
        m_Instance = this;
        m_UIRoot = GameObject.Find("UI Root");
        if (m_UIRoot == null)
        {
            m_UIRoot = new GameObject("UI Root");
            m_UIRoot.AddComponent<UIRoot>();
        }
        GameObject.DontDestroyOnLoad(m_UIRoot);
        BaseUIRoot = GetOrCreateRoot("BaseUIRoot");
        PopUIRoot = GetOrCreateRoot("PopUIRoot");
        TipUIRoot = GetOrCreateRoot("TipUIRoot");
        MessageUIRoot = GetOrCreateRoot("MessageUIRoot");
        ClickEffect = GetOrCreateRoot("ClickEffectRoot").gameObject;
        ClickEffect.SetActive(false);
        // Lets a button's EventDelegate reach the window logic through CallOnWindow.
        EventDelegate.CallOnWindow = CallOnWindow;
    }

    /// <summary>
    /// A method that a window prefab's button names (as its EventDelegate would, e.g. a close), called on the logic
    /// component of the button's object or of the nearest parent whose component has it.
    /// </summary>
    private static bool CallOnWindow(GameObject go, string methodName)
    {
        // Walks from the clicked object up to the scene root. The first component exposing a
        // parameterless method of that name gets it invoked, and the walk stops. GetMethod(string,
        // Type[]) finds public methods only.
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            Dictionary<string, ComponentBase> comps;
            if (ComponentFactory.allShowComponents == null || !ComponentFactory.allShowComponents.TryGetValue(t.gameObject.GetInstanceID(), out comps))
            {
                continue;
            }
            foreach (ComponentBase comp in comps.Values)
            {
                MethodInfo method = comp.GetType().GetMethod(methodName, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(comp, null);
                    return true;
                }
            }
        }
        return false;
    }

    private Transform GetOrCreateRoot(string name)
    {
        // Transform.Find looks only at direct children. A new root gets the default layer, which
        // windows then copy in OnLoadUIFinish.
        Transform t = m_UIRoot.transform.Find(name);
        if (t == null)
        {
            t = new GameObject(name).transform;
            t.parent = m_UIRoot.transform;
            t.localPosition = Vector3.zero;
            t.localScale = Vector3.one;
        }
        return t;
    }

    public void Update()
    {
        for (int i = 0; i < m_PanelComps.Count; i++)
        {
            ComponentBase comp = m_PanelComps[i];
            // Components with IsUpdateTimer set are not ticked here.
            if (comp != null && !comp.IsUpdateTimer)
            {
                comp.ProcessUpdate();
            }
        }
    }

    public void Reset()
    {
        // Keys are copied first because DestroyUI removes entries while the loop runs. The login
        // window alone survives and becomes the current window.
        List<int> ids = new List<int>(m_OpenedUI.Keys);
        for (int i = 0; i < ids.Count; i++)
        {
            if (ids[i] != UIInfo.UILoginInfo)
            {
                DestroyUI(ids[i]);
            }
        }
        // A load already in flight still reaches OnLoadUIFinish and opens, but the requests queued
        // behind it are dropped.
        m_Loading.Clear();
        m_CacheLastUIIds.Clear();
        m_CacheUIInfoToUI.Clear();
        m_CacheUIInfo = -1;
        m_CurUIId = m_OpenedUI.ContainsKey(UIInfo.UILoginInfo) ? UIInfo.UILoginInfo : -1;
    }

    public void OnChangeScene()
    {
        // Base windows stay, as their root is kept across scene loads.
        CloseAllPopUI();
        CloseAllTipUI();
    }

    public Transform GetUIRootTransform()
    {
        return m_UIRoot.transform;
    }

    private Transform RootOf(UIPathData data)
    {
        // TYPE_BASE and any type not listed go under BaseUIRoot.
        switch (data.uiType)
        {
            case UIPathData.UIType.TYPE_POP: return PopUIRoot;
            case UIPathData.UIType.TYPE_TIP: return TipUIRoot;
            case UIPathData.UIType.TYPE_MESSAGE: return MessageUIRoot;
            default: return BaseUIRoot;
        }
    }

    #region open and close

    public static void ShowUI(int nUIId, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        m_Instance.DoShowUI(nUIId, delOpenUI, param);
    }

    /// <summary>
    /// Callbacks receive param unchanged. A missing Tab_UIInfo row answers false at once.
    /// </summary>
    private void DoShowUI(int nUIId, UILoadTask.OnOpenUIDelegate delOpenUI, object[] param)
    {
        UIPathData pathData = UIPathData.GetUIPathData(nUIId);
        if (pathData == null)
        {
            LogModule.ErrorLog("UIManager.ShowUI: no Tab_UIInfo row for " + nUIId);
            if (delOpenUI != null)
            {
                delOpenUI(false, param);
            }
            return;
        }
        int info;
        // The per-window info is used once. Example: AddCacheUIInfoToUI(5, 2) then ShowUI(5) sets
        // m_CacheUIInfo to 2 and drops the entry, so a second ShowUI(5) leaves m_CacheUIInfo as it
        // is.
        if (m_CacheUIInfoToUI.TryGetValue(nUIId, out info))
        {
            m_CacheUIInfo = info;
            m_CacheUIInfoToUI.Remove(nUIId);
        }

        // The path is prefixed by GetUIDir: "Bag" loads "UI/Bag", while "NewUI/Bag" is used as
        // given.
        UILoadTask task = new UILoadTask(GetUIDir(pathData.Path) + pathData.Path, pathData, delOpenUI, param);
        GameObject go;
        // A window already instanced (even hidden) opens synchronously, so delOpenUI runs before
        // ShowUI returns.
        if (m_OpenedUI.TryGetValue(nUIId, out go) && go != null)
        {
            task.InstGO = go;
            OpenLoadedUI(nUIId, pathData, task);
            return;
        }

        List<UILoadTask> waiting;
        if (m_Loading.TryGetValue(nUIId, out waiting))
        {
            // A second request during a load waits for the same object and starts no second load.
            waiting.Add(task);
            return;
        }
        m_Loading[nUIId] = new List<UILoadTask>();
        // A hook set on UILoadTask replaces the default loader.
        if (UILoadTask._actExecute != null)
        {
            UILoadTask._actExecute(task);
        }
        else
        {
            ResourceLoadDel.OnLoadUI(task);
        }
    }

    /// <summary>
    /// Called by the UI loader once the window's prefab is instanced (InstGO null if it failed).
    /// </summary>
    public void OnLoadUIFinish(UILoadTask task)
    {
        // The in-flight marker is cleared before anything else, so a failed load does not block
        // later ShowUI calls for the id.
        UIPathData pathData = task.m_UIPathData as UIPathData;
        List<UILoadTask> waiting = null;
        if (pathData != null && m_Loading.TryGetValue(pathData.Id, out waiting))
        {
            m_Loading.Remove(pathData.Id);
        }
        if (pathData == null || task.InstGO == null)
        {
            if (task.m_OnOpen != null)
            {
                task.m_OnOpen(false, task.m_Param);
            }
            return;
        }

        GameObject go = task.InstGO;
        // The object takes the row's Name, which GetUIByName and GetWindowClass both match on.
        go.name = pathData.Name;
        Transform root = RootOf(pathData);
        go.transform.parent = root;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.layer = root.gameObject.layer;
        // Recorded before the logic is initialised so that a CloseUI during ProcessInit can remove
        // the entry, which the check below then sees.
        m_OpenedUI[pathData.Id] = go;
        m_OpenedPath[pathData.Id] = pathData;

        Type compType = GetWindowClass(pathData.Name);
        if (compType != null)
        {
            ComponentBase comp = ComponentFactory.Inst.CheckAndCreateComponent(go, compType, false);
            comp.IsPanel = true;
            if (!m_PanelComps.Contains(comp))
            {
                m_PanelComps.Add(comp);
            }
            comp.ProcessInit(go);
            // A window closed during its own Awake is torn down now that Awake is over, as Unity
            // destroys an object at the end of the frame, not inside the call (DestroyUI).
            if (!m_OpenedUI.ContainsKey(pathData.Id))
            {
                ComponentFactory.Inst.RemoveComponent(comp);
                if (task.m_OnOpen != null)
                {
                    task.m_OnOpen(false, task.m_Param);
                }
                return;
            }
        }

        // Queued requests reuse the same object. For a base window only the first call touches the
        // history, as m_CurUIId already equals the id afterwards.
        OpenLoadedUI(pathData.Id, pathData, task);
        if (waiting != null)
        {
            for (int i = 0; i < waiting.Count; i++)
            {
                waiting[i].InstGO = go;
                OpenLoadedUI(pathData.Id, pathData, waiting[i]);
            }
        }
    }

    private static Dictionary<string, Type> m_WindowClasses = null;

    /// <summary>
    /// The logic class of a window by its name (the last part of its Path): the ComponentBase class
    /// of that name, in any namespace (one without a namespace first). Null if there is none.
    /// </summary>
    public static Type GetWindowClass(string name)
    {
        // Built once, on the first call, from the types of UIManager's own assembly.
        if (m_WindowClasses == null)
        {
            m_WindowClasses = new Dictionary<string, Type>();
            foreach (Type t in typeof(UIManager).Assembly.GetTypes())
            {
                // On a name clash a type without a namespace replaces any other; between two
                // namespaced types the one met first in GetTypes stays. Example: Game.Bag and a
                // global Bag give the global Bag.
                if (typeof(ComponentBase).IsAssignableFrom(t) && !t.IsAbstract && !t.IsNested
                    && (!m_WindowClasses.ContainsKey(t.Name) || t.Namespace == null))
                {
                    m_WindowClasses[t.Name] = t;
                }
            }
        }
        Type type;
        // A null name answers null without touching the dictionary, whose TryGetValue would throw
        // on it.
        return name != null && m_WindowClasses.TryGetValue(name, out type) ? type : null;
    }

    private void OpenLoadedUI(int nUIId, UIPathData pathData, UILoadTask task)
    {
        GameObject go = task.InstGO;
        // Pop-up, tip and message windows are shown without touching the history. Example: base 10
        // on screen, ShowUI(20) of a base window hides 10, pushes it and makes 20 current; closing
        // 20 later pops and shows 10.
        if (pathData.uiType == UIPathData.UIType.TYPE_BASE)
        {
            if (m_CurUIId != nUIId)
            {
                // Only one full window at a time: the one before it is hidden and remembered.
                if (m_CurUIId >= 0 && m_OpenedUI.ContainsKey(m_CurUIId))
                {
                    HideUI(m_CurUIId);
                    m_CacheLastUIIds.Push(m_CurUIId);
                }
                m_CurUIId = nUIId;
            }
            // Set even when the current window is reopened.
            CurUIItem = go.transform;
        }
        ShowObj(go);
        if (task.m_OnOpen != null)
        {
            task.m_OnOpen(true, task.m_Param);
        }
    }

    private void ShowObj(GameObject go)
    {
        // A window with logic is shown through its SetRootObjActive instead of SetActive on the
        // object.
        ComponentBase comp = FindPanelComp(go);
        if (comp != null)
        {
            comp.SetRootObjActive(true);
        }
        else
        {
            go.SetActive(true);
        }
    }

    private void HideUI(int nUIId)
    {
        GameObject go;
        if (!m_OpenedUI.TryGetValue(nUIId, out go) || go == null)
        {
            return;
        }
        ComponentBase comp = FindPanelComp(go);
        if (comp != null)
        {
            comp.SetRootObjActive(false);
        }
        else
        {
            go.SetActive(false);
        }
    }

    private ComponentBase FindPanelComp(GameObject go)
    {
        // Linear match on the component's object, so one logic per window object is assumed.
        for (int i = 0; i < m_PanelComps.Count; i++)
        {
            if (m_PanelComps[i] != null && m_PanelComps[i].gameObject == go)
            {
                return m_PanelComps[i];
            }
        }
        return null;
    }

    private void DestroyUI(int nUIId)
    {
        GameObject go;
        if (m_OpenedUI.TryGetValue(nUIId, out go))
        {
            // Entries go before the object is destroyed, so any check made during teardown already
            // sees the window as closed.
            m_OpenedUI.Remove(nUIId);
            m_OpenedPath.Remove(nUIId);
            if (go != null)
            {
                ComponentBase comp = FindPanelComp(go);
                if (comp != null)
                {
                    m_PanelComps.Remove(comp);
                    // During its Awake (not inited yet) the logic is torn down once Awake returns (OnLoadUIFinish).
                    if (comp.IsInited)
                    {
                        ComponentFactory.Inst.RemoveComponent(comp);
                    }
                }
                // Unity destroys the object at the end of the frame, not inside this call.
                GameObject.Destroy(go);
            }
        }
    }

    // Windows named by one of the other UI enums go by the enum's number.
    public static void ShowUI(global::System.Enum eUIId, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        // global:: is needed because the nested class System hides the System namespace inside
        // UIManager. Convert.ToInt32 throws OverflowException for an enum value outside the int
        // range.
        ShowUI(global::System.Convert.ToInt32(eUIId), delOpenUI, param);
    }

    public static void CloseUI(global::System.Enum eUIId, bool bPlayAni = false, bool bAddHistroy = true, UILoadTask.OnOpenUIDelegate delCloseUI = null, params object[] param)
    {
        CloseUI(global::System.Convert.ToInt32(eUIId), bPlayAni, bAddHistroy, delCloseUI, param);
    }

    public static GameObject GetUIByUIInfo(global::System.Enum eUIId)
    {
        return GetUIByUIInfo(global::System.Convert.ToInt32(eUIId));
    }

    public static void AddCacheUIInfoToUI(global::System.Enum eUIId, int info = 0)
    {
        AddCacheUIInfoToUI(global::System.Convert.ToInt32(eUIId), info);
    }

    public static void CloseUI(UIMode mode)
    {
        CloseUI((int)mode);
    }

    /// <summary>
    /// Tears the window down (its logic's OnDestroy runs; the next ShowUI makes it again). A full
    /// window closed with bAddHistroy brings back the one it covered.
    /// </summary>
    public static void CloseUI(int nUIId, bool bPlayAni = false, bool bAddHistroy = true, UILoadTask.OnOpenUIDelegate delCloseUI = null, params object[] param)
    {
        UIManager mgr = m_Instance;
        if (mgr == null)
        {
            return;
        }
        // A window still loading is not in m_OpenedUI, so closing it answers false and the load
        // still opens it later.
        if (!mgr.m_OpenedUI.ContainsKey(nUIId))
        {
            if (delCloseUI != null)
            {
                delCloseUI(false, param);
            }
            return;
        }
        // Leaving a window drops the page it cached, so the next window opens on its own first
        // page (one being loaded keeps the page it was opened with).
        if (mgr.m_OpenedPath[nUIId].uiType <= UIPathData.UIType.TYPE_POP && mgr.m_Loading.Count == 0)
        {
            mgr.m_CacheUIInfo = -1;
        }
        mgr.DestroyUI(nUIId);
        // The combat settings page opened alone from the offline window (UIOfflineReward.OnClickSetBtn)
        // has no close of its own (its host, the settings window 73, has no class): it goes with that window.
        if (nUIId == UIInfo.OfflineReward)
        {
            CloseUI(UIInfo.CombatSetPanel);
        }
        // Only closing the current base window restores one. Stale ids and the closed id itself
        // are discarded as popped. Example: stack [10, 30] with 30 already closed, closing current
        // 20 discards 30 and shows 10. With bAddHistroy false the stack is kept and no base window
        // is current.
        if (nUIId == mgr.m_CurUIId)
        {
            mgr.m_CurUIId = -1;
            mgr.CurUIItem = null;
            if (bAddHistroy)
            {
                while (mgr.m_CacheLastUIIds.Count > 0)
                {
                    int last = mgr.m_CacheLastUIIds.Pop();
                    if (last != nUIId && mgr.m_OpenedUI.ContainsKey(last))
                    {
                        mgr.m_CurUIId = last;
                        mgr.CurUIItem = mgr.m_OpenedUI[last].transform;
                        mgr.ShowObj(mgr.m_OpenedUI[last]);
                        break;
                    }
                }
            }
        }
        if (delCloseUI != null)
        {
            delCloseUI(true, param);
        }
    }

    public static GameObject GetUIByUIInfo(int nUIId)
    {
        GameObject go;
        // Hidden windows answer null as well as missing ones.
        if (m_Instance != null && m_Instance.m_OpenedUI.TryGetValue(nUIId, out go) && go != null && go.activeSelf)
        {
            return go;
        }
        return null;
    }

    public static GameObject GetUIByName(string name)
    {
        if (m_Instance == null)
        {
            return null;
        }
        foreach (var pair in m_Instance.m_OpenedUI)
        {
            // The first active window with that name, in dictionary order.
            if (pair.Value != null && pair.Value.activeSelf && pair.Value.name == name)
            {
                return pair.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// Only windows active in themselves count. Windows under a root switched off by ShowNoLimitUI
    /// or ClosePopUIRoot still count, since activeSelf ignores the parent.
    /// </summary>
    private List<int> OpenedOfType(UIPathData.UIType type)
    {
        List<int> ids = new List<int>();
        foreach (var pair in m_OpenedPath)
        {
            GameObject go;
            if (pair.Value.uiType == type && m_OpenedUI.TryGetValue(pair.Key, out go) && go != null && go.activeSelf)
            {
                ids.Add(pair.Key);
            }
        }
        return ids;
    }

    public static void CloseAllTipUI()
    {
        if (m_Instance == null) return;
        // The ids are copied into a list first, so CloseUI may change the dictionaries during the
        // loop.
        List<int> ids = m_Instance.OpenedOfType(UIPathData.UIType.TYPE_TIP);
        for (int i = 0; i < ids.Count; i++)
        {
            CloseUI(ids[i]);
        }
    }

    public void CloseAllPopUI()
    {
        List<int> ids = OpenedOfType(UIPathData.UIType.TYPE_POP);
        for (int i = 0; i < ids.Count; i++)
        {
            CloseUI(ids[i]);
        }
    }

    public static bool CheckIsHasTipUI()
    {
        return m_Instance != null && m_Instance.OpenedOfType(UIPathData.UIType.TYPE_TIP).Count > 0;
    }

    public int GetTipUICount()
    {
        return OpenedOfType(UIPathData.UIType.TYPE_TIP).Count;
    }

    public static bool IsHavePopUI()
    {
        return m_Instance != null && m_Instance.OpenedOfType(UIPathData.UIType.TYPE_POP).Count > 0;
    }

    public int SubUICount()
    {
        return OpenedOfType(UIPathData.UIType.TYPE_POP).Count + OpenedOfType(UIPathData.UIType.TYPE_TIP).Count;
    }

    /// <summary>
    /// True with three or more active tip windows.
    /// </summary>
    public bool HaveSopThreeTipPanel
    {
        get { return GetTipUICount() >= 3; }
    }

    public static void ShowPopUIRoot()
    {
        m_Instance.PopUIRoot.gameObject.SetActive(true);
    }

    public static void ClosePopUIRoot()
    {
        m_Instance.PopUIRoot.gameObject.SetActive(false);
    }

    public void CloseOrOpenTipUI(bool bShow)
    {
        TipUIRoot.gameObject.SetActive(bShow);
    }

    public void CloseOrOpenBaseUI(bool bShow)
    {
        BaseUIRoot.gameObject.SetActive(bShow);
    }

    public void CloseOrOpenMesUI(bool bShow)
    {
        MessageUIRoot.gameObject.SetActive(bShow);
    }

    /// <summary>
    /// With false the windows that are not full screens (pop-ups, tips) are hidden.
    /// </summary>
    public void ShowNoLimitUI(bool bShow)
    {
        m_ShowNoLimitUI = bShow;
        PopUIRoot.gameObject.SetActive(bShow);
        TipUIRoot.gameObject.SetActive(bShow);
    }

    /// <summary>
    /// Drops every entry whose object is the component's object, and any entry whose object is
    /// already destroyed; keys are gathered first so the dictionary is not changed while
    /// enumerated.
    /// </summary>
    public void RemoveComponentBase<T>(ComponentBase comp) where T : ComponentBase
    {
        m_PanelComps.Remove(comp);
        List<int> ids = new List<int>();
        foreach (var pair in m_OpenedUI)
        {
            if (pair.Value == null || pair.Value == comp.gameObject)
            {
                ids.Add(pair.Key);
            }
        }
        for (int i = 0; i < ids.Count; i++)
        {
            // The window's logic is disposed: its object goes with it.
            if (m_OpenedUI[ids[i]] != null)
            {
                GameObject.Destroy(m_OpenedUI[ids[i]]);
            }
            m_OpenedUI.Remove(ids[i]);
            m_OpenedPath.Remove(ids[i]);
        }
    }

    // The main screen: the main UI window and the windows that stand on it.
    private static readonly int[] MainUIIds = new int[] { UIInfo.MainUI, UIInfo.JoyStickRoot, UIInfo.MiniMapRoot, UIInfo.MissionShortCut, UIInfo.ChatUI };

    /// <summary>
    /// Only windows already instanced are shown; none is loaded here.
    /// </summary>
    public static void ShowMainUI(float delay = 0)
    {
        for (int i = 0; i < MainUIIds.Length; i++)
        {
            GameObject go;
            if (m_Instance.m_OpenedUI.TryGetValue(MainUIIds[i], out go) && go != null)
            {
                m_Instance.ShowObj(go);
            }
        }
    }

    public static void CloseMainUI(float delay = 0)
    {
        // Hidden, not destroyed, and the history is left as is.
        for (int i = 0; i < MainUIIds.Length; i++)
        {
            m_Instance.HideUI(MainUIIds[i]);
        }
    }

    public static void CloseMainUI_DestinyCopyScene(int delayMs)
    {
        // Milliseconds to seconds: 1500 becomes 1.5.
        CloseMainUI(delayMs / 1000f);
    }

    public static void ShowCreateRoleUI(float delay = 0)
    {
        GameObject go;
        if (m_Instance.m_OpenedUI.TryGetValue(UIInfo.SelectRoleRoot, out go) && go != null)
        {
            m_Instance.ShowObj(go);
        }
    }

    public static void CloseCreateRoleUI(float delay = 0)
    {
        m_Instance.HideUI(UIInfo.SelectRoleRoot);
    }

    public static void CloseTargetInfoBoard()
    {
        CloseUI(UIInfo.TargetBarInfo);
        CloseUI(UIInfo.TargetBarInfo_Other);
    }

    public static bool IsFilterInput()
    {
        // Clicks in the scene are not taken while a pop-up or tip window is up (the floating
        // messages stay up all the time).
        return m_Instance != null && (IsHavePopUI() || CheckIsHasTipUI());
    }

    public static void AddMask(UIPathData data)
    {
        // One mask per window name: a second AddMask for the name does nothing until RemoveMask.
        if (data == null || m_Instance.m_Masks.ContainsKey(data.Name)) return;
        GameObject mask = new GameObject(data.Name + "_Mask");
        mask.transform.parent = m_Instance.RootOf(data);
        mask.transform.localPosition = Vector3.zero;
        mask.transform.localScale = Vector3.one;
        m_Instance.m_Masks[data.Name] = mask;
    }

    public static void RemoveMask(UIPathData data)
    {
        GameObject mask;
        if (data != null && m_Instance.m_Masks.TryGetValue(data.Name, out mask))
        {
            m_Instance.m_Masks.Remove(data.Name);
            GameObject.Destroy(mask);
        }
    }

    #endregion

    #region loading

    public static string GetUIDir(string path)
    {
        // Paths already under "UI/" or "NewUI/", and empty paths, get no prefix.
        if (string.IsNullOrEmpty(path) || path.StartsWith("UI/") || path.StartsWith("NewUI/"))
        {
            return "";
        }
        return "UI/";
    }

    public static void LoadUIPrefab(string path, PrefabLoadTask.OnPrefabLoadDelegate delLoad, object param1 = null, object param2 = null, object param3 = null)
    {
        // The instance is loaded synchronously and the callback runs before this returns.
        PrefabLoadTask task = new PrefabLoadTask(path, delLoad, null, param1, param2, param3);
        task.OnLoadFinish(ResourceLoadDel.LoadInstance(path));
    }

    /// <summary>
    /// Loads a tab page by its own number (a Tab_UISubPanel row, not a window's): the row for the
    /// loading class where there is one, else the row of that number for any loader.
    /// Answers false, with the missing row logged, where there is no row: no callback comes.
    /// </summary>
    public static bool LoadUISubPanel(int nUIId, UILoadTask.OnLoadUIItemDelegate delLoad, object param = null)
    {
        // The host is the class name of the delegate's target; a static or missing delegate gives
        // "", which matches only the generic rows.
        string host = delLoad != null && delLoad.Target != null ? delLoad.Target.GetType().Name : "";
        Tab_UISubPanel data = null;
        foreach (Tab_UISubPanel row in DataInstance<Tab_UISubPanel>.Instance.ListData)
        {
            // A row for the host replaces any earlier pick (the last such row wins), while a
            // generic row is taken only if nothing is picked yet. Example: rows (3, "") and (3,
            // "BagWindow") give BagWindow its own row and every other loader the generic one.
            if (row.Page == nUIId && (row.Host == host || (data == null && row.Host == "")))
            {
                data = row;
            }
        }
        if (data == null)
        {
            LogModule.ErrorLog("UIManager.LoadUISubPanel: no Tab_UISubPanel row for " + nUIId + " (" + host + ")");
            return false;
        }
        GameObject go = ResourceLoadDel.LoadInstance(GetUIDir(data.Path) + data.Path);
        if (go != null && delLoad != null)
        {
            delLoad(go, param);
        }
        // A row whose instance fails to load answers false without a log.
        return go != null;
    }

    public static void LoadUISubPanel(global::System.Enum eUIId, UILoadTask.OnLoadUIItemDelegate delLoad, object param = null)
    {
        // The bool answer is dropped here.
        LoadUISubPanel(global::System.Convert.ToInt32(eUIId), delLoad, param);
    }

    public static GameObject CreateEmptyNode(GameObject parent)
    {
        GameObject go = new GameObject("EmptyNode");
        // Takes the parent's layer; a null parent throws.
        go.layer = parent.layer;
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        return go;
    }

    #endregion

    #region cached info for the next window

    public static void AddCacheUIInfo(int info)
    {
        m_Instance.m_CacheUIInfo = info;
    }

    public static void AddCacheUIInfoToUI(int nUIId, int info = 0)
    {
        m_Instance.m_CacheUIInfoToUI[nUIId] = info;
    }

    public static int GetCacheUIInfo()
    {
        return m_Instance.m_CacheUIInfo;
    }

    public static void RemoveCacheUIInfo()
    {
        m_Instance.m_CacheUIInfo = -1;
    }

    public static void ClearAllCacheUI()
    {
        // Also empties the history, so closing the current base window afterwards restores
        // nothing.
        m_Instance.m_CacheUIInfo = -1;
        m_Instance.m_CacheUIInfoToUI.Clear();
        m_Instance.m_CacheLastUIIds.Clear();
    }

    public static bool ContanisCacheClickedEquip()
    {
        return m_Instance.m_HasCacheClickedEquip;
    }

    public static long GetCacheClickedEquip()
    {
        return m_Instance.m_CacheClickedEquip;
    }

    #endregion

    #region widget helpers

    public static void SetLabel(UILabel label, string text)
    {
        if (label != null)
        {
            label.text = text;
        }
    }

    public static void SetLabelColor(UILabel label, string color)
    {
        if (label == null || string.IsNullOrEmpty(color)) return;
        if (color.StartsWith("["))
        {
            // A colour tag such as [ff0000] in front of the text.
            string text = label.text ?? "";
            // An existing leading tag is replaced only if the first ']' is within the first ten
            // characters. Example: "[ff0000]Hp" with "[00ff00]" becomes "[00ff00]Hp".
            if (text.StartsWith("[") && text.IndexOf(']') > 0 && text.IndexOf(']') <= 9)
            {
                text = text.Substring(text.IndexOf(']') + 1);
            }
            label.text = color + text;
        }
        else
        {
            // A colour without a leading '[' sets the label's own colour instead, leaving its text
            // alone.
            label.color = Utils.GetColorByString(color);
        }
    }

    public static void SetLabelColorByQuality(UILabel label, int quality)
    {
        // A quality outside ItemQualityColor does nothing.
        if (quality >= 0 && quality < ColorManager.ItemQualityColor.Length)
        {
            SetLabelColor(label, ColorManager.ItemQualityColor[quality]);
        }
    }

    /// <summary>
    /// Quality colour for a label on a first-level (full screen) UI: the item quality colour set
    /// on the label itself, so any colour tag in its text stays.
    /// </summary>
    public static void Set1stLevelUILabelColorByQuality(UILabel label, int quality)
    {
        if (label != null && quality >= 0 && quality < ColorManager.ItemQualityColor.Length)
        {
            string color = ColorManager.ItemQualityColor[quality];
            if (!string.IsNullOrEmpty(color))
            {
                // Trim drops brackets only at the ends: "[ff0000]" becomes "ff0000".
                label.color = Utils.GetColorByString(color.Trim('[', ']'));
            }
        }
    }

    public static void SetLabelColorByEnough(UILabel label, bool bEnough)
    {
        if (label != null)
        {
            label.color = bEnough ? Color.white : Color.red;
        }
    }

    public static void SetItemNumLabelByTowColor(UILabel label, long ownNum, long needNum)
    {
        if (label == null) return;
        // Equal counts are enough. Example: own 3, need 5 gives "[ff0000]3[-]/5"; [-] ends the tag
        // so the need keeps the label's colour.
        string color = ownNum >= needNum ? "[00ff00]" : "[ff0000]";
        label.text = color + ownNum + "[-]/" + needNum;
    }

    public static void SetEquipExAttrColorByQuality(UILabel label, Games.Item.CItem item, int index)
    {
        if (label != null && item != null)
        {
            SetLabelColor(label, GameManager.Instance.ColorManager.GetAttrColor(item, index));
        }
    }

    public static void SetLabelProp(UILabel label, int attrId, int attrValue)
    {
        // The attribute id is cast to EPropertyType, so ids and enum values must match. Example: a
        // percent attribute of 1500 gives its name followed by "+15.00%".
        SetLabel(label, GetAttrNameById(attrId) + "+" + GetAttrValueTxt(attrValue, (EPropertyType)attrId));
    }

    public static void SetSprite(UISprite sprite, string name)
    {
        if (sprite != null)
        {
            sprite.spriteName = name;
        }
    }

    public static void SetAtlas(UISprite sprite, UIAtlas atlas)
    {
        if (sprite != null)
        {
            sprite.atlas = atlas;
        }
    }

    public static void SetSkillIcon(UISprite sprite, string icon, int type = 0)
    {
        SetSprite(sprite, icon);
    }

    public static void SetCardIcon(UISprite sprite, string icon, int type = 0)
    {
        SetSprite(sprite, icon);
    }

    public static void SetActIcon(UISprite sprite, string icon, int type = 0)
    {
        SetSprite(sprite, icon);
    }

    public static void SetItemIcon(UISprite sprite, string icon)
    {
        SetSprite(sprite, icon);
    }

    public static void SetItemQualityIcon(UISprite sprite, int quality)
    {
        // Example: quality 3 uses the sprite "quality_3".
        SetSprite(sprite, "quality_" + quality);
    }

    public static void SetTitleAtlas(UISprite sprite, int atlasId)
    {
        // Loaded synchronously on every call; the sprite keeps its atlas if the asset is missing
        // or not a GameObject.
        GameObject atlasGo = ResourceLoadDel.LoadAsset("UI/Atlas/TitleAtlas" + atlasId) as GameObject;
        if (sprite != null && atlasGo != null)
        {
            sprite.atlas = atlasGo.GetComponent<UIAtlas>();
        }
    }

    public static void SetScrollViewOffset(UIScrollView scrollView, float offset, bool bVertical = true, float other = 0)
    {
        if (scrollView == null) return;
        // The position is reset first, so the offset is measured from the start of the view, not
        // added to the last one. Vertical puts offset on y and other on x.
        scrollView.ResetPosition();
        if (bVertical)
        {
            scrollView.MoveRelative(new Vector3(other, offset, 0));
        }
        else
        {
            scrollView.MoveRelative(new Vector3(offset, other, 0));
        }
    }

    public Color getColorByString(string color)
    {
        return Utils.GetColorByString(color);
    }

    public string GetColorString(Color color)
    {
        // Color32 gives 0 to 255 per channel; alpha is dropped. Example: Color.red gives
        // "[ff0000]".
        Color32 c = color;
        return string.Format("[{0:x2}{1:x2}{2:x2}]", c.r, c.g, c.b);
    }

    #endregion

    #region attribute text

    private static bool IsPercentAttr(EPropertyType type)
    {
        // Decided by the enum name alone; an id with no named value yields digits and counts as
        // plain.
        string name = type.ToString();
        return name.Contains("Percent") || name.Contains("Rate") || name.EndsWith("Lv");
    }

    public static string GetAttrNameById(int attrId)
    {
        // The attribute's name is the client dictionary string with the attribute's id.
        return StrDictionary.GetClientDictionaryString(attrId);
    }

    /// <summary>
    /// A rate attribute is kept in ten-thousandths and shows as a percentage with nDigits decimals.
    /// </summary>
    public static string GetAttrValueTxt(long value, EPropertyType type, int nDigits = 2)
    {
        if (IsPercentAttr(type))
        {
            // Example: 1234 gives "12.34%". A negative nDigits counts as 0.
            return (value / 100f).ToString("F" + Mathf.Max(nDigits, 0)) + "%";
        }
        return value.ToString();
    }

    public static string GetAttrValueStringIncOrDel(long value, EPropertyType type)
    {
        // Sign from the value, digits from its magnitude: -250 of a rate gives "-2.50%", and 0
        // gives "+0".
        return (value >= 0 ? "+" : "-") + GetAttrValueTxt(Math.Abs(value), type);
    }

    /// <summary>
    /// attrAndValue packs value * 10000 + attribute id; gives the value's text (callers put the name
    /// and sign in front).
    /// </summary>
    public static string GetAttrValueTxtByAttrAndValue(long attrAndValue)
    {
        // Example: 15000012 gives attribute 12 and value 1500. For a negative total both parts
        // come out negative, since C# % keeps the sign of the dividend.
        int attrId = (int)(attrAndValue % 10000);
        long value = attrAndValue / 10000;
        return GetAttrValueTxt(value, (EPropertyType)attrId);
    }

    public static string GetThousandAttrValueTxtByAttrAndValue(long attrAndValue)
    {
        // The attribute part is ignored. Example: 2500007 gives 250, shown as "25.0%".
        long value = attrAndValue / 10000;
        // Here the value is kept in thousandths.
        return (value / 10f).ToString("F1") + "%";
    }

    #endregion
}
