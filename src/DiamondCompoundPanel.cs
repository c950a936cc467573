using System.Collections.Generic;

/// <summary>
/// The compound screen's frame (UI 211): a row of tabs (first type) each with pages (second
/// type, numbered tab * 10 + page). Event_SetDiamondCompoundPanelActiveTab switches the tab.
/// Whoever opens the screen may leave a start delegate for the normal or the quick compound,
/// which runs once, when the screen has started (at once if it already has).
/// </summary>
public class DiamondCompoundPanel : ComponentBase
{
    public delegate void OnStartDelegate();

    /// <summary>Page numbers of each tab: second type = tab * 10 + page, pages 1 to PagesPerTab.</summary>
    public const int PagesPerTab = 9;

    private OnStartDelegate m_NormalOnStart;
    private OnStartDelegate m_QuickOnStart;
    private bool m_Started = false;

    public int CurSelectFirstType { get; private set; }
    public int CurSelectSecondType { get; private set; }

    public override void Awake()
    {
        CurSelectFirstType = 0;
        CurSelectSecondType = 1;
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, SetActiveTab);
        m_Started = true;
        RunStartDelegates();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, SetActiveTab);
        m_Started = false;
    }

    public void SetNormalOnStartDelegate(OnStartDelegate del)
    {
        m_NormalOnStart = del;
        RunStartDelegates();
    }

    public void SetQuickOnStartDelegate(OnStartDelegate del)
    {
        m_QuickOnStart = del;
        RunStartDelegates();
    }

    private void RunStartDelegates()
    {
        if (!m_Started && !IsActive && (gameObject == null || !gameObject.activeInHierarchy))
        {
            return;
        }
        OnStartDelegate normal = m_NormalOnStart;
        OnStartDelegate quick = m_QuickOnStart;
        m_NormalOnStart = null;
        m_QuickOnStart = null;
        if (normal != null) normal();
        if (quick != null) quick();
    }

    /// <summary>Opens a tab on its first page.</summary>
    public void SetActiveTab(int nTab)
    {
        CurSelectFirstType = nTab;
        CurSelectSecondType = nTab * 10 + 1;
    }

    /// <summary>Moves nStep pages on from nSecondType within its tab; past the last page it wraps to the first.</summary>
    public void SelectNextPage(int nStep, int nSecondType)
    {
        int nTab = nSecondType / 10;
        int nPage = nSecondType % 10 + nStep;
        if (nPage > PagesPerTab || nPage < 1)
        {
            nPage = 1;
        }
        CurSelectFirstType = nTab;
        CurSelectSecondType = nTab * 10 + nPage;
    }
}
