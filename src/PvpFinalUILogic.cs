using UnityEngine;

/// <summary>
/// Result window that shows either the win or the lose panel. Which one is chosen by the event
/// fired once the window's prefab has loaded.
/// </summary>
public class PvpFinalUILogic : ComponentBase
{
    public GameObject WinPanel = null;
    public GameObject LosePanel = null;

    /// <summary>
    /// The handlers are registered in OnEnable, so they are in place before ToShowWin or ToShowLose
    /// can fire the events, also each time the window is shown again.
    /// </summary>
    public override void Awake()
    {
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_PvPWin, InitWinPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_PvPLose, InitLosePanel);
    }

    /// <summary>
    /// OnDisable unregisters the handlers that OnEnable registered, so a disabled window no longer
    /// reacts to the win and lose events.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_PvPWin, InitWinPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_PvPLose, InitLosePanel);
    }

    public void OnCloseBtnClick()
    {
        UIManager.CloseUI((int)EUIID.PvpFinalResultUI);
    }

    /// <summary>
    /// This only activates the panel. If both events fire on one instance, both panels end up
    /// active, because neither handler hides the other.
    /// </summary>
    private void InitWinPanel()
    {
        WinPanel.SetActive(true);
    }

    private void InitLosePanel()
    {
        LosePanel.SetActive(true);
    }

    // 外部调用接口
    /// <summary>
    /// 打开胜利面板
    /// </summary>
    public static void ShowWinPanel()
    {
        // The panel cannot be switched on here, because the UI is loaded asynchronously. ToShowWin
        // does it when the load completes.
        UIManager.ShowUI((int)EUIID.PvpFinalResultUI, ToShowWin);
    }

    /// <summary>
    /// 打开失败面板
    /// </summary>
    public static void ShowLosePanel()
    {
        UIManager.ShowUI((int)EUIID.PvpFinalResultUI, ToShowLose);
    }

    // 由于打开UI需要加载prefab，加载完成是异步的，通过回调处理事件
    private static void ToShowWin(bool bSuccess, params object[] param)
    {
        // If the load failed there is no listener to switch a panel on, so no event is fired.
        if (!bSuccess)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_PvPWin);
    }

    private static void ToShowLose(bool bSuccess, params object[] param)
    {
        if (!bSuccess)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_PvPLose);
    }

}
