/*
 * Shows one fitting item in a selection slot: Init copies the node's flags onto the wear, time,
 * not-owned and new icons and draws the item icon, grayed when not owned. SetSelect writes the
 * selection back onto the node, and selecting also clears the node's new mark and fires the avatar
 * red-point event.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 选装部件条目Unit
/// </summary>
public class FittingItemUnit : ComponentBase
{
    /// <summary>
    /// 部件属性
    /// </summary>
    private UIItemCtrl m_ItemCtrl;

    /// <summary>
    /// 穿戴中
    /// </summary>
    private GameObject m_WearIcon;

    /// <summary>
    /// 到期时间
    /// </summary>
    private GameObject m_TimeIcon;

    /// <summary>
    /// 未拥有
    /// </summary>
    private GameObject m_UnGetIcon;

    /// <summary>
    /// NEW新
    /// </summary>
    private GameObject m_NewIcon;

    private FittingNode m_FittingNode;

    public int Id
    {
        get
        {
            // -1 before Init has given the slot a node.
            if (m_FittingNode != null)
            {
                return m_FittingNode.Id;
            }
            return -1;
        }
    }

    private void InitAttribute()
    {
        m_WearIcon = transform.Find("WearIcon").gameObject;
        m_TimeIcon = transform.Find("TimeIcon").gameObject;
        m_UnGetIcon = transform.Find("UnGetIcon").gameObject;
        m_NewIcon = transform.Find("NewIcon").gameObject;
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(transform.Find("SquareItemBig").gameObject);
    }

    public override void Awake()
    {
        InitAttribute();
    }

    public FittingNode FittingNode
    {
        get
        {
            return m_FittingNode;
        }
    }

    private AvatarData AvatarData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.AvatarData;
        }
    }

    public void Init(FittingNode vNode)
    {
        m_FittingNode = vNode;
        // The time icon shows only for owned items whose Time is not -1.
        m_TimeIcon.SetActive(!m_FittingNode.UnGet && m_FittingNode.Time != -1);
        m_UnGetIcon.SetActive(m_FittingNode.UnGet);
        m_WearIcon.SetActive(m_FittingNode.IsEquip);
        m_NewIcon.SetActive(AvatarData.IsGetNewAvatar(m_FittingNode.Id));
        Tab_FittingBase vData = DataInstance<Tab_FittingBase>.Instance.GetDataById(m_FittingNode.Id);
        if (vData != null)
        {
            var vItem = m_ItemCtrl.Item;
            // The existing CItem is reused and cleared before the new item id is set.
            if (vItem == null)
                vItem = new Games.Item.CItem();
            vItem.CleanUp();
            vItem.ItemId = vData.ItemID;
            m_ItemCtrl.ChangeItem(vItem, Utils.GetBitNumOfItemShowTypeList(2903)); // 最简单的背包道具展示类型
            // Unowned items are grayed and lose their quality effect.
            if(m_FittingNode.UnGet)
            {
                m_ItemCtrl.SetGray();
                m_ItemCtrl.ClearQualityEffect();
            }
        }
        m_ItemCtrl.SetSelect(m_FittingNode.IsSelect);
    }

    public void SetSelect(bool bIsSelect)
    {
        // Does nothing for a slot that has never been given a node.
        if (m_FittingNode != null)
        {
            m_FittingNode.IsSelect = bIsSelect;
            m_ItemCtrl.SetSelect(bIsSelect);
            if (bIsSelect)
            {
                // Selecting counts as having seen the item, so its new mark is dropped and red
                // points are told to refresh.
                AvatarData.RemoveGetNewAvatar(m_FittingNode.Id);
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateAvatarRedPoint);
                m_NewIcon.SetActive(false);
            }
        }
    }
}
