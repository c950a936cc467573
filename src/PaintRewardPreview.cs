/*
 * Builds a preview of the painting rewards for the current season. It filters the reward table by
 * season parity, merges rows for the same item into one count, and collects and totals every pay
 * item. It then fills a grid of obtained items and a grid of pay items shown two per cell. Awake
 * first resolves the show-type bit number and the two helper nodes, binds widgets and buttons in
 * InitAttr, and only then runs Init, which depends on all of them. Both buttons close the panel
 * and fire the reset event.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Enviorment;
using UnityEngine;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;
using Games.Item;
using Shark;

class PaintRewardPreview : ComponentBase
{
    public UIModel m_Model;
    private const int m_ModelId = 73000;
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private UIScrollView m_scrollViewLow;
    private UIGrid m_gridLow;
    private UIScrollView m_scrollViewHigh;
    private UIGrid m_gridHigh;
    private GameObject m_itemPrefLow;
    private GameObject m_itemPrefHigh;
    private UILabel m_totalValue;
    private Shark.SMDZhanJiaPainting ZhanJiaPaintingData => GameManager.gameManager.PlayerDataPool.ZhanJiaData.ZhanJiaPaintingData;

    /// <summary>
    /// Show-type bit number passed to every ChangeItem call; Awake computes it before Init so the
    /// cells are filled with it.
    /// </summary>
    int m_BitNum = 0;
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)Shark.EItemShowType.SSHT_SHEN_WANG_ZHAN_JIA);

        // Each empty node is created once and is handed to the NGUITools hide and get-child
        // helpers together with its grid: itemRoot01 for the obtained grid and itemRoot02 for the
        // pay grid.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        InitAttr();
        OnEnable();
        Init();
    }

    /// <summary>
    /// Binds widgets by fixed slot. Object slots 0 to 7 must be the model, low scroll view, low
    /// grid, high scroll view, high grid, low prefab, high prefab and total label, in that order.
    /// Button slots 0 and 1 are close and buy. A missing slot throws on indexing.
    /// </summary>
    void InitAttr()
    {
        AttributeList Attr_List = GetAttrList();
        var Attr_Obj = Attr_List.m_lstGameObj;
        m_Model = this.CheckAndAddComp<UIModel>(Attr_Obj[0]);
        m_scrollViewLow = Attr_Obj[1].GetComponent<UIScrollView>();
        m_gridLow = Attr_Obj[2].GetComponent<UIGrid>();
        m_scrollViewHigh = Attr_Obj[3].GetComponent<UIScrollView>();
        m_gridHigh = Attr_Obj[4].GetComponent<UIGrid>();
        m_itemPrefLow = Attr_Obj[5];
        m_itemPrefHigh = Attr_Obj[6];
        m_totalValue = Attr_Obj[7].GetComponent<UILabel>();

        var btnlist = Attr_List.m_lstUIButton;
        btnlist[0].onClick.Add(new EventDelegate(OnClickClose));
        btnlist[1].onClick.Add(new EventDelegate(OnClickBuy));
    }

    void Init()
    {
        // When the model table has no row for this id, no model is shown and the rest of Init
        // still runs.
        Shark.Tab_CharModel charmod = Shark.DataInstance<Shark.Tab_CharModel>.Instance.GetDataById(m_ModelId);
        if (charmod != null)
        {
            m_Model.ShowUIModel(charmod.ResPath,charmod.Id);
        }

        List<int> ItemId = new List<int>();
        List<int> ItemCount = new List<int>();

        List<int> PayItemId = new List<int>();
        List<int> PayItemCount = new List<int>();

        CItem item = null;
        Shark.Tab_CommonItem itemCom = null;

        var paintZhanJiaRaward = new List<Shark. Tab_ShenWangZhanJiaPaintingReward>();
        paintZhanJiaRaward.Clear();
        var ShenWangZhanJiaPaintingReward = Shark.DataInstance<Shark.Tab_ShenWangZhanJiaPaintingReward>.Instance.ListData;

        // Odd season ids keep rows whose ID is below 1000, and even ones keep rows above 1000. For
        // example, season 3 gives 0 and keeps ID 205, while season 4 gives 1000 and keeps ID 1205.
        // A row with ID exactly 1000 is kept in neither case.
        int deletCount = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId % 2 == 1 ? 0 : 1000;
        for (int i = 0; i < ShenWangZhanJiaPaintingReward.Count; i++)
        {
            if(deletCount == 1000)
            {
                if(ShenWangZhanJiaPaintingReward[i].ID >1000)
                    paintZhanJiaRaward.Add(ShenWangZhanJiaPaintingReward[i]);
            }
            else if(deletCount == 0)
            {
                if(ShenWangZhanJiaPaintingReward[i].ID <1000)
                    paintZhanJiaRaward.Add(ShenWangZhanJiaPaintingReward[i]);
            }
        }
        // ItemId and ItemCount are parallel lists in first-seen order. A repeated item adds to its
        // existing count, so rows giving item A 3 and then A 2 yield one entry A with 5.
        for (int i = 0; i < paintZhanJiaRaward.Count; i++)
        {
            if (ItemId.Contains(paintZhanJiaRaward[i].ItemId))
            {
                for (int j = 0; j < ItemId.Count; j++)
                {
                    if (ItemId[j] == paintZhanJiaRaward[i].ItemId)
                    {
                        ItemCount[j] += paintZhanJiaRaward[i].ItemNum;
                        break;
                    }
                }
            }
            else
            {
                ItemId.Add(paintZhanJiaRaward[i].ItemId);
                ItemCount.Add(paintZhanJiaRaward[i].ItemNum);
            }
            //兌換
            for (int j = 0; j < paintZhanJiaRaward[i].PayItemIdList.Count; j++)
            {
                // A pay id of -1 is skipped here and in the totals loop. Each new pay id gets a
                // zero count slot at the same index.
                if(paintZhanJiaRaward[i].PayItemIdList[j] == -1)
                {
                    continue;
                }
                if (!PayItemId.Contains(paintZhanJiaRaward[i].PayItemIdList[j]))
                {
                    PayItemId.Add(paintZhanJiaRaward[i].PayItemIdList[j]);
                    PayItemCount.Add(0);
                }
            }
        }

        // The sort runs while every count is still zero, so reordering PayItemId cannot misalign
        // PayItemCount. The totals are added afterwards by looking each id up in the sorted list.
        PayItemId.Sort(SortRewardItem);
        //计算总表
        for (int i = 0; i < paintZhanJiaRaward.Count; i++)
        {
            for (int j = 0; j < paintZhanJiaRaward[i].PayItemIdList.Count; j++)
            {
                if(paintZhanJiaRaward[i].PayItemIdList[j] == -1)
                    continue;
                if (PayItemId.Contains(paintZhanJiaRaward[i].PayItemIdList[j]))
                {
                    for (int x = 0; x < PayItemId.Count; x++)
                    {
                        if(PayItemId[x]==paintZhanJiaRaward[i].PayItemIdList[j])
                        {
                            // PayItemNunList is read at the same index as PayItemIdList, so within
                            // a row it needs at least as many entries as the id list or this
                            // throws.
                            PayItemCount[x] += paintZhanJiaRaward[i].PayItemNunList[j];
                            break;
                        }
                    }
                }
            }
        }
        //获得道具
        if (m_gridLow != null)
            NGUITools.HideChildren(m_gridLow,itemRoot01);

        for (int i = 0; i < ItemId.Count; i++)
        {
            GameObject Temp_Item = NGUITools.GetChild(m_gridLow.gameObject,itemRoot01, m_itemPrefLow);
            GameObject obj = Temp_Item.transform.Find("ItemRoot/SquareItemBig").gameObject;
            UIItemCtrl uiItemCtrl = this.CheckAndAddComp<UIItemCtrl>(obj);
            item = new CItem();   // 数据结构，表示一个道具的信息
            item.ItemId = ItemId[i];
            item.ItemCount = ItemCount[i];
            uiItemCtrl.ChangeItem(item,m_BitNum);       // 显示道具具体信息
            uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();                // 设置道具的响应
            itemCom = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(ItemId[i]);
            if (itemCom == null)
                continue;
            // The cell name becomes 10 minus the quality, so quality 4 names it "6" and a higher
            // quality gives a smaller name. Items with no common-item row keep whatever name the
            // cell had.
            int index = 10 - itemCom.Quality;
            Temp_Item.name = index.ToString();
        }

        if (m_gridLow != null)
        {
            m_gridLow.Reposition();
            m_scrollViewLow.ResetPosition();
        }

        //兌換道具
        if (m_gridHigh != null)
            NGUITools.HideChildren(m_gridHigh,itemRoot02);

        // Each pay cell holds two items, slot 1 and slot 2, so the loop steps by two. With five
        // pay ids it fills three cells, and the third cell hides both second-slot controls.
        for (int i = 0; i < PayItemId.Count; i+=2)
        {
            GameObject Temp_Item = NGUITools.GetChild(m_gridHigh.gameObject,itemRoot02, m_itemPrefHigh);

            EItemClass myItemClass = ItemTool.GetItemClass(PayItemId[i]);
            // Armour ids show the armour control, built from the equip table's Component, with its
            // button, equipped mark and combat value hidden. Other ids show a plain item with the
            // summed count. Either way the unused control is hidden.
            if (myItemClass == EItemClass.EItemClass_ZhanJia)
            {
                GameObject obj = Temp_Item.transform.Find("ItemRoot/SquareItemBig1").gameObject;
                GameObject obj2 = Temp_Item.transform.Find("ItemRoot/ZhanJiaItem1").gameObject;
                ZhanJiaItemCtrl zhanjiaItem = this.CheckAndAddComp<ZhanJiaItemCtrl>(obj2);
                Shark.SMDShenWangEquip equip = new Shark.SMDShenWangEquip();

                Shark.Tab_ShenWangZhanJiaEquip dataById = Shark.DataInstance<Shark.Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(PayItemId[i]);
                if (dataById == null) return;

                equip.TabId = (PayItemId[i]);
                equip.Component = dataById.Component;

                zhanjiaItem.IsShowBtn(false);
                zhanjiaItem.IsEquiped(false);
                zhanjiaItem.IsShowCombat(false);

                zhanjiaItem.SetItem(equip);
                zhanjiaItem.SetNoneBtnOnClick();
                obj2.SetActive(true);
                obj.SetActive(false);
            }
            else
            {
                GameObject obj = Temp_Item.transform.Find("ItemRoot/SquareItemBig1").gameObject;
                GameObject obj2 = Temp_Item.transform.Find("ItemRoot/ZhanJiaItem1").gameObject;
                UIItemCtrl uiItemCtrl = this.CheckAndAddComp<UIItemCtrl>(obj);
                item = new CItem();   // 数据结构，表示一个道具的信息
                item.ItemId = PayItemId[i];
                item.ItemCount = PayItemCount[i];
                uiItemCtrl.ChangeItem(item,m_BitNum);       // 显示道具具体信息
                uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();                // 设置道具的响应
                obj.SetActive(true);
                obj2.SetActive(false);
            }
        
            GameObject obj_ = Temp_Item.transform.Find("ItemRoot/SquareItemBig2").gameObject;
            GameObject obj2_ = Temp_Item.transform.Find("ItemRoot/ZhanJiaItem2").gameObject;
            //i+1
            if(i+1 < PayItemId.Count)
            {
                EItemClass myItemClass2 = ItemTool.GetItemClass(PayItemId[i+1]);
                if (myItemClass2 == EItemClass.EItemClass_ZhanJia)
                {
                    ZhanJiaItemCtrl zhanjiaItem = this.CheckAndAddComp<ZhanJiaItemCtrl>(obj2_);
                    Shark.SMDShenWangEquip equip = new Shark.SMDShenWangEquip();
        
                    Shark.Tab_ShenWangZhanJiaEquip dataById = Shark.DataInstance<Shark.Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(PayItemId[i+1]);
                    if (dataById == null) return;
        
                    equip.TabId = (PayItemId[i+1]);
                    equip.Component = dataById.Component;
        
                    zhanjiaItem.IsShowBtn(false);
                    zhanjiaItem.IsEquiped(false);
                    zhanjiaItem.IsShowCombat(false);
        
                    zhanjiaItem.SetItem(equip);
                    zhanjiaItem.SetNoneBtnOnClick();
                    obj2_.SetActive(true);
                    obj_.SetActive(false);
                }
                else
                {
                    UIItemCtrl uiItemCtrl = this.CheckAndAddComp<UIItemCtrl>(obj_);
                    item = new CItem();   // 数据结构，表示一个道具的信息
                    item.ItemId = PayItemId[i+1];
                    item.ItemCount = PayItemCount[i+1];
                    uiItemCtrl.ChangeItem(item,m_BitNum);       // 显示道具具体信息
                    uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();                // 设置道具的响应
                    obj_.SetActive(true);
                    obj2_.SetActive(false);
                }
            }
            else
            {
                obj_.SetActive(false);
                obj2_.SetActive(false);
            }
        }

        if (m_gridHigh != null)
        {
            m_gridHigh.Reposition();
            m_scrollViewHigh.ResetPosition();
        }

        // The total label is read from a fixed row of the painting pay table. Without that row the
        // label keeps its previous text.
        var havaPint = Shark.DataInstance<Shark.Tab_ShenWangZhanJiaPaintingPay>.Instance.GetDataById(9813);
        if (havaPint == null)return;
        m_totalValue.text = havaPint.Value.ToString();
    }

    /// <summary>
    /// Orders pay ids by quality, highest first: armour ids read Quality from the equip table and
    /// other ids from the common item table. Qualities 5 and 3 return -1, so id1 comes first, and
    /// equal qualities return 0. An id1 with no row returns 1 before id2 is looked up, and an id2
    /// with no row returns -1; either way the missing id moves later.
    /// </summary>
    public int SortRewardItem(int id1, int id2)
    {
        int dataValue1 = 0;
        int dataValue2 = 0;
        //角色战甲区分
        Shark.EItemClass dataClass1 = Games.Item.ItemTool.GetItemClass(id1);
        if (dataClass1 == EItemClass.EItemClass_ZhanJia)
        {
            Shark.Tab_ShenWangZhanJiaEquip dataById = Shark.DataInstance<Shark.Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(id1);
            if (dataById == null) return 1;
            dataValue1 = dataById.Quality;
        }
        else
        {
            Shark.Tab_CommonItem item1 = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(id1);
            if (item1 == null) return 1;
            dataValue1 = item1.Quality;
        }

        Shark.EItemClass dataClass2 = Games.Item.ItemTool.GetItemClass(id2);
        if (dataClass2 == EItemClass.EItemClass_ZhanJia)
        {
            Shark.Tab_ShenWangZhanJiaEquip dataById = Shark.DataInstance<Shark.Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(id2);
            if (dataById == null) return -1;
            dataValue2 = dataById.Quality;
        }
        else
        {
            Shark.Tab_CommonItem item2 = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(id2);
            if (item2 == null) return -1;
            dataValue2 = item2.Quality;
        }
        
        return dataValue1 == dataValue2 ? 0:( dataValue1 > dataValue2 ? -1 : 1);
    }
    /// <summary>
    /// Plays a sound, closes this panel, then fires Event_ResetPaintPanelFakeObj. OnClickBuy does
    /// the same but opens the buy confirm panel before firing the event.
    /// </summary>
    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(EUI.PaintRewardPreviewUI);
        CEventManager.Instance.FireEvent(EEventType.Event_ResetPaintPanelFakeObj);
    }

    public void OnClickBuy()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(EUI.PaintRewardPreviewUI);
        UIManager.ShowUI(EUI.PaintBuyConfirmUI);
        CEventManager.Instance.FireEvent(EEventType.Event_ResetPaintPanelFakeObj);
    }
}
