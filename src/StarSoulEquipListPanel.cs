/*
 * Shows a popup grid of star-soul items from the backpack with a given quality, so the player can
 * choose one to put into a slot. Init builds one grid row for each entry that GetHunJiangList
 * returns, and closes the popup with a tip when there are none. GetHunJiangList adds up the counts
 * for each ItemId and takes off the items already placed in the three right-hand slots of the
 * parent panel. Clicking a row calls RongLianPutIn, which fills the stored StarSoulEquipInfo slot
 * and closes the popup.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

public class StarSoulEquipListPanel : ComponentBase
{
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    private GameObject m_prfbTableItem;
    private CItemContainer m_backPack;


    private UISprite m_BG;
    private GameObject itemRoot01;
    public CItem m_equipInfo;
    private EquipItemInfo m_equipItemInfo;
    private EquipTableItem m_currentTableItem;
    private UILabel m_TittleLab;
    private StarSoulEquipInfo m_ItemInfo;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        var attrList = GetAttrList();
        m_scrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        // Row template. It gets an EquipTableItem component so that each clone made by
        // NGUITools.AddChild carries one.
        m_prfbTableItem = attrList.m_lstGameObj[7];
        m_BG = attrList.m_lstSprite[0];
        attrList.m_lstGameObj[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
        CheckAndAddComp<EquipTableItem>(m_prfbTableItem);
        attrList.m_lstGameObj[6].SetActive(false);
        m_BG.height = 390;
        m_TittleLab = attrList.m_lstLabel[0];
        m_TittleLab.text = StrDictionary.GetClientDictionaryString(2003263);
        if(itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI((int) EUI.StarSoulRongLianResultInfo);
    }

    /// <summary>
    /// Must run after Awake, since it uses m_grid, m_scrollView and the template. It keeps
    /// vEquipItemInfo so that a later row click writes into that slot. vParent is used only to find
    /// which items are already placed.
    /// </summary>
    public void Init(StarSoulRongLianPanel vParent, StarSoulEquipInfo vEquipItemInfo, int quality)
    {
        m_ItemInfo = vEquipItemInfo;
        m_backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        var resultList = GetHunJiangList(vParent,quality);
        int num = 0;
        for (int i = 0; i < resultList.Count; i++)
        {
            var go = NGUITools.AddChild(m_grid.gameObject, m_prfbTableItem);
            num++;
            go.SetActive(true);
            var resultItem = CheckAndAddComp<EquipTableItem>(go);
            if (resultItem != null)
            {
                resultItem.Selected = false;
                // Each row sends its own GameObject to HunJiangItemOnClick, which reads the
                // EquipTableItem from it.
                UIEventListener.Get(go).onClick = HunJiangItemOnClick;
                resultItem.Init(resultList[i]);
            }
        }

        m_grid.Reposition();
        m_scrollView.ResetPosition();
        // The grid is still repositioned first, and then the tip is shown and the popup closed
        // when no items qualify.
        if (resultList.Count == 0)
        {
            //在背包里没有魂将，不能熔炼
            MessageTipManager.ShowTips(5720);
            UIManager.CloseUI((int) EUI.StarSoulRongLianResultInfo);
        }

        resultList.Clear();
        resultList = null;
    }

    /// <summary>
    /// An item is skipped unless it is a StarSoul of this quality, has item info, has a visible
    /// Tab_StarSoulUnitBase row, and so on. Counts for items at max level are added up in the first
    /// loop and the rest in the second loop, but both go into the same dictionary. For example,
    /// stacks of one ItemId with counts 2 and 3 give a total of 5.
    /// </summary>
    public static List<CItem> GetHunJiangList(StarSoulRongLianPanel vCompoundPanel, int quality)
    {
        // 背包物品 - 已经装备了的在背包也有
        var backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        var resultList = new List<CItem>();
        var totalItemList = new Dictionary<int, int>();
        var list = backPack.ItemList;
        var count = list.Count;
        List<bool> equipmentIndexList = new List<bool>();
        List<CItem> equipmentItemList = new List<CItem>();
        CItem item = null;
        for (int i = 0; i < count; i++)
        {
            item = list[i];
            if (item.GetClass() != Item.EType.StarSoul)
            {
                continue;
            }

            if (item.GetQuality() != quality)
            {
                continue;
            }

            if (item.m_vItemInfo == null)
            {
                continue;
            }

            var data = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(item.m_vItemInfo.UseParamSec);
            if (data == null)
            {
                continue;
            }

            if (!data.IsShowOnUI)
                continue;
            // Max-level star souls are added up at once, and lower-level ones are put aside for
            // the second loop.
            if (GameManager.gameManager.PlayerDataPool.StarSoulData.GetStarSoulLevel(data.ID) >= data.MaxLevel)
            {
                int refCount;
                if (totalItemList.ContainsKey(item.ItemId)
                    && totalItemList.TryGetValue(item.ItemId, out refCount))
                {
                    totalItemList[item.ItemId] = refCount + item.ItemCount;
                }
                else
                {
                    totalItemList.Add(item.ItemId, item.ItemCount);
                }
            }
            else
            {
                equipmentItemList.Add(item);
            }
        }

        for (int j = 0; j < equipmentItemList.Count; j++)
        {
            item = equipmentItemList[j];
            int refCount = 0;
            if (totalItemList.ContainsKey(item.ItemId)
                && totalItemList.TryGetValue(item.ItemId, out refCount))
            {
                equipmentIndexList.Add(false);
                totalItemList[item.ItemId] = refCount + item.ItemCount;
            }
            else
            {
                totalItemList.Add(item.ItemId, item.ItemCount);
            }
        }

        // A slot that already holds this ItemId reduces the total. With batch mode on, the total
        // becomes 0 and the item drops out. With it off, the total goes down by one, so 5 becomes
        // 4. The same rule is repeated for slots 2 and 3.
        if (vCompoundPanel.m_RightItemCtrl_1.GetState() == StarSoulEquipInfo.EState.Item)
        {
            int dataCount;
            if (totalItemList.TryGetValue(vCompoundPanel.m_RightItemCtrl_1.m_itemCtrl.Item.ItemId, out dataCount))
            {
                if (PlayerPreferenceData.IsOpenPiLiangRongLian)
                {
                    totalItemList[vCompoundPanel.m_RightItemCtrl_1.m_itemCtrl.Item.ItemId] = 0;
                }
                else
                {
                    totalItemList[vCompoundPanel.m_RightItemCtrl_1.m_itemCtrl.Item.ItemId] = dataCount - 1;
                }
            }
        }

        if (vCompoundPanel.m_RightItemCtrl_2.GetState() == StarSoulEquipInfo.EState.Item)
        {
            int dataCount;
            if (totalItemList.TryGetValue(vCompoundPanel.m_RightItemCtrl_2.m_itemCtrl.Item.ItemId, out dataCount))
            {
                if (PlayerPreferenceData.IsOpenPiLiangRongLian)
                {
                    totalItemList[vCompoundPanel.m_RightItemCtrl_2.m_itemCtrl.Item.ItemId] = 0;
                }
                else
                {
                    totalItemList[vCompoundPanel.m_RightItemCtrl_2.m_itemCtrl.Item.ItemId] = dataCount - 1;
                }
            }
        }

        if (vCompoundPanel.m_RightItemCtrl_3.GetState() == StarSoulEquipInfo.EState.Item)
        {
            int dataCount;
            if (totalItemList.TryGetValue(vCompoundPanel.m_RightItemCtrl_3.m_itemCtrl.Item.ItemId, out dataCount))
            {
                if (PlayerPreferenceData.IsOpenPiLiangRongLian)
                {
                    totalItemList[vCompoundPanel.m_RightItemCtrl_3.m_itemCtrl.Item.ItemId] = 0;
                }
                else
                {
                    totalItemList[vCompoundPanel.m_RightItemCtrl_3.m_itemCtrl.Item.ItemId] = dataCount - 1;
                }
            }
        }

        // The result items are new CItems that carry only an id and a count, and only positive
        // counts are kept.
        foreach (int key in totalItemList.Keys)
        {
            var citem = new CItem();
            citem.ItemId = key;
            citem.ItemCount = totalItemList[key];
            if (citem.ItemCount > 0)
            {
                resultList.Add(citem);
            }
        }

        return resultList;
    }


    /// <summary>
    /// Needs m_currentTableItem to be set first. In batch mode the slot takes the whole count shown
    /// on the row, and otherwise it takes a single item.
    /// </summary>
    private void RongLianPutIn()
    {
        if (PlayerPreferenceData.IsOpenPiLiangRongLian)
        {
            m_ItemInfo.SetSate(StarSoulEquipInfo.EState.Item, m_currentTableItem.m_equipInfo,
                m_currentTableItem.m_equipInfo.ItemCount);
        }
        else
        {
            m_ItemInfo.SetSate(StarSoulEquipInfo.EState.Item, m_currentTableItem.m_equipInfo, 1);
        }

        UIManager.CloseUI((int) EUI.StarSoulRongLianResultInfo);
    }


    /// <summary>
    /// Does nothing if the clicked object is null or has no EquipTableItem. Otherwise it remembers
    /// the row and puts its item into the slot at once.
    /// </summary>
    private void HunJiangItemOnClick(GameObject vGo)
    {
        if (vGo == null) return;

        var item = CheckAndAddComp<EquipTableItem>(vGo);

        if (item == null)
        {
            return;
        }

        m_currentTableItem = item;
        var tip = StrDictionary.GetClientDictionaryString(1546);
        RongLianPutIn();
    }
}
