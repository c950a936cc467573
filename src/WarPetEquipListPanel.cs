/*
 * Shows a pick list of backpack items that can go into a compound slot, then puts the chosen one
 * into the WarPetEquipInfo slot that opened it. GetWarPetList filters the backpack by class and
 * quality and merges stacks per item id. It then subtracts what the compound panel's three right
 * slots already hold. Init builds one row per merged entry, and a row click calls RongLianPutIn,
 * which fills the slot and closes the panel.
 */
using UnityEngine;
using Games.Item;
using Shark;
using System.Collections.Generic;

public class WarPetEquipListPanel : ComponentBase
{
    UIScrollView m_scrollView;//滚动条
    UIGrid m_grid;////表格
    GameObject m_prfbTableItem;//表格预制体
    UISprite m_BG;//背景
    GameObject itemRoot01;
    public CItem m_equipInfo;//某装备的详细信息
    private EquipItemInfo m_equipItemInfo;//装备下的仓库存储
    private EquipTableItem m_currentTableItem = null;//点击的表格
    private UILabel m_TittleLab;//标题 
    private WarPetEquipInfo m_ItemInfo;

    public override void Awake()
    {
        SetAttributes();
    }

    void SetAttributes()
    {
        AttributeList tAttrlist = GetAttrList();
        m_scrollView = tAttrlist.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_grid = tAttrlist.m_lstGameObj[1].GetComponent<UIGrid>();
        m_prfbTableItem = tAttrlist.m_lstGameObj[7];//表格预制体
        m_BG = tAttrlist.m_lstSprite[0];//背景

        tAttrlist.m_lstGameObj[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));//关闭按钮
        // Ensures the row prefab carries EquipTableItem before rows are cloned from it.
        this.CheckAndAddComp<EquipTableItem>(m_prfbTableItem, true);
        tAttrlist.m_lstGameObj[6].SetActive(false);
        // Fixed background height.
        m_BG.height = 390;//测试数值
        m_TittleLab = tAttrlist.m_lstLabel[0];
        m_TittleLab.text = StrDictionary.GetClientDictionaryString("#{30008132}");

