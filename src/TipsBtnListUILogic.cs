/*
 * Builds the column of action buttons shown beside an item tip: it picks which actions apply to
 * the selected object and sizes a background sprite to fit them. Awake caches the grid, a button
 * template and the background from the attribute list. It also creates an empty node that every
 * Init method passes to NGUITools together with the grid. Each Init method that gets past its
 * table lookups picks a list of button types from game tables, the player data pool and the
 * object's equipped state. It then hides the grid's previous buttons, fetches one button per type,
 * hands the selected object to that button's TipsBtnItem, sets the background height and calls
 * Reposition. Awake must run before any Init method, because they all read the fields it fills.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using Games.Item;
public class TipsBtnListUILogic :  ComponentBase
{
    /// <summary>
    /// Layout grid that holds the buttons; every Init method ends with m_Grid.Reposition() so the
    /// buttons shown in that call are laid out again.
    /// </summary>
    private UIGrid m_Grid;
    /// <summary>
    /// Cached transform of the grid, used for childCount and GetChild when styling buttons and
    /// sizing the background.
    /// </summary>
    private Transform m_GridTr;
    /// <summary>
    /// Template button passed to NGUITools.GetChild each time a new button is needed.
    /// </summary>
    private GameObject m_BtnItem;
    /// <summary>
    /// Empty node passed next to the grid to every HideChildren and GetChild call.
    /// </summary>
    private GameObject itemRoot01;
    /// <summary>
    /// Background sprite whose height is recalculated after each rebuild.
    /// </summary>
    private UISprite m_BG;
    private AttributeList attriList;

    public override void Awake()
    {
        // The layout relies on the attribute list order: game object 0 must carry a UIGrid, game
        // object 1 is the button template, and sprite 0 is the background. A different order would
        // break Awake here.
        attriList = GetAttrList();
        m_Grid = attriList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_GridTr = m_Grid.transform;
        m_BtnItem = attriList.m_lstGameObj[1];
        m_BG = attriList.m_lstSprite[0];

        // itemRoot01 is not assigned before this point in this class, so Awake creates the node as
        // a child of this game object.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    /// <summary>
    /// Builds buttons for a non-equipment item. If bWarehouse is set, it shows only the warehouse
    /// buttons listed in warehouseList; otherwise it shows one button from the item's button table
    /// row followed by the generic actions the item qualifies for.
    /// </summary>
    public void InitItem(CItem vCItem, bool bWarehouse = false, List<WarehouseBtnType> warehouseList = null)
    {
		// Hiding first is needed because the height and styling code below count the grid's
		// children, which must be only the buttons fetched in this call.
		NGUITools.HideChildren(m_Grid, itemRoot01);
		if (bWarehouse)
        {
			// A null warehouseList leaves the grid empty and the background unchanged; only
			// Reposition still runs.
			if (warehouseList != null)
			{
				for (int i = 0; i < warehouseList.Count; ++i)
				{
                    GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
                    var tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
                    tipsBtn.SelectItem = vCItem;
                    tipsBtn.InitWarehouseBtn(warehouseList[i]);
                }
                if (warehouseList.Count > 0)
                {
                    m_BG.gameObject.SetActive(true);
                    // Each button adds 59 units, minus 3 and plus 10 once. For example, 3 buttons
                    // give 3*59-3+10 = 184.
                    m_BG.height = warehouseList.Count * 59 - 3+10;
                }
				else
				{
					m_BG.gameObject.SetActive(false);
				}
				
			}
            
        }
        else
        {
            List<EItemLeftBtnType> lst = new List<EItemLeftBtnType>();
            // The button table row is chosen by the ItemButtonID of the item's common table row.
            Tab_ItemButtonLogic itemButtonTab = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(vCItem.GetCommonItemTab.ItemButtonID);
            if (itemButtonTab == null)
            {
                // With no table row, an ItemButtonID of -1 on an item that has an equip attribute
                // row gets the first equip button instead. Any other missing id is only logged,
                // and no table-driven button is added.
                if (vCItem.GetCommonItemTab.ItemButtonID == -1 && vCItem.GetEquipAttrTab != null)
                {
                    // MenPaiRequire -1 means any player qualifies. Otherwise it must equal the
                    // main player's MenPai exactly; InitEquip compares a rounded value instead.
                    if (vCItem.GetCommonItemTab.MenPaiRequire == -1 || vCItem.GetCommonItemTab.MenPaiRequire == Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
                    {
                        GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
                        TipsBtnItem tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
                        tipsBtn.SelectItem = vCItem;
                        tipsBtn.InitFirstEquipBtn(vCItem);
                    }
                }
                else
                {
                    UnityEngine.Debug.LogErrorFormat("Tab_ItemButtonLogic id {0} is null", vCItem.GetCommonItemTab.ItemButtonID);
                }
            }
            else if (itemButtonTab.Id != 2)//2 :使用
            {
                // The table-driven button is fetched before the generic list below, so it becomes
                // the first button and gets the first-button background.
                GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
                TipsBtnItem tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
                tipsBtn.SelectItem = vCItem;
                tipsBtn.Init(itemButtonTab, vCItem);
            }
            //crystal
            if (vCItem.GetCommonItemTab.ClassID == 6)
            {
                if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 70))//70	晶石合成开启
                {
                    lst.Add(EItemLeftBtnType.Type_BaoShiHeCheng);
                }
            }
            //批量使用
            if (vCItem.GetCommonItemTab.IsCanBatchUse)
            {
                lst.Add(EItemLeftBtnType.Type_BatchUsed);
            }
            //拍卖
            if (vCItem.IsCanAuction())
            {
                lst.Add(EItemLeftBtnType.Type_Auction);
            }
            //出售
            if (vCItem.GetCommonItemTab.SellPrice > 0)
            {
                lst.Add(EItemLeftBtnType.Type_Sell);
            }
            //拆分
            if (vCItem.ItemCount > 1)
            {
                lst.Add(EItemLeftBtnType.Type_Split);
            }
            //丢弃
            if (vCItem.GetCommonItemTab.CanThrow)
            {
                lst.Add(EItemLeftBtnType.Type_Abandon);
            }
            // Buttons are fetched in the order the list was filled, so the checks above fix the
            // top-to-bottom order.
            for (int i = 0; i < lst.Count; ++i)
            {
                GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
                TipsBtnItem tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
                tipsBtn.SelectItem = vCItem;
                tipsBtn.InitItemBtnList(lst[i]);
            }

            // Styling covers every child of the grid, including the table-driven button fetched
            // earlier, not only the entries of lst.
            if (m_GridTr.childCount > 0)
            {
                for (int i = 0; i < m_GridTr.childCount; ++i)
                {
                    var tipsBtn = CheckAndAddComp<TipsBtnItem>(m_GridTr.GetChild(i).gameObject);
                    if (i == 0)
                    {
                        tipsBtn.SetFirstBtnBg();
                    }
                    else
                    {
                        tipsBtn.SetCommonBtnBg();
                    }
                }
            }

            // The height uses the grid's child count rather than lst.Count, so the table-driven
            // button is included. If no button was fetched, the height is left as it was.
            if (m_GridTr.childCount > 0)
            {
                m_BG.height = m_GridTr.childCount * 59 - 3+ 10;
            }
        }
        m_Grid.Reposition();
    }

    //参数1：是否仓库放入按钮
    //参数2：要显示的按钮类型
    //参数3：是否是收藏装备
    public void InitEquip(CItem vCItem, bool bWarehouse = false, List<WarehouseBtnType> warehouseList = null,bool isCollect = false)
    {
        NGUITools.HideChildren(m_Grid, itemRoot01);
        if (bWarehouse)
        {
            if (warehouseList != null)
            {
				
                for (int i = 0; i < warehouseList.Count; ++i)
                {
                    GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
					TipsBtnItem tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
                    tipsBtn.SelectItem = vCItem;
                    tipsBtn.InitWarehouseBtn(warehouseList[i]);
                }
                if (warehouseList.Count > 0)
                {
                    m_BG.gameObject.SetActive(true);
                    // This warehouse path uses a 58-unit step per button, while the InitItem
                    // warehouse path uses 59; 3 buttons here give 3*58-3+10 = 181.
                    m_BG.height = warehouseList.Count * 58 - 3 + 10;
                }
                else
                {
                    m_BG.gameObject.SetActive(false);
                }
            }
        }
        else
        {
			 // canSettingPower records whether a first equip button was fetched; the height
			 // calculation at the end adds one slot for it.
			 bool canSettingPower=true;
            List<EItemLeftBtnType> lst;
            if (IsEquiped(vCItem.ItemGuid, isCollect))//穿戴的装备
            {
                canSettingPower = false;
            }
            else
            {
				// Integer division drops the last digit before comparing with the player's MenPai.
				// For example, a requirement of 23 becomes 20, and 20 itself stays 20.
				int equipMenPai = vCItem.GetCommonItemTab.MenPaiRequire / 10 * 10;
                if (vCItem.GetCommonItemTab.MenPaiRequire == -1 ||equipMenPai == Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
                {
                    GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
                    TipsBtnItem tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
                    tipsBtn.SelectItem = vCItem;
                    tipsBtn.InitFirstEquipBtn(vCItem, isCollect);
                    canSettingPower = true;
                }
                else
                {
                    canSettingPower = false;
                }
            }
            lst = new List<EItemLeftBtnType>();
            if (IsEquiped(vCItem.ItemGuid, isCollect))//穿戴的装备
            {
                // Component 10 items that are worn get only the undress button, followed by the
                // display button.
                if (vCItem.GetEquipAttrTab.Component == 10)
                {
                    lst.Add(EItemLeftBtnType.Type_ShouHuUnDress);
                }
                else if (!isCollect)
                {
                    // Each of these four equipped-item buttons is shown only when its own bit in
                    // FunctionOpen is set. Collection equipment skips them all.
                    if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 31))
                    {
                        lst.Add(EItemLeftBtnType.Type_QianHua);
                    }

                    if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 30))
                    {
                        lst.Add(EItemLeftBtnType.Type_XiangQian);
                    }

                    if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 32))
                    {
                        lst.Add(EItemLeftBtnType.Type_QiLing);
                    }

                    if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 27))
                    {
                        lst.Add(EItemLeftBtnType.Type_XiLian);
                    }
                }
                if(IsEquiped(vCItem.ItemGuid, isCollect))
                {
                    lst.Add(EItemLeftBtnType.Type_EquipDisplay);
                }
            }
            else //未穿戴的装备
            {
                // Collection equipment that is not worn gets no list buttons, so at most the first
                // equip button is shown.
                if (!isCollect)
                {
                    if (vCItem.IsCanAuction())
                    {
                        lst.Add(EItemLeftBtnType.Type_Auction);
                    }
                    if (vCItem.GetCommonItemTab.CanThrow)
                    {
                        lst.Add(EItemLeftBtnType.Type_Abandon);
                    }
					if (vCItem.GetCommonItemTab.SellPrice >0)
					{
						lst.Add(EItemLeftBtnType.Type_Sell);
					}
                    
					Tab_EquipAttr equipAttrTab = vCItem.GetEquipAttrTab;
					// Split needs all three conditions: JieLvl 6 or more, quality 6 or more, and
					// RMBAttribute of -1 or lower. For example, an equip with JieLvl 6, quality 6
					// and RMBAttribute 0 gets no button here.
					if (equipAttrTab.JieLvl >= 6  && vCItem.GetQuality() >= 6 && equipAttrTab.RMBAttribute <= -1)//>=六阶
                    {
                        lst.Add(EItemLeftBtnType.Type_EquipSplit);
                    }
                    // IsShenZhuang equipment with the same quality and RMBAttribute limits also
                    // qualifies, except components 0, 2, 3 and 8.
                    if (equipAttrTab.IsShenZhuang && vCItem.GetQuality() >= 6 && equipAttrTab.RMBAttribute <= -1)
                    {
                        if (equipAttrTab.Component == 0 ||
                            equipAttrTab.Component == 2 ||
                            equipAttrTab.Component == 3 ||
                            equipAttrTab.Component == 8)
                        {
                            //这几种装备不存在分解
                        }
                        else
                        {
                            lst.Add(EItemLeftBtnType.Type_EquipSplit);
                        }
                    }

                    if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 215))//装备拆解开启
                    {
                        var tabItemComNode = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(vCItem.ItemId);
                        if (tabItemComNode != null)
                        {
							// Integer division by 100 picks the hundreds group of the compound
							// Type. For example, Type 1003 gives 10 and is accepted, while 1103
							// gives 11 and is not.
							if (tabItemComNode.Type / 100 == 10)
							{
								lst.Add(EItemLeftBtnType.Type_EquipStepUpChaiJie);
							}
                        }
                    }
                    // The alternative route to the same teardown button is for HongMeng weapons:
                    // it needs function bit 258 and a compound type row whose Page is 24.
                    if (vCItem.IsHongMengWeapon())
                    {
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 258))
                        {
                            var tabItemComNode = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(vCItem.ItemId);
                            if (tabItemComNode != null)
                            {
                                var tabCompType = DataInstance<Tab_ItemCompoundType>.Instance.GetDataById(tabItemComNode.Type);
                                if (tabCompType != null)
                                {
                                    if (tabCompType.Page == 24)
                                    {
                                        lst.Add(EItemLeftBtnType.Type_EquipStepUpChaiJie);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The list buttons are fetched after the optional first equip button, so that button
            // stays at child index 0.
            for (int i = 0; i < lst.Count; ++i)
            {
                GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
                TipsBtnItem tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
                tipsBtn.SelectItem = vCItem;
                tipsBtn.InitEquipBtnList(lst[i]);
            }

            if (m_GridTr.childCount > 0)
            {
                for (int i = 0; i < m_GridTr.childCount; ++i)
                {
                    var tipsBtn = CheckAndAddComp<TipsBtnItem>(m_GridTr.GetChild(i).gameObject);
                    if (i == 0)
                    {
                        tipsBtn.SetFirstBtnBg();
                    }
                    else
                    {
                        tipsBtn.SetCommonBtnBg();
                    }
                }
            }

            // When the first equip button was fetched, it takes one extra slot. For example, 2
            // list buttons give (2+1)*59-3+10 = 184. In this branch the background's active state
            // is not changed.
            if(canSettingPower)
            {
                m_BG.height = (lst.Count + 1) * 59 - 3 + 10;
            }
            else
            {
                // Without a first button, the background is shown only when the list has entries
                // and is hidden when the list is empty.
                if (lst.Count > 0)
                {
                    m_BG.gameObject.SetActive(true);
                    m_BG.height = lst.Count * 59 - 3 + 10;
                }
                else
                {
                    m_BG.gameObject.SetActive(false);
                }
            }
            
        }
        m_Grid.Reposition();
    }

    #region 黄金战甲
    /// <summary>
    /// Shows a single golden armour button. An item from the current season (matching
    /// zhanjiaData.CurrSeasonId) gets decompose, and any other season gets sell.
    /// </summary>
    public void InitZhanJiaBtn(int seasonId, SMDShenWangEquip vZhanJia)
    {
        ZhanJiaData zhanjiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
        List<EItemLeftBtnType> lst = new List<EItemLeftBtnType>();
        int currSeasonId = zhanjiaData.CurrSeasonId;

        if (seasonId == currSeasonId)
        {
            lst.Add(EItemLeftBtnType.Type_ZhanJiaDecompose);
        }
        else
        {
            lst.Add(EItemLeftBtnType.Type_ZhanJiaSell);
        }

        NGUITools.HideChildren(m_Grid, itemRoot01);
        for (int i = 0; i < lst.Count; ++i)
        {
            GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
            var tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
            tipsBtn.SelectZhanJiaItem = vZhanJia;
            tipsBtn.InitItemBtnList(lst[i]);

            // These armour, beast, pet-equip, JuHun and rune paths style buttons by setting sprite
            // names directly instead of calling SetFirstBtnBg and SetCommonBtnBg. A button without
            // a UISprite keeps its existing look.
            UISprite sprite = item.GetComponent<UISprite>();
            if (sprite != null)
            {
                if (i == 0)
                {
                    sprite.spriteName = "1_public_Tab_1";
                }
                else
                {
                    sprite.spriteName = "dropdown_tab";
                }
            }
        }
        if (m_GridTr.childCount > 0)
        {
            // With one button, the height is 1*58-3+10 = 65.
            m_BG.height = m_GridTr.childCount * 58 - 3 + 10;
        }
        m_Grid.Reposition();
    }
    /// <summary>
    /// Builds golden armour buttons from the item's season record and equipped state, with
    /// current-season and past-season items getting different actions.
    /// </summary>
    public void InitZhanJiaBtn(SMDShenWangEquip vItem, bool bIsEquiped)
    {
        ZhanJiaData zhanjiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
        bool isEquiped = bIsEquiped;
        List<EItemLeftBtnType> lst = new List<EItemLeftBtnType>();
        SMDSeasonData seasonData = zhanjiaData.GetSMDSeasonDataByGuid(vItem.Guid);
        // Without a season record for the item's Guid, the method returns before touching the
        // grid, so the buttons and background from the previous call stay as they were.
        if (seasonData == null)
        {
            return;
        }

        if (isEquiped)
        {
            // Worn armour from the current season can be unequipped or trained; worn armour from
            // an earlier season gets only the history removal button.
            if (seasonData.SeasonId == zhanjiaData.CurrSeasonId)
            {
                lst.Add(EItemLeftBtnType.Type_ZhanJiaUnEquip);
                lst.Add(EItemLeftBtnType.Type_ZhanJiaTrain);
            }
            else
            {
                lst.Add(EItemLeftBtnType.Type_ZhanJiaRemoveHistroy);
            }
        }
        else
        {
            if (seasonData.SeasonId == zhanjiaData.CurrSeasonId)
            {
                lst.Add(EItemLeftBtnType.Type_ZhanJiaEquip);
                // Armour with Component 1 never gets decompose or sell, so only the equip or
                // add-history button remains.
                if (vItem.Component != 1)
                    lst.Add(EItemLeftBtnType.Type_ZhanJiaDecompose);
            }
            else
            {
                lst.Add(EItemLeftBtnType.Type_ZhanJiaAddHistroy);
                if (vItem.Component != 1)
                    lst.Add(EItemLeftBtnType.Type_ZhanJiaSell);
            }
        }


        NGUITools.HideChildren(m_Grid, itemRoot01);
        for (int i = 0; i < lst.Count; ++i)
        {
            GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
            var tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
            tipsBtn.SelectZhanJiaItem = vItem;
            tipsBtn.InitItemBtnList(lst[i]);

            UISprite sprite = item.GetComponent<UISprite>();
            if (sprite != null)
            {
                if (i == 0)
                {
                    sprite.spriteName = "1_public_Tab_1";
                }
                else
                {
                    sprite.spriteName = "dropdown_tab";
                }
            }
        }
        if (m_GridTr.childCount > 0)
        {
            m_BG.height = m_GridTr.childCount * 58 - 3 + 10;
        }
        m_Grid.Reposition();
    }
    #endregion

    #region 神兽
    /// <summary>
    /// Sets up buttons for a divine beast item. Worn items get two buttons and unworn ones get
    /// three; nUnitId is passed to each button along with the item.
    /// </summary>
    public void InitShenShouBtn(SMDShenShouItem vItem, bool bIsEquiped, int nUnitId)
    {
        bool isEquiped = bIsEquiped;
        List<EItemLeftBtnType> lst = new List<EItemLeftBtnType>();
        if (isEquiped)
        {
            lst.Add(EItemLeftBtnType.Type_ShenShouQH);
            lst.Add(EItemLeftBtnType.Type_ShenShouUnEquip);
        }
        else
        {
            lst.Add(EItemLeftBtnType.Type_ShenShouEquip);
            lst.Add(EItemLeftBtnType.Type_ShenShouSell);
            lst.Add(EItemLeftBtnType.Type_ShenShouAbandon);
        }
        
        NGUITools.HideChildren(m_Grid, itemRoot01);
        for (int i = 0; i < lst.Count; ++i)
        {
            GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
            var tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
            tipsBtn.SelectShenShouItem = vItem;
            tipsBtn.ShenShouUnitId = nUnitId;
            tipsBtn.InitItemBtnList(lst[i]);

            UISprite sprite = item.GetComponent<UISprite>();
            if (sprite != null)
            {
                if (i == 0)
                {
                    sprite.spriteName = "1_public_Tab_1";
                }
                else
                {
                    sprite.spriteName = "dropdown_tab";
                }
            }
        }
        if (m_GridTr.childCount > 0)
        {
            // For example, the unworn case has 3 buttons, giving 3*58-3+10 = 181.
            m_BG.height = m_GridTr.childCount * 58 - 3 + 10;
        }
        m_Grid.Reposition();
    }
    #endregion

    #region 战宠装备
    /// <summary>
    /// War pet equipment gets three buttons when worn and a single equip button otherwise. The unit
    /// id is copied onto every button.
    /// </summary>
    public void InitWarPetEquipBtn(SMDWarPetEquipData vItem, bool bIsEquiped, int nUnitId)
    {
        bool isEquiped = bIsEquiped;
        List<EItemLeftBtnType> lst = new List<EItemLeftBtnType>();
        if (isEquiped)
        {
            lst.Add(EItemLeftBtnType.Type_WarPetUnEquip);
            lst.Add(EItemLeftBtnType.Type_WarPetEquipStrengthen);
            lst.Add(EItemLeftBtnType.Type_WarPetEquipStarUpgrade);
        }
        else
        {
            lst.Add(EItemLeftBtnType.Type_WarPetEquip);
        }

        NGUITools.HideChildren(m_Grid, itemRoot01);
        for (int i = 0; i < lst.Count; ++i)
        {
            GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
            var tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
            tipsBtn.SelectWarPetEquipItem = vItem;
            tipsBtn.WarPetEquipUnitId = nUnitId;
            tipsBtn.InitItemBtnList(lst[i]);

            UISprite sprite = item.GetComponent<UISprite>();
            if (sprite != null)
            {
                if (i == 0)
                {
                    sprite.spriteName = "1_public_Tab_1";
                }
                else
                {
                    sprite.spriteName = "dropdown_tab";
                }
            }
        }
        if (m_GridTr.childCount > 0)
        {
            m_BG.height = m_GridTr.childCount * 58 - 3 + 10;
        }
        m_Grid.Reposition();
    }
    #endregion

    #region 结缘
    /// <summary>
    /// JieYuan buttons depend on the item's table row, which is looked up by vItem.Id. A missing
    /// row returns before the grid is touched.
    /// </summary>
    public void InitJieYuanBtn(SMDJieYuanItemUnit vItem, bool bIsEquiped)
    {
        Tab_JieYuanBase jieYuanAttr = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vItem.Id);
        if (jieYuanAttr == null)
        {
            return;
        }

        var lst = new List<EItemLeftBtnType>();
        // Component 0 items get only the break-down button, whether or not they are worn, because
        // bIsEquiped is not checked in this branch.
        if (jieYuanAttr.Component == 0)
        {
            lst.Add(EItemLeftBtnType.Type_JieYuanFenJie);
        }
        else
        {
            if (bIsEquiped)
            {
                lst.Add(EItemLeftBtnType.Type_JieYuanUnEquip);
                lst.Add(EItemLeftBtnType.Type_JieYuanQH);
            }
            else
            {
                lst.Add(EItemLeftBtnType.Type_JieYuanEquip);
                lst.Add(EItemLeftBtnType.Type_JieYuanAuction);
                lst.Add(EItemLeftBtnType.Type_JieYuanFenJie);
            }
        }

        NGUITools.HideChildren(m_Grid, itemRoot01);
        for (int i = 0; i < lst.Count; ++i)
        {
            GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
            var tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
            tipsBtn.m_SelectJieYuanItem = vItem;
            tipsBtn.InitItemBtnList(lst[i]);
            // Only the first button's background is set here; the others get neither
            // SetCommonBtnBg nor a sprite name from this method.
            if (i == 0)
            {
                tipsBtn.SetFirstBtnBg();
            }
        }

        if (m_GridTr.childCount > 0)
        {
            m_BG.height = m_GridTr.childCount * 58 - 3 + 10;
        }
        m_Grid.Reposition();
    }
    #endregion

    #region 聚魂
    /// <summary>
    /// Reads the JuHun data from the player data pool each time it is accessed instead of caching
    /// it.
    /// </summary>
    private JuHunData JuHunData
    {
        get { return GameManager.gameManager.PlayerDataPool.JuHunData; }
    }
    /// <summary>
    /// JuHun buttons depend on the item's JuHun table row and on whether its Guid is among the
    /// equipped JuHun units. The Type field picks the second set of buttons, in pairs: 0/3, 1/4,
    /// 2/5 and 6/7, with split-only for any other value.
    /// </summary>
    public void InitJuHunItem(CItem vCItem)
    {
        bool isEquiped = false;
        List<EItemLeftBtnType> lst = new List<EItemLeftBtnType>();

        Tab_JuHunAttr tabJuHunAttr = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(vCItem.ItemId);
        if (tabJuHunAttr == null)
        {
            return;
        }

        SMDJuHunDataUnit equiped = JuHunData.GetEquipedJuHunByGuid(vCItem.ItemGuid);
        if (equiped != null)
        {
            isEquiped = true;
        }

        if (isEquiped)
        {
            lst.Add(EItemLeftBtnType.Type_JuHunLevelUp);
            lst.Add(EItemLeftBtnType.Type_JuHunUnEquip);
            //聚魂散 聚魂丹
            if (tabJuHunAttr.Type == 0 || tabJuHunAttr.Type == 3)
            {
                var commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabJuHunAttr.ID);
                // Compose needs quality 3 or more, and the ID modulo the constant must be 1000 or
                // more; a remainder below 1000 skips it.
                if (commonItem.Quality >= 3 && !(tabJuHunAttr.ID % 171013000 < 1000))
                    lst.Add(EItemLeftBtnType.Type_JuHunCompose);
            }
            //魂幡  魂为
            else if (tabJuHunAttr.Type == 1 || tabJuHunAttr.Type == 4)
            {
                lst.Add(EItemLeftBtnType.Type_JuHunProCompose);
                lst.Add(EItemLeftBtnType.Type_JuHunSplit);
            }
            //聚魂幡
            else if (tabJuHunAttr.Type == 2 || tabJuHunAttr.Type == 5)
            {
                lst.Add(EItemLeftBtnType.Type_JuHunShengLingCompose);
                lst.Add(EItemLeftBtnType.Type_JuHunSplit);
            }
            //战魂 三魂
            else if (tabJuHunAttr.Type == 6 || tabJuHunAttr.Type == 7)
            {
                lst.Add(EItemLeftBtnType.Type_JuHunQiHun);
                lst.Add(EItemLeftBtnType.Type_JuHunSplit);
            }
            else
            {
                lst.Add(EItemLeftBtnType.Type_JuHunSplit);
            }
        }
        else
        {
            // Unequipped items can be equipped only when LevelupType is positive. The same
            // condition also gates the compose button in the 0/3 group below.
            if (tabJuHunAttr.LevelupType > 0)
            {
                lst.Add(EItemLeftBtnType.Type_JuHunEquip);
            }

            //聚魂散 聚魂丹
            if (tabJuHunAttr.Type == 0 || tabJuHunAttr.Type == 3)
            {
                // Unequipped items in the 0/3 group get decompose instead of split, and may also
                // get compose.
                lst.Add(EItemLeftBtnType.Type_JuHunDecompose);
                var commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabJuHunAttr.ID);
                if (tabJuHunAttr.LevelupType > 0 && commonItem.Quality >= 3 && !(tabJuHunAttr.ID % 171013000 < 1000))
                    lst.Add(EItemLeftBtnType.Type_JuHunCompose);
            }
            //魂幡  魂为
            else if (tabJuHunAttr.Type == 1 || tabJuHunAttr.Type == 4)
            {
                lst.Add(EItemLeftBtnType.Type_JuHunProCompose);
                lst.Add(EItemLeftBtnType.Type_JuHunSplit);
            }
            //聚魂幡
            else if (tabJuHunAttr.Type == 2 || tabJuHunAttr.Type == 5)
            {
                lst.Add(EItemLeftBtnType.Type_JuHunShengLingCompose);
                lst.Add(EItemLeftBtnType.Type_JuHunSplit);
            }
            //战魂 三魂
            else if (tabJuHunAttr.Type == 6 || tabJuHunAttr.Type == 7)
            {
                lst.Add(EItemLeftBtnType.Type_JuHunQiHun);
                lst.Add(EItemLeftBtnType.Type_JuHunSplit);
            }
            else
            {
                lst.Add(EItemLeftBtnType.Type_JuHunSplit);
            }
        }

        NGUITools.HideChildren(m_Grid, itemRoot01);
        for (int i = 0; i < lst.Count; ++i)
        {
            GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
            var tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
            tipsBtn.SelectItem = vCItem;
            tipsBtn.InitItemBtnList(lst[i]);

            UISprite sprite = item.GetComponent<UISprite>();
            if (sprite != null)
            {
                if (i == 0)
                {
                    sprite.spriteName = "1_public_Tab_1";
                }
                else
                {
                    sprite.spriteName = "dropdown_tab";
                }
            }
        }

        if (m_GridTr.childCount > 0)
        {
            m_BG.height = m_GridTr.childCount * 58 - 3 + 10;
        }
        m_Grid.Reposition();
    }
    #endregion
    #region 符石

    /// <summary>
    /// Rune buttons depend on the rune's table row. RuneType 1 and 2 are checked against a single
    /// special slot each, while every other type is looked for in the equipped rune list.
    /// </summary>
    public void InitRuneItem(CItem vCItem)
    {
        // The equipped list is read before the table lookup, but it is only used in the
        // non-special branch.
        List<SMDRuneDataUnit> equipedRuneList = GameManager.gameManager.PlayerDataPool.RuneData.EquipedRuneList;
        List<EItemLeftBtnType> lst = new List<EItemLeftBtnType>();
        Tab_RuneAttr tabRuneAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vCItem.ItemId);
        if (tabRuneAttr == null)
        {
            return;
        }

        if (tabRuneAttr.RuneType == 1
            || tabRuneAttr.RuneType == 2)
        {
            SMDRuneDataUnit specialData = null;
            if (tabRuneAttr.RuneType == 1)
            {
                specialData = GameManager.gameManager.PlayerDataPool.RuneData.SpecialRune1;
            }
            else if (tabRuneAttr.RuneType == 2)
            {
                specialData = GameManager.gameManager.PlayerDataPool.RuneData.SpecialRune2;
            }

            bool isEquiped = false;
            // A special rune counts as equipped only if its slot holds data with this exact Guid;
            // an empty slot means unequipped.
            if (specialData != null && specialData.Guid == vCItem.ItemGuid)
            {
                isEquiped = true;
            }

            if (isEquiped)
            {
                lst.Add(EItemLeftBtnType.Type_ShowRuneLevelUpPanel);
                lst.Add(EItemLeftBtnType.Type_ShowRuneJieUpPanel);
                lst.Add(EItemLeftBtnType.Type_SpecialRuneDemount);
            }
            else
            {
                lst.Add(EItemLeftBtnType.Type_EquipRune);
            }
        }
        else
        {
            bool isEquiped = false;
            // A linear scan by Guid that stops at the first match.
            for (int i = 0; i < equipedRuneList.Count; ++i)
            {
                if (equipedRuneList[i].Guid == vCItem.ItemGuid)
                {
                    isEquiped = true;
                    break;
                }
            }

            if (isEquiped)
            {
                lst.Add(EItemLeftBtnType.Type_ShowRuneLevelUpPanel);
                // Only runes of quality 4 or more get the rank-up button, so a quality 3 equipped
                // rune shows level up and demount only.
                if (vCItem.GetQuality() >= 4)
                {
                    lst.Add(EItemLeftBtnType.Type_ShowRuneJieUpPanel);
                }
                // Type 0 uses the normal demount and type 3 gets no demount. RuneType 1 and 2
                // never reach this branch, so it is other types that get the special demount.
                if (tabRuneAttr.RuneType == 0)
                {
                    lst.Add(EItemLeftBtnType.Type_RuneDemount);
                }
                else if (tabRuneAttr.RuneType != 3)
                {
                    lst.Add(EItemLeftBtnType.Type_SpecialRuneDemount);
                }
            }
            else
            {
                lst.Add(EItemLeftBtnType.Type_EquipRune);
            }

        }

        NGUITools.HideChildren(m_Grid, itemRoot01);
        for (int i = 0; i < lst.Count; ++i)
        {
            GameObject item = NGUITools.GetChild(m_Grid, itemRoot01, m_BtnItem);
            var tipsBtn = CheckAndAddComp<TipsBtnItem>(item);
            tipsBtn.SelectItem = vCItem;
            tipsBtn.InitItemBtnList(lst[i]);
            UISprite sprite = item.GetComponent<UISprite>();
            if (sprite != null)
            {
                if (i == 0)
                {
                    sprite.spriteName = "1_public_Tab_1";
                }
                else
                {
                    sprite.spriteName = "dropdown_tab";
                }
            }
        }

        if (m_GridTr.childCount > 0)
        {
            m_BG.height = m_GridTr.childCount * 58 - 3 + 10;
        }
        m_Grid.Reposition();
    }

    #endregion
    #region 重构装备inner function
    /// <summary>
    /// 计算一个装备穿在了身上，则禁用装备操作按钮
    /// </summary>
    private bool IsEquiped(long lGuid,bool isCollect)
    {
        if (!isCollect)
        {
            var lst_equip = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
            for (int i = 0; i < lst_equip.Count; ++i)
            {
                if (lst_equip[i].ItemGuid == lGuid)
                {
                    return true;
                }
            }
        }
        else
        {
            SuitEquipData suitEquipData = GameManager.gameManager.PlayerDataPool.SuitEquipData;
            // A null collection list means nothing is treated as equipped.
            if (suitEquipData.CollectionSuitEquipList == null)
            {
                return false;
            }
            for (int i = 0; i < suitEquipData.CollectionSuitEquipList.Count; i++)
            {
                var conatiner = suitEquipData.CollectionSuitEquipList[i].SuitEquipPack;
                // A null pack ends the search with false, so packs after it are never checked.
                if (conatiner == null)
                {
                    return false;
                }
                if(conatiner.GetItemByGuid(lGuid)!=null)
                    return true;
            }
        }
        return false;
    }
    #endregion
}
