/*
 * Drives one class tab in the left list. Each tab holds the class's table ID in Index, shows its
 * name on both the selected and unselected labels, and swaps backgrounds through SetBgState. Two
 * markers are recomputed on every Event_EquipCollectUpdate while enabled, and again in
 * InitTypeItem: a red point from LTypeRedpoint and a second object from AllHasActivity.
 */
using UnityEngine;
using Shark;

public class EquipCollectLTypeItem : ComponentBase
{
    /// <summary>
    /// Stays -1 until InitTypeItem; both marker queries use this value.
    /// </summary>
    public int Index = -1;

    //Input
    private GameObject m_UnSelectObj;
    private GameObject m_SelectObj;
    private GameObject m_RedPoint;
    private GameObject m_HasActivityObj;
    private UILabel m_UnSelectLabel;
    private UILabel m_SelectLabel;

    #region Frame 
    public override void Awake()
    {
        base.Awake();

        InitInspector();
        // Registers the update listener right after the fields are bound, before any event can
        // call SetRedpoint.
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
        m_HasActivityObj = atList.m_lstGameObj[3];

        m_UnSelectLabel = atList.m_lstLabel[0];
        m_SelectLabel = atList.m_lstLabel[1];
    }
    #endregion

    /// <summary>
    /// 初始化类型表
    /// </summary>
    /// <param name="vClass"></param>
    public void InitTypeItem(Tab_EquipCollectClass vClass)
    {
        if (vClass == null) return;
        m_UnSelectLabel.text = vClass.Name;
        // Both labels get the name, so it shows whichever background SetBgState makes active.
        m_SelectLabel.text = vClass.Name;
        // Index is set before SetRedpoint, since both marker queries read it.
        Index = vClass.ID;
        SetRedpoint();
    }

    public void SetBgState(bool state)
    {
        m_SelectObj.SetActive(state);
        m_UnSelectObj.SetActive(!state);
    }

    private void SetRedpoint()
    {
        m_RedPoint.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.EquipCollData.LTypeRedpoint(Index));
        // Shown whenever AllHasActivity returns true for this class, independent of the red point.
        m_HasActivityObj.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.EquipCollData.AllHasActivity(Index));
    }
}