        // Creates the empty child node if it is not yet set.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        UIManager.CloseUI(UIInfo.TipSelectListPanel);
    }

    /// <summary>
    /// Keeps the target slot, builds a row per available entry, and closes the panel with a tip
    /// when there are none. The entry list is cleared afterwards, while the rows keep the CItem
    /// objects they were given.
    /// </summary>
    public void Init(CombatPetCompoundLogic vParent,WarPetEquipInfo vEquipItemInfo,int quality,bool isSkillTab)
    {
        m_ItemInfo = vEquipItemInfo;
        List<Games.Item.CItem> tItemList = GetWarPetList(vParent, quality,isSkillTab);
        GameObject tTableItemGo;
        int tIndex = 0;

        for (int i = 0; i < tItemList.Count; i++)
        {
            tTableItemGo = NGUITools.AddChild(m_grid.gameObject, m_prfbTableItem, false);
            tIndex++;
            tTableItemGo.SetActive(true);
            EquipTableItem tTableItem = this.CheckAndAddComp<EquipTableItem>(tTableItemGo);
            if (tTableItem != null)
            {
                tTableItem.Selected = false;
                UIEventListener.Get(tTableItemGo).onClick = WarPetItemOnClick;
                tTableItem.Init(tItemList[i]);
            }
        }
        m_grid.Reposition();
        m_scrollView.ResetPosition();
        if(tItemList.Count == 0)
        {
            MessageTipManager.ShowTips("#{30008128}");
            UIManager.CloseUI(UIInfo.TipSelectListPanel);
        }
        tItemList.Clear();
    }

    /// <summary>
    /// Keeps backpack items of class 26 on the skill tab or 27 otherwise, with the exact quality
    /// and a non-null m_vItemInfo, and sums their counts by ItemId. For example, stacks of 3 and 2
    /// give 5. Each right slot in Item state then subtracts from its item id: 1 normally, so one
    /// slot leaves 4, or all of it in batch mode. Entries at 0 or below are dropped. The returned
    /// CItem objects carry only ItemId and ItemCount.
    /// </summary>
    public static List<CItem> GetWarPetList(CombatPetCompoundLogic vCompoundPanel,int quality,bool isSkillTab)
    {
        List<CItem> tempList = new List<CItem>();
        Dictionary<int, int> tDict = new Dictionary<int, int>();
        List<CItem> tTatalList = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
        int tNumber = tTatalList.Count;
        List<bool> boolList = new List<bool>();
        List<CItem> tItemList = new List<CItem>();
        CItem tItemInfo = null;
        int tClass = isSkillTab ? 26 : 27;//如果是技能标签则类型为技能类型
        for (int i = 0; i < tNumber; i++)
        {
            tItemInfo = tTatalList[i];
            if (tItemInfo.GetClass() != tClass)//道具类型判断   道具类型在此时已确定
            {
                continue;
            }
            else
            {
                if (tItemInfo.GetQuality() != quality)//道具品质判断
                {
                    continue;
                }
                else if ((tItemInfo.m_vItemInfo == null))
                {
                    continue;
                }
                else//成功
                {
                    tItemList.Add(tItemInfo);
                }
            }
        }

        for (int i = 0; i < tItemList.Count; i++)
        {
            tItemInfo = tItemList[i];
            int m_num = 0;
            // The first stack of an id adds the entry and later stacks add to it.
            if (tDict.ContainsKey(tItemInfo.ItemId) && tDict.TryGetValue(tItemInfo.ItemId, out m_num))
            {
                boolList.Add(false);
                tDict[tItemInfo.ItemId] = m_num + tItemInfo.ItemCount;
            }
            else
            {
                 tDict.Add(tItemInfo.ItemId, tItemInfo.ItemCount);
            }
        }

        // The three slot checks are separate, so two slots holding the same id subtract twice,
        // e.g. 5 becomes 3.
        if(vCompoundPanel.m_RightItemCtrl_1.GetState() == WarPetEquipInfo.EState.Item)
        {
            var num = 0;
            if(tDict.TryGetValue(vCompoundPanel.m_RightItemCtrl_1.m_itemCtrl.Item.ItemId,out num))
            {
                if(PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
                {
                    tDict[vCompoundPanel.m_RightItemCtrl_1.m_itemCtrl.Item.ItemId] = 0;
                }
                else
                {
                    tDict[vCompoundPanel.m_RightItemCtrl_1.m_itemCtrl.Item.ItemId] = num - 1;
                }
            }
        }
        if (vCompoundPanel.m_RightItemCtrl_2.GetState() == WarPetEquipInfo.EState.Item)
        {
            var num = 0;
            if (tDict.TryGetValue(vCompoundPanel.m_RightItemCtrl_2.m_itemCtrl.Item.ItemId, out num))
            {
                if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
                {
                    tDict[vCompoundPanel.m_RightItemCtrl_2.m_itemCtrl.Item.ItemId] = 0;
                }
                else
                {
                    tDict[vCompoundPanel.m_RightItemCtrl_2.m_itemCtrl.Item.ItemId] = num - 1;
                }
            }
        }
        if (vCompoundPanel.m_RightItemCtrl_3.GetState() == WarPetEquipInfo.EState.Item)
        {
            var num = 0;
            if (tDict.TryGetValue(vCompoundPanel.m_RightItemCtrl_3.m_itemCtrl.Item.ItemId, out num))
            {
                if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
                {
                    tDict[vCompoundPanel.m_RightItemCtrl_3.m_itemCtrl.Item.ItemId] = 0;
                }
                else
                {
                    tDict[vCompoundPanel.m_RightItemCtrl_3.m_itemCtrl.Item.ItemId] = num - 1;
                }
            }
        }


        foreach (var item in tDict.Keys)
        {
            CItem tItem = new CItem();
            tItem.ItemId = item;
            tItem.ItemCount = tDict[item];
            if(tItem.ItemCount > 0)
            {
                tempList.Add(tItem);
            }
        }


        return tempList;
    }

    /// <summary>
    /// In batch mode the whole merged count goes into the slot, otherwise a single item; the panel
    /// then closes.
    /// </summary>
    void RongLianPutIn()
    {
        if(PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
        {
            m_ItemInfo.SetSate(WarPetEquipInfo.EState.Item, m_currentTableItem.m_equipInfo, m_currentTableItem.m_equipInfo.ItemCount);
        }
        else
        {
            m_ItemInfo.SetSate(WarPetEquipInfo.EState.Item, m_currentTableItem.m_equipInfo, 1);

        }
        UIManager.CloseUI(UIInfo.TipSelectListPanel);
    }

    /// <summary>
    /// Ignores clicks on objects without a row component; otherwise stores the row and moves its
    /// entry into the slot.
    /// </summary>
    void WarPetItemOnClick(GameObject vGo)
    {
        if (vGo == null) return;
        EquipTableItem tTableItem = this.CheckAndAddComp<EquipTableItem>(vGo);
        if (tTableItem == null) return;
        m_currentTableItem = tTableItem;
        RongLianPutIn(); //表格物品点击后，移入合成框
    }
}
