/*
 * One input slot of the war pet equipment compound panel, with three display states: empty,
 * locked, or holding an equipment. Putting an equipment in also builds an upgrade preview in the
 * parent panel's target control. The preview is a copy with the panel's summed strengthen level,
 * star level 0, and the table id of the first row with the same component and one quality higher.
 * Clearing the slot resets that preview to the panel's target common item. After a take-off or
 * put-in, the parent recomputes its rate and restarts the breathing of empty slots.
 */
using UnityEngine;
using Shark;
using Games.Item;

/// <summary>
/// 装备融合界面中的装备信息
/// </summary>
public class WarPetEquipItemInfo : ComponentBase
{
    public CombatPetItemCtrl m_itemCtrl;
    public GameObject m_emptyItem;
    public GameObject m_lockObj;
    public GameObject m_takeOffBtn;

    private EState m_state;
    public SMDWarPetEquipData m_CItem;
    public WarPetEquipCompoundPanel m_parentPanel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_itemCtrl = CheckAndAddComp<CombatPetItemCtrl>(attrList.m_lstGameObj[0]);
        m_emptyItem = attrList.m_lstGameObj[1];
        m_lockObj = attrList.m_lstGameObj[2];
        m_takeOffBtn = attrList.m_lstGameObj[3];
        // CheckAndAddComp adds the panel component to object 4 if that object lacks one.
        m_parentPanel = CheckAndAddComp<WarPetEquipCompoundPanel>(attrList.m_lstGameObj[4]);

        UIEventListener.Get(m_takeOffBtn).onClick = TakeOffBtnOnClick;
    }

    public void TakeOffBtnOnClick(GameObject go)
    {
        // SetSate(Empty) below repeats these two changes; the rate update runs after the state
        // change, so the panel recomputes once the slot is empty.
        m_itemCtrl.gameObject.SetActive(false);
        m_emptyItem.SetActive(true);

        SetSate(EState.Empty);
        m_parentPanel.UpdateRate();
        m_parentPanel.SyncAllBreathing();
    }

    /// <summary>
    /// The item argument, not the state, decides the preview: a non-null item builds the upgrade
    /// target, while null clears m_CItem and restores the panel's default target.
    /// </summary>
    public void SetSate(EState eState, SMDWarPetEquipData vCItem = null)
    {
        m_state = eState;
        switch (eState)
        {
            case EState.Empty:
                m_emptyItem.SetActive(true);
                m_lockObj.SetActive(false);
                m_itemCtrl.gameObject.SetActive(false);

                m_takeOffBtn.SetActive(false);
                break;
            case EState.Lock:
                m_emptyItem.SetActive(false);
                m_lockObj.SetActive(true);
                m_itemCtrl.gameObject.SetActive(false);

                m_takeOffBtn.SetActive(false);
                break;
            case EState.Item:
                m_emptyItem.SetActive(false);
                m_lockObj.SetActive(false);
                m_itemCtrl.gameObject.SetActive(true);
                break;
        }
        m_CItem = vCItem;
        if (vCItem != null)
        {
            m_itemCtrl.SetItem(vCItem);

            m_takeOffBtn.SetActive(true);

            // 设置升级后的装备信息
            SMDWarPetEquipData tgtData = new SMDWarPetEquipData();
            tgtData.Component = vCItem.Component;
            tgtData.TabId = vCItem.TabId;
            // The strengthen level comes from the panel's total over the put-in equips, not from
            // this item alone.
            tgtData.StrengthenLevel = m_parentPanel.GetPutInEquipStrengthenAllLevel();
            tgtData.Guid = vCItem.Guid;
            tgtData.SkilledExp = vCItem.SkilledExp;
            tgtData.StarLevel = 0; // 突破一定转为0
            var lst = DataInstance<Tab_WarPetEquip>.Instance.ListData;
            var tbl_raw = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vCItem.TabId);
            // The first matching row wins, e.g. a quality-2 item maps to the first quality-3 row
            // of the same component; if no row matches, the target control keeps its previous
            // content.
            for (int k = 0; k < lst.Count; k++)
            {
                if (lst[k].Component == tgtData.Component
                    && lst[k].Quality == tbl_raw.Quality + 1)
                {
                    tgtData.TabId = lst[k].ID;
                    // 目标
                    m_parentPanel.m_tgtItemCtrl.SetItem(tgtData, -1, -1, null, true);
                    m_parentPanel.m_tgtItemCtrl.SetItemOnClick(lst[k].ID);
                    break;
                }
            }
        }
        else
        {
            m_parentPanel.m_tgtItemCtrl.SetItem(m_parentPanel.m_targetCommonItem.ID, true);
            m_parentPanel.m_tgtItemCtrl.SetItemOnClick(m_parentPanel.m_targetCommonItem.ID);
        }
    }

    public EState GetState()
    {
        return this.m_state;
    }

    /// <summary>
    /// 同步空格子的呼吸效果
    /// </summary>
    public void SyncBreathing()
    {
        // 空格子
        if (GetState() == EState.Empty)
        {
            // Restarting from the beginning keeps empty slots pulsing in step when the panel calls
            // this on each slot.
            var sp_tween = m_emptyItem.transform.Find("Sprite").GetComponent<TweenAlpha>();
            sp_tween.ResetToBeginning();
            sp_tween.PlayForward();
        }
    }


    public enum EState
    {
        Empty,
        Lock,
        Item
    }
}
