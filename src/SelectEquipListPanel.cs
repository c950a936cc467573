/*
 * Shows a scrollable list of backpack equipment that can go into one slot of an
 * EquipCompoundPanel, and puts the clicked item into that slot. Awake binds the widgets and
 * creates an extra root node. Init then runs the static GetEquipList filter, builds one row per
 * result from the prefab, and routes each row's click to TableItemOnClick. Bound items need
 * confirmation through an OK/Cancel box before ConfirmPutIn writes the item into the EquipItemInfo
 * that Init stored, so Init must run before any click. GetEquipList is public and static, so it
 * can be called without an open panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Shark;

public class SelectEquipListPanel : ComponentBase
{
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    private GameObject m_prfbTableItem;
    private CItemContainer m_backPack;

    private UISprite m_BG;


    /// <summary>
    /// Extra node created once in SetAttributes and passed together with the grid to
    /// NGUITools.HideChildren and GetChild in Init.
    /// </summary>
    private GameObject itemRoot01;

    public CItem m_equipInfo;

    private EquipItemInfo m_equipItemInfo;

    /// <summary>
    /// Row clicked last. ConfirmPutIn reads its m_equipInfo, possibly later from the confirm box
    /// callback, so it must be set before that box opens.
    /// </summary>
    private EquipTableItem m_currentTableItem;

    private UILabel m_TittleLab;


    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        // Attribute list slots are fixed by index: game objects 0 scroll view, 1 grid, 5 close
        // button, 6 hidden object, 7 row prefab; sprite 0 background; label 0 title.
        m_scrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_prfbTableItem = attrList.m_lstGameObj[7];
        m_BG = attrList.m_lstSprite[0];

        attrList.m_lstGameObj[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(CloseBtnOnClick)));

        // Makes sure the prefab carries an EquipTableItem before rows are built from it in Init.
        CheckAndAddComp<EquipTableItem>(m_prfbTableItem);

        attrList.m_lstGameObj[6].SetActive(false);
        m_BG.height = 390;

        m_TittleLab = attrList.m_lstLabel[0];
        m_TittleLab.text = StrDictionary.GetClientDictionaryString(3100006);
        
        // Guard so that running SetAttributes again does not create a second root node.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UISOUND_CLOSEBTN);
        UIManager.CloseUI(UIInfo.SelectEquipListPanel);
    }

    void OnCloseFinished()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 获取目前背包中 可以放入合成面板的装备 过滤掉已经放入装备的
    /// </summary>
    public static List<CItem> GetEquipList(EquipCompoundPanel vCompoundPanel,bool bExlusiveBindEquip)
    {
        
        // A new list is built on every call, so the caller may clear it without touching the
        // backpack's ItemList.
        List<CItem> lst = new List<CItem>();

        Tab_EquipCompoundType tabECT = vCompoundPanel.GetEquipCompoundType();

        int nPinJie = vCompoundPanel.GetPinJie();

        EquipTypeItem.EEquipType equipType = vCompoundPanel.GetEquipType();

        Tab_ItemCompoundBase itemCompoundBase = vCompoundPanel.GetItemCompoundBase();

        Tab_CommonItem tabTargetCommonItem = vCompoundPanel.GetTargetCommonItem();

        // On the Normal path this row is read without a null check, so the target item needs a
        // Tab_EquipAttr entry.
        Tab_EquipAttr tabTargetEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(tabTargetCommonItem.Id);

        Tab_EquipAttr temEquipAttrTab;

        List<CItem> lstTemp = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;


        for (int i = 0; i < lstTemp.Count; i++)
        {
            if (lstTemp[i].IsEquipMent())
            {
                // Only with bExlusiveBindEquip and a Normal type: items whose attribute row has
                // RMBAttribute above -1 are dropped. Items with no attribute row are kept. Init
                // passes false, so this never applies there.
                if (bExlusiveBindEquip)
                {
                    if (equipType == EquipTypeItem.EEquipType.Normal)
                    {
                        temEquipAttrTab = DataInstance<Tab_EquipAttr>.Instance.GetDataById(lstTemp[i].ItemId);

                        if (temEquipAttrTab != null)
                        {
                            if (temEquipAttrTab.RMBAttribute > -1)
                            {
                                continue;
                            }
                        }
                    }
                }

                // Every non-Normal type matches only on item id. An item is offered when its
                // ItemId equals RequireIDList[1] of the compound base, with no component, sect,
                // tier or star checks. If the base is null, nothing is added.
                if (equipType != EquipTypeItem.EEquipType.Normal)
                {

                    if (itemCompoundBase != null)
                    {
                        if (lstTemp[i].ItemId == itemCompoundBase.RequireIDList[1])
                        {
                            CheckAddEquip(lst, vCompoundPanel, lstTemp[i]);
                        }
                    }

                    continue;
                }
                

                // Component groups must match. A target of 0 or 3 accepts candidates with 0 or 3,
                // and any other target accepts 1, 4, 5, 6 or 7. For example, target 4 with
                // candidate 3 is skipped.
                if (tabTargetEquipAttr.Component == 0 || tabTargetEquipAttr.Component == 3)
                {
                    if (lstTemp[i].GetEquipAttrTab.Component != 0
                    && lstTemp[i].GetEquipAttrTab.Component != 3)
                    {
                        continue;
                    }
                }
                else
                {
                    if (lstTemp[i].GetEquipAttrTab.Component != 1
                    && lstTemp[i].GetEquipAttrTab.Component != 4
                    && lstTemp[i].GetEquipAttrTab.Component != 5
                    && lstTemp[i].GetEquipAttrTab.Component != 6
                    && lstTemp[i].GetEquipAttrTab.Component != 7)
                    {
                        continue;
                    }
                }


                // Integer division drops the last digit of MenPaiRequire before comparing with the
                // compound type's MenPai. For example, 23 / 10 = 2 matches MenPai 2.
                if (lstTemp[i].GetCommonItemTab.MenPaiRequire /10 != tabECT.MenPai)
                {
                    continue;
                }

                // The candidate's JieLvl must equal the panel's tier exactly.
                if (nPinJie != lstTemp[i].GetEquipAttrTab.JieLvl)
                {
                    continue;
                }

                // Target quality 5 with StarNum 2 needs a 2-star quality-4 item. StarNum 3 needs a
                // 2-star quality-5 item. Target quality 6 needs a 3-star quality-5 item. Any other
                // target quality or star number adds nothing.
                if(tabECT.Quality == 5)
                {
                    if (tabECT.StarNum == 2 && lstTemp[i].StartCount == 2)
                    {
                        if (lstTemp[i].GetQuality() == 4)
                        {
                            CheckAddEquip(lst, vCompoundPanel, lstTemp[i]);
                        }
                    }
                    else if (tabECT.StarNum == 3 && lstTemp[i].StartCount == 2)
                    {
                        if (lstTemp[i].GetQuality() == 5)
                        {
                            CheckAddEquip(lst, vCompoundPanel, lstTemp[i]);
                        }
                    }
                }
                else if(tabECT.Quality == 6)
                {
                    if (lstTemp[i].GetQuality() == 5 && lstTemp[i].StartCount == 3)
                    {
                        CheckAddEquip(lst, vCompoundPanel, lstTemp[i]);
                    }
                }

                
            }
        }

        // Sorts with the highest ItemId first by subtracting the ids. For example, ids 100 and 250
        // give 250, then 100.
        lst.Sort((x, y) => { return y.ItemId - x.ItemId; });

        return lst;
    }

    /// <summary>
    /// Leaves out items the parent already holds in a slot, so the same item is not offered for a
    /// second slot.
    /// </summary>
    private static void CheckAddEquip(List<CItem> lst, EquipCompoundPanel vParent, CItem vCItem)
    {
        if(vParent.IsThisEquipInSlot(vCItem) == false)
        {
            lst.Add(vCItem);
        }
    }

    /// <summary>
    /// 根据合成条件(装备类型等级品阶等)获取装备列表
    /// </summary>
    public void Init(EquipCompoundPanel vParent, EquipItemInfo vEquipItemInfo)
    {
        m_equipItemInfo = vEquipItemInfo;
        m_backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        List<CItem> lst = GetEquipList(vParent, false);
        // Hides rows left from an earlier Init before rows are reused, so old entries do not stay
        // visible.
        NGUITools.HideChildren(m_grid, itemRoot01, 0);

        for (int i = 0; i < lst.Count; i++)
        {
            GameObject goChild = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_prfbTableItem);
            goChild.SetActive(true);
            EquipTableItem tableItem = CheckAndAddComp<EquipTableItem>(goChild);
            if (tableItem != null)
            {
                // Reused rows are reset to unselected. Assigning onClick with = replaces any
                // handler from an earlier Init instead of stacking a second one.
                tableItem.Selected = false;
				UIEventListener.Get(goChild).onClick = TableItemOnClick;
                tableItem.Init(lst[i]);
            }
        }
        // Layout runs once, after all rows are active, and then the scroll view returns to its
        // start.
        m_grid.Reposition();
        m_scrollView.ResetPosition();

        // With no matches, tip 1545 is shown and the empty panel stays open.
        if (lst.Count == 0)
        {
            MessageTipManager.ShowTips(1545);
        }

        lst.Clear();
        lst = null;
    }

    private void TableItemOnClick(GameObject vGo)
    {
        if (vGo == null)
        {
            return;
        }

        EquipTableItem tableItem = CheckAndAddComp<EquipTableItem>(vGo);
        if (tableItem == null)
        {
            return;
        }

        m_currentTableItem = tableItem;

        string s = StrDictionary.GetClientDictionaryString(1546);

        // Bound items open an OK/Cancel box with dictionary text 1546. Unbound items are put in at
        // once.
        if (IsEquipBind(m_currentTableItem.m_equipInfo))
        {
            MessageBoxLogic.OpenOKCancelBox(s, string.Empty, ConfirmPutIn, CanelPutIn);
        }
        else
        {
            ConfirmPutIn();
        }
    }


    private bool IsEquipBind(CItem vCItem)
    {
        return vCItem.BindFlag;
    }

    private void ConfirmPutIn()
    {
        // Set on every put-in, including unbound items that never showed the box.
        GameManager.gameManager.PlayerDataPool.IsAreadyShowedBindMessageOnEquipCompound = true;
        m_equipItemInfo.SetSate(EquipItemInfo.EState.Item, m_currentTableItem.m_equipInfo);
        CloseBtnOnClick();
    }

    /// <summary>
    /// Cancel leaves the slot unchanged but still closes the panel.
    /// </summary>
    private void CanelPutIn()
    {
        CloseBtnOnClick();
    }

}
