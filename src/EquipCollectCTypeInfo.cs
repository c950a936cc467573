/*
 * Drives one suit entry in the middle list. It keeps the suit's table ID in Index and swaps
 * between the selected and unselected backgrounds. While enabled, it recomputes its red point on
 * every Event_EquipCollectUpdate, from both this suit and the class currently held in LSelectID.
 */
using UnityEngine;
using Shark;

public class EquipCollectCTypeInfo : ComponentBase
{
    /// <summary>
    /// Stays -1 until InitTypeItem runs, and SetRedpoint queries the shared data with whatever
    /// value it holds.
    /// </summary>
    public int Index = -1;

    //Input
    private GameObject m_UnSelectObj;
    private GameObject m_SelectObj;
    private GameObject m_RedPoint;
    private UILabel m_NameLabel;

    #region Frame 
    public override void Awake()
    {
        base.Awake();

        InitInspector();
        // Awake calls OnEnable itself, so the listener is registered as soon as the inspector
        // fields exist.
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_EquipCollectUpdate, SetRedpoint);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EquipCollectUpdate, SetRedpoint);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }
    private void InitInspector()
    {
        AttributeList atList = GetAttrList();
        m_UnSelectObj = atList.m_lstGameObj[0];
        m_SelectObj = atList.m_lstGameObj[1];
        m_RedPoint = atList.m_lstGameObj[2];

        m_NameLabel = atList.m_lstLabel[0];

        // Hidden until InitTypeItem or an update event recomputes it.
        m_RedPoint.gameObject.SetActive(false);
    }
    #endregion

    /// <summary>
    /// 初始化类型表
    /// </summary>
    /// <param name="vInfo"></param>
    public void InitTypeItem(Tab_EquipCollectSuitInfo vInfo)
    {
        if (vInfo == null) return;
        m_NameLabel.text = vInfo.Name;
        // Index must be set before SetRedpoint, which passes it to CBottomRedPoint.
        Index = vInfo.ID;
        SetRedpoint();
    }

    public void SetBgState(bool state)
    {
        m_SelectObj.SetActive(state);
        m_UnSelectObj.SetActive(!state);
    }

    public void SetRedpoint()
    {
        // The result also depends on the selected class, so a change of LSelectID only shows up
        // after this runs again.
        m_RedPoint.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.EquipCollData.CBottomRedPoint(Index,GameManager.gameManager.PlayerDataPool.EquipCollData.LSelectID));
    }
}
