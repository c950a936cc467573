/*
 * Lists backpack equipment for a slot of RoleShenZhuangHeChengPanel and puts the clicked item in,
 * following the same Awake, Init, click and confirm flow as SelectEquipListPanel.
 * GetShenZhuangEquipList chooses its filter by equip type. ShenZhuangEquip checks component group,
 * sect, tier, stars and quality. ShenZhuangStepUp checks component group, stars, quality and a
 * tier one below the target. Every other type matches only the recipe's second required id. Bound
 * items need OK/Cancel before ConfirmPutIn writes into the ShenZhuangHeChengItemInfo stored by
 * Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Shark;

public class SelectShenZhuangEquipListPanel : ComponentBase
{
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    private GameObject m_prfbTableItem;
    private CItemContainer m_backPack;

    private UISprite m_BG;


    private GameObject itemRoot01;

    public CItem m_equipInfo;

    private ShenZhuangHeChengItemInfo m_equipItemInfo;

    private EquipTableItem m_currentTableItem;

    private UILabel m_TittleLab;


    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_scrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        // Fixed attribute indexes: game objects 0 scroll view, 1 grid, 5 close button, 6 hidden
        // object, 7 row prefab; sprite 0 background; label 0 title.
        m_prfbTableItem = attrList.m_lstGameObj[7];
        m_BG = attrList.m_lstSprite[0];

        attrList.m_lstGameObj[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(CloseBtnOnClick)));

        // Makes sure the prefab carries an EquipTableItem before rows are built from it.
        CheckAndAddComp<EquipTableItem>(m_prfbTableItem);

        attrList.m_lstGameObj[6].SetActive(false);
        m_BG.height = 390;

        m_TittleLab = attrList.m_lstLabel[0];
        m_TittleLab.text = StrDictionary.GetClientDictionaryString(3100006);
        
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
    public static List<CItem> GetShenZhuangEquipList(RoleShenZhuangHeChengPanel vCompoundPanel,bool bExlusiveBindEquip)
    {
        
        List<CItem> lst = new List<CItem>();

        Tab_EquipCompoundTypeShenZhuang tabECT = vCompoundPanel.GetEquipCompoundType();

        int nPinJie = vCompoundPanel.GetPinJie();

        ShenZhuangEquipTypeItem.EEquipType equipType = vCompoundPanel.GetEquipType();

        Tab_ItemCompoundBase itemCompoundBase = vCompoundPanel.GetItemCompoundBase();

        Tab_ItemStepUpBase itemStepUpBase = vCompoundPanel.GetItemCompoundType();

        Tab_CommonItem tabTargetCommonItem = vCompoundPanel.GetTargetCommonItem();

        // Read without a null check on both the ShenZhuangEquip and ShenZhuangStepUp paths, so the
        // target item needs a Tab_EquipAttr entry there.
        Tab_EquipAttr tabTargetEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(tabTargetCommonItem.Id);

        Tab_EquipAttr temEquipAttrTab;

        List<CItem> lstTemp = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;


        for (int i = 0; i < lstTemp.Count; i++)
        {
            if (lstTemp[i].IsEquipMent())
            {
                // The bind filter only applies to ShenZhuangEquip. It drops items whose attribute
                // row has RMBAttribute above -1. Init passes false, so it is off there.
                if (bExlusiveBindEquip)
                {
                    if (equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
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


                // ShenZhuangRing, HongMengWeapond and HongMengStepUp match only when ItemId equals
                // RequireIDList[1]. When the compound base is null, they add nothing.
                if (equipType != ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip && equipType != ShenZhuangEquipTypeItem.EEquipType.ShenZhuangStepUp)
                {

                    if (itemCompoundBase != null)
                    {
                        if (lstTemp[i].ItemId == itemCompoundBase.RequireIDList[1])
                        {
                            CheckAddShenZhuangEquip(lst, vCompoundPanel, lstTemp[i]);
                        }
                    }

                    continue;
                }
                

                // Component groups must match. A target of 0 or 3 accepts 0 or 3, and any other
                // target accepts 1, 4, 5, 6 or 7.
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

                if (equipType == ShenZhuangEquipTypeItem.EEquipType.ShenZhuangEquip)
                {
                    // Drops the last digit of MenPaiRequire and compares it with the compound
                    // type's MenPai. For example, 31 / 10 = 3.
                    if (lstTemp[i].GetCommonItemTab.MenPaiRequire / 10 != tabECT.MenPai)
                    {
                        continue;
                    }

                    // The tier must equal the panel's tier.
                    if (nPinJie != lstTemp[i].GetEquipAttrTab.JieLvl)
                    {
                        continue;
                    }

                    // Target quality 5 needs a quality-5 item with one star fewer than StarNum;
                    // for example, StarNum 4 needs 3 stars. Target quality 6 needs a 5-star
                    // quality-5 item. Other qualities add nothing.
                    if (tabECT.Quality == 5)
                    {
                        if (tabECT.StarNum - 1 == lstTemp[i].StartCount)
                        {
                            if (lstTemp[i].GetQuality() == 5)
                            {
                                CheckAddShenZhuangEquip(lst, vCompoundPanel, lstTemp[i]);
                            }
                        }

                    }
                    else if (tabECT.Quality == 6)
                    {
                        if (lstTemp[i].GetQuality() == 5 && lstTemp[i].StartCount == 5)
                        {
                            CheckAddShenZhuangEquip(lst, vCompoundPanel, lstTemp[i]);
                        }
                    }
                }
                else
                {
                    // Step-up ignores sect and the panel's tier. It needs a 5-star quality-5 item
                    // whose tier is one below the target's. For example, a target JieLvl of 8
                    // accepts JieLvl 7.
                    if (lstTemp[i].StartCount == 5 && tabTargetEquipAttr.JieLvl - 1 == lstTemp[i].GetEquipAttrTab.JieLvl && lstTemp[i].GetQuality() == 5)
                    {
                        CheckAddShenZhuangEquip(lst, vCompoundPanel, lstTemp[i]);
                    }
                }
                
            }
        }

        // Highest ItemId first, using subtraction of the ids.
        lst.Sort((x, y) => { return y.ItemId - x.ItemId; });

        return lst;
    }

    private static void CheckAddShenZhuangEquip(List<CItem> lst, RoleShenZhuangHeChengPanel vParent, CItem vCItem)
    {
        // Leaves out items the parent already holds in a slot.
        if(vParent.IsThisEquipInSlot(vCItem) == false)
        {
            lst.Add(vCItem);
        }
    }

    /// <summary>
    /// 根据合成条件(装备类型等级品阶等)获取装备列表
    /// </summary>
    public void Init(RoleShenZhuangHeChengPanel vParent, ShenZhuangHeChengItemInfo vEquipItemInfo)
    {
        m_equipItemInfo = vEquipItemInfo;
        m_backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        List<CItem> lst = GetShenZhuangEquipList(vParent, false);
        // Hides rows from an earlier Init before reusing them.
        NGUITools.HideChildren(m_grid, itemRoot01, 0);

        for (int i = 0; i < lst.Count; i++)
        {
            GameObject goChild = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_prfbTableItem);
            goChild.SetActive(true);
            EquipTableItem tableItem = CheckAndAddComp<EquipTableItem>(goChild);
            if (tableItem != null)
            {
                tableItem.Selected = false;
				// Assigning with = keeps a reused row to a single click handler.
				UIEventListener.Get(goChild).onClick = TableItemOnClick;
                tableItem.Init(lst[i]);
            }
        }
        m_grid.Reposition();
        m_scrollView.ResetPosition();

        // An empty result shows tip 1545 and leaves the panel open.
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

        // Bound items open the OK/Cancel box with text 1546. Unbound items are put in directly.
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
        // The flag is set on every put-in, bound or not.
        GameManager.gameManager.PlayerDataPool.IsAreadyShowedBindMessageOnEquipCompound = true;
        m_equipItemInfo.SetSate(ShenZhuangHeChengItemInfo.EState.Item, m_currentTableItem.m_equipInfo);
        CloseBtnOnClick();
    }

    private void CanelPutIn()
    {
        // Cancel closes without changing the slot.
        CloseBtnOnClick();
    }

}
