/*
 * Shows the two paid painting options with a character model, the combined pay-track rewards for
 * the current season, the prices and the purchase state. Awake creates two item roots, binds
 * widgets in InitAttr, then registers the state event and loads the model in OnEnable. Init then
 * builds both reward grids, the prices and the button states. Init merges the pay items of the
 * season's reward rows by id into parallel id and count lists, and renders that list into both the
 * low and high grids. UpdateBtnState reads PaintingPayId and reruns on Event_UpdatePaintBuyPanel,
 * and the buy handlers apply a client-side cooldown before calling Utils.Pay.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

internal class BuyPaintPanel : ComponentBase
{
    /// <summary>
    /// Filled in InitAttr and shows the Tab_CharModel row m_ModelId each time the panel is enabled.
    /// </summary>
    public UIModel m_Model;
    private const int m_ModelId = 73000;

    /// <summary>
    /// itemRoot01 holds the common item cells and itemRoot02 the equipment cells, since each kind
    /// uses its own prefab.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    private UIScrollView m_scrollViewLow;

    private UIGrid m_gridLow;

    private UIScrollView m_scrollViewHigh;

    private UIGrid m_gridHigh;

    private GameObject m_itemPref;

    private GameObject m_zhanjiaPref;

    private GameObject m_BtnLow;
    private GameObject m_FinishSignLow;
    private GameObject m_FinishMissLow;

    private GameObject m_BtnHigh;
    private GameObject m_FinishSignHigh;
    private GameObject m_FinishMissHigh;

    /// <summary>
    /// Labels that show the Value of each option's pay row.
    /// </summary>
    private UILabel m_totalValue1;
    private UILabel m_totalValue2;

    /// <summary>
    /// Button labels that show each option's price.
    /// </summary>
    private UILabel m_BtnLabel1;
    private UILabel m_BtnLabel2;
    private int m_BitNum = 0;

    /// <summary>
    /// Ids of the two rows in Tab_ShenWangZhanJiaPaintingPay. UpdateBtnState also compares them
    /// with PaintingPayId to tell which option was bought.
    /// </summary>
    private int m_RMBIdLow = 9813;
    private int m_RMBIdHigh = 12801;


    /// <summary>
    /// Read from the global player data on every access, so UpdateBtnState sees the current
    /// PaintingPayId.
    /// </summary>
    private SMDZhanJiaPainting ZhanJiaPaintingData { get { return GameManager.gameManager.PlayerDataPool.ZhanJiaData.ZhanJiaPaintingData; } }

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        // Both roots must exist before Init, because the grids take cells under them.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        if (itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);

        // InitAttr must run before OnEnable, which uses m_Model.
        InitAttr();
        OnEnable();
        Init();

    }
    /// <summary>
    /// Registers UpdateBtnState on each enable, and OnDisable removes it again.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePaintBuyPanel, UpdateBtnState);


        // The model is reloaded on every enable. If the row is missing, the model widget is left
        // as it is.
        Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(m_ModelId);
        if (null != charModel)
        {
            m_Model.ShowUIModel(charModel.ResPath, charModel.Id);
        }

 
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePaintBuyPanel, UpdateBtnState);


    }

    public override void OnDestroy()
    {
        OnDisable();

    }


    /// <summary>
    /// Widgets are bound by list index, so objs, m_lstLabel and m_lstUIButton must follow this
    /// order in the prefab.
    /// </summary>
    private void InitAttr()
    {
        AttributeList attrs = GetAttrList();
        List<UnityEngine.GameObject> objs = attrs.m_lstGameObj;

        m_Model = this.CheckAndAddComp<UIModel>(objs[0], true);

        m_scrollViewLow = objs[1].GetComponent<UIScrollView>();

        m_gridLow = objs[2].GetComponent<UIGrid>();


        m_scrollViewHigh = objs[3].GetComponent<UIScrollView>();

        m_gridHigh = objs[4].GetComponent<UIGrid>();


        m_itemPref = objs[5];
        m_BtnLow = objs[6];
        m_FinishSignLow = objs[7];
        m_BtnHigh = objs[8];
        m_FinishSignHigh = objs[9];
        m_totalValue1 = objs[10].GetComponent<UILabel>();
        m_totalValue2 = objs[11].GetComponent<UILabel>();
        m_zhanjiaPref = objs[12];
        m_FinishMissLow = objs[13];
        m_FinishMissHigh = objs[14];


        m_BtnLabel1 = attrs.m_lstLabel[0];
        m_BtnLabel2 = attrs.m_lstLabel[1];





        List<UIButton> btns = attrs.m_lstUIButton;
        btns[0].onClick.Add(new EventDelegate(OnClickClose));
        btns[1].onClick.Add(new EventDelegate(OnClickBuy1));
        btns[2].onClick.Add(new EventDelegate(OnClickBuy2));

    }

    private void Init()
    {
        List<int> ItemIds = new List<int>();
        List<int> itemnums = new List<int>();

        List<Tab_ShenWangZhanJiaPaintingReward> _rewardlist = new List<Tab_ShenWangZhanJiaPaintingReward>();
        _rewardlist.Clear();
        List<Tab_ShenWangZhanJiaPaintingReward> _list = DataInstance<Tab_ShenWangZhanJiaPaintingReward>.Instance.ListData;
        int i_count = 0;
        // Season parity picks the reward rows: odd seasons take ids below 1000 and even seasons
        // take ids above 1000. A row with id exactly 1000 is taken in neither case.
        if (GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId % 2 == 1)
        {
            i_count = 0;
        }
        else
        {
            i_count = 1000;
        }
        for (int i = 0; i < _list.Count; i++)
        {
            if(i_count == 1000)
            {
                if(_list[i].ID > 1000)
                {
                    _rewardlist.Add(_list[i]);
                }
            }
            else if(i_count == 0)
            {
                if (_list[i].ID < 1000)
                {
                    _rewardlist.Add(_list[i]);
                }
            }    
            
            
        }

        // Merges pay items across rows into ItemIds and itemnums, parallel lists with one entry
        // per distinct id, skipping entries of -1. Example: one row pays item 5 x2 and another
        // pays item 5 x3, giving a single entry for item 5 with count 5.
        for (int i = 0; i < _rewardlist.Count; i++)
        {
            for (int j = 0; j < _rewardlist[i].PayItemIdList.Count; j++)
            {
                if (_rewardlist[i].PayItemIdList[j] == -1) continue;

                if (ItemIds.Contains(_rewardlist[i].PayItemIdList[j]) == true)
                {
                    // Finds the index of the existing id so the count is added at the same
                    // position in itemnums.
                    for (int _idx = 0; _idx < ItemIds.Count; _idx++)
                    {
                        if (ItemIds[_idx] == _rewardlist[i].PayItemIdList[j])
                        {
                            itemnums[_idx] += _rewardlist[i].PayItemNunList[j];
                            break;
                        }

                    }

                }
                else
                {
                    ItemIds.Add(_rewardlist[i].PayItemIdList[j]);
                    itemnums.Add(_rewardlist[i].PayItemNunList[j]);
                }
            }
            
        }

        // Each grid is cleared with HideChildren before its cells are built.
        if(m_gridLow != null)NGUITools.HideChildren(m_gridLow, itemRoot01, 0);

        CItem _itemBase = null;
        Tab_CommonItem _commonItem = null;
        for (int i = 0; i < ItemIds.Count; i++)
        {
            // Equipment components use m_zhanjiaPref under itemRoot02 with the summed count in
            // Num. Other items use m_itemPref under itemRoot01 with the summed count in ItemCount.
            EItemClass _itemclass = Games.Item.ItemTool.GetItemClass(ItemIds[i]);
            if (_itemclass == EItemClass.EquipmentComponentAsset)
            {
                var cell = NGUITools.GetChild(m_gridLow.gameObject, itemRoot02, m_zhanjiaPref);
                var it = this.CheckAndAddComp<ZhanJiaItemCtrl>(cell, true);
                SMDShenWangEquip _instance = new SMDShenWangEquip();
                var btest = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(ItemIds[i]);
                // A missing equipment row makes Init return at once. The remaining cells, the high
                // grid, the button states and the prices are then not set up in that call.
                if (btest == null)
                {
                    return;
                }
                _instance.TabId = ItemIds[i];
                _instance.Component = btest.Component;
                _instance.Num = itemnums[i];
                it.IsShowBtn(false);
                it.IsEquiped(false);
                it.IsShowCombat(false);
                it.SetItem(_instance);
                it.SetNoneBtnOnClick();
                it.gameObject.SetActive(true);

                // Cells are named 9 minus quality, so quality 5 gives "4". Common items without a
                // Tab_CommonItem row keep whatever name the cell already had.
                int _count = 9 - btest.Quality;
                cell.name = _count.ToString();
            }
            else
            {
                var cell = NGUITools.GetChild(m_gridLow.gameObject, itemRoot01, m_itemPref);
                var it = this.CheckAndAddComp<UIItemCtrl>(cell, true);
                _itemBase = new CItem();
                _itemBase.ItemId = ItemIds[i];
                _itemBase.ItemCount = itemnums[i];
                it.ChangeItem(_itemBase, m_BitNum);
                it.SetBtnOnClickNoneBtnAndNoneGetPath();
                _commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(ItemIds[i]);
                if(_commonItem != null)
                {
                    int _count = 9 - _commonItem.Quality;
                    cell.name = _count.ToString();
                }
                
                
            }
            
        }

        if (m_gridLow != null) {
            m_gridLow.Reposition();
            m_scrollViewLow.ResetPosition();
        }

        // The high grid is filled from the same merged list as the low grid.
        if (m_gridHigh != null) NGUITools.HideChildren(m_gridHigh, itemRoot01, 0);

        for (int i = 0; i < ItemIds.Count; i++)
        {
            EItemClass _itemclass = Games.Item.ItemTool.GetItemClass(ItemIds[i]);
            if (_itemclass == EItemClass.EquipmentComponentAsset)
            {
                var cell = NGUITools.GetChild(m_gridHigh.gameObject, itemRoot02, m_zhanjiaPref);
                var it = this.CheckAndAddComp<ZhanJiaItemCtrl>(cell, true);
                SMDShenWangEquip _instance = new SMDShenWangEquip();
                var btest = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(ItemIds[i]);
                if (btest == null)
                {
                    return;
                }
                _instance.TabId = ItemIds[i];
                _instance.Component = btest.Component;
                _instance.Num = itemnums[i];
                it.IsShowBtn(false);
                it.IsEquiped(false);
                it.IsShowCombat(false);
                it.SetItem(_instance);
                it.SetNoneBtnOnClick();
                it.gameObject.SetActive(true);
                int _count = 9 - btest.Quality;
                cell.name = _count.ToString();   
            }
            else
            {
                var cell = NGUITools.GetChild(m_gridHigh.gameObject, itemRoot01, m_itemPref);
                var it = this.CheckAndAddComp<UIItemCtrl>(cell, true);
                _itemBase = new CItem();
                _itemBase.ItemId = ItemIds[i];
                _itemBase.ItemCount = itemnums[i];
                it.ChangeItem(_itemBase, m_BitNum);
                it.SetBtnOnClickNoneBtnAndNoneGetPath();
                _commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(ItemIds[i]);
                if (_commonItem != null)
                {
                    int _count = 9 - _commonItem.Quality;
                    cell.name = _count.ToString();
                }
            }
        }

        if (m_gridHigh != null) {
            m_gridHigh.Reposition();
            m_scrollViewHigh.ResetPosition();
        }
        // Sets the button state once here, and it is refreshed again whenever the update event
        // fires.
        UpdateBtnState();

        // Each pay row shows its Value in a total label and a price from its Tab_RMB row. Price is
        // divided by 100 in integer math, so 600 becomes 6, and then the dictionary suffix is
        // appended.
        Tab_ShenWangZhanJiaPaintingPay _paylow = DataInstance<Tab_ShenWangZhanJiaPaintingPay>.Instance.GetDataById(m_RMBIdLow);
        if(_paylow != null)
        {
            m_totalValue1.text = _paylow.Value.ToString();
            Tab_RMB rmbInfo = DataInstance<Tab_RMB>.Instance.GetDataById(_paylow.RMBId);
            if (rmbInfo != null)
            {
                UIManager.SetLabel(m_BtnLabel1, (rmbInfo.Price / 100) + StrDictionary.GetClientDictionaryString(64010));
            }
        }

        Tab_ShenWangZhanJiaPaintingPay _paylhigh = DataInstance<Tab_ShenWangZhanJiaPaintingPay>.Instance.GetDataById(m_RMBIdHigh);
        if (_paylhigh != null)
        {
            m_totalValue2.text = _paylhigh.Value.ToString();
            Tab_RMB rmbInfo = DataInstance<Tab_RMB>.Instance.GetDataById(_paylhigh.RMBId);
            if (rmbInfo != null)
            {
                UIManager.SetLabel(m_BtnLabel2, (rmbInfo.Price / 100) + StrDictionary.GetClientDictionaryString(64010));
            }
        }


    }

    /// <summary>
    /// With no purchase (PaintingPayId 0), both buy buttons show and no markers do. After one
    /// option is bought, the buttons hide, its finish sign shows and the other option shows its
    /// miss marker. Any other id hides all six objects.
    /// </summary>
    private void UpdateBtnState()
    {
        m_BtnLow.SetActive(ZhanJiaPaintingData.PaintingPayId == 0);
        m_BtnHigh.SetActive(ZhanJiaPaintingData.PaintingPayId == 0);

        m_FinishSignLow.SetActive(ZhanJiaPaintingData.PaintingPayId == m_RMBIdLow);
        m_FinishSignHigh.SetActive(ZhanJiaPaintingData.PaintingPayId == m_RMBIdHigh);

        m_FinishMissLow.SetActive(ZhanJiaPaintingData.PaintingPayId == m_RMBIdHigh);
        m_FinishMissHigh.SetActive(ZhanJiaPaintingData.PaintingPayId == m_RMBIdLow);

    }


    public void OnClickClose()
    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        UIManager.CloseUI(UIInfo.BuyPaintPanel);

    }

    /// <summary>
    /// Resolves the low pay row to its Tab_RMB row and returns without a message if either row is
    /// missing.
    /// </summary>
    public void OnClickBuy1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        Tab_ShenWangZhanJiaPaintingPay _payset = DataInstance<Tab_ShenWangZhanJiaPaintingPay>.Instance.GetDataById(m_RMBIdLow);
        if (_payset == null) return;

        Tab_RMB rmbInfo = DataInstance<Tab_RMB>.Instance.GetDataById(_payset.RMBId);
        if (rmbInfo == null) return;

	    PlayerData playerData = GameManager.gameManager.PlayerDataPool;
	    LoginData loginData = GameManager.gameManager.LoginInfo;
        //限制充值时间
	    bool IsCharg = true;
	    // Blocks the purchase with a tip when the cooldown entry for this RMB id has a CDTime at
	    // or after the current server time.
	    for (int i=0; i<GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; ++i)
	    {
		    if ( GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].RMBId == rmbInfo.ID)
		    {
			    if (GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].CDTime >= ServerTimeHelper.CurServerTime)
			    {
				    IsCharg = false;
				    MessageTipManager.ShowTips(64022);
				    break;
			    }
		    }
	    }
	    if (IsCharg == true)
	    {
		    // An existing entry gets CurServerTime + 180000 and a new entry gets CurServerTime +
		    // 30000. The cooldown is set before Utils.Pay is called, so it applies whatever the
		    // payment outcome.
		    bool IsNewRecord = true;
		    for (int i = 0; i < GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; ++i)
		    {
			    if (GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].RMBId == rmbInfo.ID)
			    {
				    GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].CDTime = ServerTimeHelper.CurServerTime + 3 * 60 * 1000;
				    IsNewRecord = false;
				    break;
			    }
		    }
		    if (IsNewRecord == true)
		    {
			    RMBGiftCD recode = new RMBGiftCD();
			    recode.RMBId = rmbInfo.ID;
			    recode.CDTime = ServerTimeHelper.CurServerTime + 30 * 1000;
			    GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Add(recode);
		    }
	
            // ExchangeRatio is 1 when the RMB row has a ShopId, otherwise Price / 10, so 600 gives
            // 60. It is passed on as a string.
            int ExchangeRatio = rmbInfo.ShopId > 0?1:(rmbInfo.Price / 10);

            // Starts payment with product, player, server and VIP details gathered from the player
            // and login data.
            Utils.Pay(rmbInfo.Name, rmbInfo.ID, 1, rmbInfo.Price, rmbInfo.Name, playerData.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerData.MainPlayerBaseAttr.Level, playerData.MainPlayerBaseAttr.RoleName, loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName, playerData.VipLvl.ToString(), rmbInfo.PlatformProductId, rmbInfo.ShopId, ExchangeRatio.ToString());


        }



    }

    /// <summary>
    /// Same flow as OnClickBuy1, but for the high pay row m_RMBIdHigh.
    /// </summary>
    public void OnClickBuy2()
    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        Tab_ShenWangZhanJiaPaintingPay _payset = DataInstance<Tab_ShenWangZhanJiaPaintingPay>.Instance.GetDataById(m_RMBIdHigh);
        if (_payset == null) return;

        Tab_RMB rmbInfo = DataInstance<Tab_RMB>.Instance.GetDataById(_payset.RMBId);
        if (rmbInfo == null) return;

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        LoginData loginData = GameManager.gameManager.LoginInfo;
        //限制充值时间
        bool IsCharg = true;
        // Same cooldown check and update as OnClickBuy1, keyed by this option's RMB id, so the two
        // options have separate cooldowns.
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; ++i)
        {
            if (GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].RMBId == rmbInfo.ID)
            {
                if (GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].CDTime >= ServerTimeHelper.CurServerTime)
                {
                    IsCharg = false;
                    MessageTipManager.ShowTips(64022);
                    break;
                }
            }
        }
        if (IsCharg == true)
        {
            bool IsNewRecord = true;
            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; ++i)
            {
                if (GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].RMBId == rmbInfo.ID)
                {
                    GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].CDTime = ServerTimeHelper.CurServerTime + 3 * 60 * 1000;
                    IsNewRecord = false;
                    break;
                }
            }
            if (IsNewRecord == true)
            {
                RMBGiftCD recode = new RMBGiftCD();
                recode.RMBId = rmbInfo.ID;
                recode.CDTime = ServerTimeHelper.CurServerTime + 30 * 1000;
                GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Add(recode);
            }

            int ExchangeRatio = rmbInfo.ShopId > 0 ? 1 : (rmbInfo.Price / 10);

            Utils.Pay(rmbInfo.Name, rmbInfo.ID, 1, rmbInfo.Price, rmbInfo.Name, playerData.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerData.MainPlayerBaseAttr.Level, playerData.MainPlayerBaseAttr.RoleName, loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName, playerData.VipLvl.ToString(), rmbInfo.PlatformProductId, rmbInfo.ShopId, ExchangeRatio.ToString());
        }

    }
}
