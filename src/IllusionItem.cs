/*
 * InitItem stores the row in vBase and refreshes every marker from the player's XingHunData.
 * SetAct, SetBattle and SetRed are public, so they can be called again when that data changes
 * without rebuilding the item. The red dot depends on CanAct, which walks the row's paired unlock
 * lists. A click only marks this item and fires the event with the row ID; clearing the frame on
 * other items is left to whoever handles the event.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 星魂幻化列表的一项（一行 Tab_XingHunUnitBase）：名字、选中框、已激活标记、出战标记和红点
/// （未激活且解锁条件都已满足时亮）。点击时选中并发出 Event_UpdataStarSoulHuanHua。
/// AttributeList：标签 0 名字；物体 0 选中框，1 已激活标记，2 出战标记，3 红点。
/// </summary>
public class IllusionItem : ComponentBase
{
    /// <summary>
    /// When this is null, every marker stays off and clicks are ignored.
    /// </summary>
    public Tab_XingHunUnitBase vBase = null;

    private UILabel m_NameLabel;
    private GameObject m_SelectObj;
    private GameObject m_ActObj;
    private GameObject m_BattleObj;
    private GameObject m_RedObj;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_SelectObj = attrList.m_lstGameObj[0];
        m_ActObj = attrList.m_lstGameObj[1];
        m_BattleObj = attrList.m_lstGameObj[2];
        m_RedObj = attrList.m_lstGameObj[3];
        // The frame starts hidden, so an item shows as unselected before InitItem runs.
        m_SelectObj.SetActive(false);
        UIEventListener.Get(gameObject).onClick = OnItemClick;
    }

    public void InitItem(Tab_XingHunUnitBase vData)
    {
        vBase = vData;
        UIManager.SetLabel(m_NameLabel, vData != null ? vData.Name : string.Empty);
        // Each InitItem call clears the selection, so a reused item does not carry over an old
        // highlight.
        setSelect(false);
        SetAct();
        SetBattle();
        SetRed();
    }

    public void setSelect(bool bSelect)
    {
        m_SelectObj.SetActive(bSelect);
    }

    public void SetAct()
    {
        m_ActObj.SetActive(vBase != null && GameManager.gameManager.PlayerDataPool.XingHunData.IsActivityStarSoul(vBase.ID));
    }

    public void SetBattle()
    {
        m_BattleObj.SetActive(vBase != null && GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId == vBase.ID);
    }

    public void SetRed()
    {
        // The && order means CanAct never runs with a null vBase, and never runs for an item that
        // is already activated.
        bool bRed = vBase != null && !GameManager.gameManager.PlayerDataPool.XingHunData.IsActivityStarSoul(vBase.ID) && CanAct();
        m_RedObj.SetActive(bRed);
    }

    // 解锁条件：1 星魂等级，2 拥有某个专精，3 背包里有足够的道具（参数 0 道具、1 数量）
    private bool CanAct()
    {
        // Types and params pair by position, and the shorter list bounds the loop. Types without a
        // case pass, and empty lists make the method return true.
        for (int i = 0; i < vBase.UnLockTypeList.Count && i < vBase.UnLockParamList.Count; i++)
        {
            switch (vBase.UnLockTypeList[i])
            {
                case 1:
                    // Uses the param at the same position: with a param of 30, a star soul level
                    // of 29 fails and 30 passes.
                    if (GameManager.gameManager.PlayerDataPool.XingHunData.XingHunLvl < vBase.UnLockParamList[i])
                        return false;
                    break;
                case 2:
                    // Passes when GetZhuanTelvarelUnit returns a unit for the param id.
                    if (GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanTelvarelUnit(vBase.UnLockParamList[i]) == null)
                        return false;
                    break;
                case 3:
                    // Reads params 0 and 1 whatever i is. For example, [2001, 5] needs at least 5
                    // of item 2001 in the backpack, and a list shorter than 2 always fails.
                    if (vBase.UnLockParamList.Count < 2 || GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vBase.UnLockParamList[0]) < vBase.UnLockParamList[1])
                        return false;
                    break;
            }
        }
        return true;
    }

    private void OnItemClick(GameObject go)
    {
        if (vBase == null)
        {
            return;
        }
        // Turns on only this item's frame; nothing here clears the frame on other items.
        setSelect(true);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdataStarSoulHuanHua, vBase.ID);
    }
}
