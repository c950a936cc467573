/*
 * Init stores the suit row and the player's suit data, clears the selection and evaluates the red
 * point. CheckRedPoint can also be run alone when bag contents or part levels change. A SuitData
 * level of 0 selects the activation test; any other level selects the part-upgrade test.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 星宿（埋点）界面左侧的一个套装按钮：套装表行（Data）与玩家的套装数据（SuitData）、名字图标
/// （选中时换成选中图标）、选中框和红点。红点规则与界面中间相同：未激活的套装在所有已有部件
/// 至少 1 级且部件数量足够时亮；已激活的套装有部件的下一级消耗道具足够时亮。
/// AttributeList：精灵 0 名字图标；物体 0 选中框，1 红点。
/// </summary>
public class MaiDianStarSoulBtnItem : ComponentBase
{
    public Tab_MaiDianSuit Data = null;
    public SMDMaiDianSuit SuitData = null;

    private UISprite m_NameIcon;
    private GameObject m_SelectObj;
    private GameObject m_RedPointObj;
    private bool m_bSelect = false;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameIcon = attrList.m_lstSprite[0];
        m_SelectObj = attrList.m_lstGameObj[0];
        m_RedPointObj = attrList.m_lstGameObj[1];
    }

    public void Init(Tab_MaiDianSuit vData, SMDMaiDianSuit vSuitData)
    {
        Data = vData;
        SuitData = vSuitData;
        SetSelect(false);
        CheckRedPoint();
    }

    public void SetSelect(bool bSelect)
    {
        m_bSelect = bSelect;
        m_SelectObj.SetActive(bSelect);
        if (Data != null)
        {
            // Without a suit row the icon keeps its previous sprite; only the frame follows the
            // selection.
            m_NameIcon.spriteName = bSelect ? Data.NameiconSelect : Data.Nameicon;
        }
    }

    public void CheckRedPoint()
    {
        // Both helpers dereference Data and SuitData, so the null checks must come first.
        m_RedPointObj.SetActive(Data != null && SuitData != null && (SuitData.Level == 0 ? CanActive() : CanLevelUpAnyPart()));
    }

    private bool CanActive()
    {
        for (int i = 0; i < SuitData.Parts.Count; i++)
        {
            if (SuitData.Parts[i].Level < 1)
            {
                return false;
            }
        }
        // Example: an ItemList of 101, 102, 0 needs two parts, since only positive entries count;
        // with no parts the level loop passes and this count decides.
        int needPartCount = 0;
        for (int i = 0; i < Data.ItemList.Count; i++)
        {
            if (Data.ItemList[i] > 0)
            {
                needPartCount++;
            }
        }
        return SuitData.Parts.Count >= needPartCount;
    }

    // 下一级行号是部件编号加当前等级，与升级消耗的规则相同
    private bool CanLevelUpAnyPart()
    {
        for (int i = 0; i < SuitData.Parts.Count; i++)
        {
            Tab_MaiDianPart next = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(SuitData.Parts[i].Id + SuitData.Parts[i].Level);
            // PayItem is how many PayItemID the bag must hold. A missing row, as after the last
            // level, or a PayItemID of 0 or less never lights the point.
            if (next != null && next.PayItemID > 0
                && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(next.PayItemID) >= next.PayItem)
            {
                return true;
            }
        }
        return false;
    }
}
