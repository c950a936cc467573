/*
 * Popup that lists bag equips matching the compound panel's current type and puts the clicked one
 * into a slot. Init stores the parent panel and target slot, builds the list with GetEquipList and
 * fills the grid with copies of a row template. A row click sets the current row and calls
 * ConfirmPutIn, which fills the slot, has the parent refresh its rate and breathing, then closes
 * the popup. GetEquipList is static and reads the player's ShenShou bag through GameManager.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PetSelectEquipListPanel : ComponentBase
{
    public UIScrollView m_scrollView;
    public UIGrid m_grid;
    public GameObject m_prfbTableItem;

    private CItemContainer m_backPack;
    private UISprite m_BG;
    private GameObject itemRoot01;
    private UILabel m_TittleLab;
    public CItem m_equipInfo;
    /// <summary>
    /// 需要传给合成界面的
    /// </summary>
    private PetEquipItemInfo m_equipItemInfo;
    private PetEquipCompoundPanel m_parentPanel;
    private PetEquipTableItem m_currentTableItem;
    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        // Indexes used: 0 scroll view, 1 grid, 5 close button, 6 hidden object, 8 row template;
        // the background is shortened and the title comes from the string dictionary.
        AttributeList attrList = GetAttrList();
        m_scrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_prfbTableItem = attrList.m_lstGameObj[8];
        m_BG = attrList.m_lstSprite[0];
        attrList.m_lstGameObj[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));

        // Adds the row component to the template so every copy made from it already has one.
        CheckAndAddComp<PetEquipTableItem>(m_prfbTableItem);
        attrList.m_lstGameObj[6].SetActive(false);
        m_BG.height = 390;
        m_TittleLab = attrList.m_lstLabel[0];
        m_TittleLab.text = StrDictionary.GetClientDictionaryString(2003073);
        // Created once under this object and passed as the root to the grid helpers in Init.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    static ShenShouData ShenShouData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ShenShouData;
        }
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIManager.CloseUI(UIInfo.TipSelectListPanel, true);
    }

    /// <summary>
    /// Type ID picks star count and quality: 501 is 2 stars quality 5, 502 is 3 stars quality 5,
    /// 503 is 3 stars quality 6, 504 is 4 stars quality 6; any other ID gives an empty list. Null
    /// bag entries and items with no equip table row are skipped.
    /// </summary>
    public static List<SMDShenShouItem> GetEquipList(PetEquipCompoundPanel vCompoundPanel, bool bExlusiveBindEquip)
    {
        List<SMDShenShouItem> vItemList = new List<SMDShenShouItem>();
        Tab_ItemCompoundType vItemCompoundType = vCompoundPanel.GetEquipCompoundType();
        for (int i = 0; i < ShenShouData.ShenShouBagList.Count; i++)
        {
            if (ShenShouData.ShenShouBagList[i] == null) continue;
            Tab_ShenShouEquipBase equipTbl = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(ShenShouData.ShenShouBagList[i].Id);
            if (equipTbl == null) continue;
            if (vItemCompoundType.ID == 501)
            {
                if (ShenShouData.ShenShouBagList[i].StarCount == 2 && equipTbl.Quality == 5)
                    CheckAddEquip(vItemList, vCompoundPanel, ShenShouData.ShenShouBagList[i], bExlusiveBindEquip);
            }
            if (vItemCompoundType.ID == 502)
            {
                if (ShenShouData.ShenShouBagList[i].StarCount == 3 && equipTbl.Quality == 5)
                    CheckAddEquip(vItemList, vCompoundPanel, ShenShouData.ShenShouBagList[i], bExlusiveBindEquip);
            }
            if (vItemCompoundType.ID == 503)
            {
                if (ShenShouData.ShenShouBagList[i].StarCount == 3 && equipTbl.Quality == 6)
                    CheckAddEquip(vItemList, vCompoundPanel, ShenShouData.ShenShouBagList[i], bExlusiveBindEquip);
            }
            if (vItemCompoundType.ID == 504)
            {
                if (ShenShouData.ShenShouBagList[i].StarCount == 4 && equipTbl.Quality == 6)
                    CheckAddEquip(vItemList, vCompoundPanel, ShenShouData.ShenShouBagList[i], bExlusiveBindEquip);
            }
        }

        // Descending by Id: for x.Id 3 and y.Id 9 the result is 6, so the item with Id 9 comes
        // first.
        vItemList.Sort((SMDShenShouItem x, SMDShenShouItem y) =>
        {
            return y.Id - x.Id;
        });
        return vItemList;
    }
    /// <summary>
    /// 检测这个装备是否能被加入
    /// </summary>
    private static void CheckAddEquip(List<SMDShenShouItem> lst, PetEquipCompoundPanel vParent, SMDShenShouItem vCItem, bool bExlusiveBindEquip)
    {
        // Leaves out equips the parent already holds in a slot, so one equip cannot fill two
        // slots.
        if (!vParent.IsThisEquipInSlot(vCItem))
        {
            lst.Add(vCItem);
        }
    }

    public void Init(PetEquipCompoundPanel vParent, PetEquipItemInfo vEquipItemInfo)
    {
        m_parentPanel = vParent;
        m_equipItemInfo = vEquipItemInfo;
        m_backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        List<SMDShenShouItem> lst = GetEquipList(vParent, false);

        // Hides existing rows first so rows left from an earlier, longer list do not stay visible.
        NGUITools.HideChildren(m_grid, itemRoot01, 0);
        for (int i = 0; i < lst.Count; i++)
        {
            GameObject tmpItem = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_prfbTableItem);
            tmpItem.SetActive(true);
            PetEquipTableItem t = CheckAndAddComp<PetEquipTableItem>(tmpItem);
            if (t != null)
            {
                t.Selected = false;
                // Assigned with = rather than added, so reused rows never stack click handlers.
                UIEventListener.Get(tmpItem).onClick = TableItemOnClick;
                t.Init(lst[i]);
            }
        }
        m_grid.Reposition();
        m_scrollView.ResetPosition();

        // The tip is shown when nothing matches; the grid is then simply empty.
        if (lst.Count == 0)
        {
            MessageTipManager.ShowTips(1565);
        }

        lst.Clear();
        lst = null;
    }

    private void TableItemOnClick(GameObject vGo)
    {
        if (vGo == null) return;
        // The component is fetched or added on the clicked row; m_currentTableItem is set before
        // ConfirmPutIn reads it.
        PetEquipTableItem tmpItem = CheckAndAddComp<PetEquipTableItem>(vGo);
        if (tmpItem == null) return;
        m_currentTableItem = tmpItem;
        ConfirmPutIn();
    }

    private void ConfirmPutIn()
    {
        // Fills the slot stored by Init with the clicked row's equip.
        m_equipItemInfo.SetSate(PetEquipItemInfo.EState.Item, m_currentTableItem.m_equipInfo);
        m_parentPanel.UpdateRate();
        m_parentPanel.SyncAllBreathing();
        CloseBtnOnClick();
    }

    /// <summary>
    /// Closes the popup without touching the slot.
    /// </summary>
    private void CanelPutIn()
    {
        CloseBtnOnClick();
    }
}
