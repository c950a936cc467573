/*
 * Runs a treasure-draw panel: it shows a 3D model, a progress bar toward a guaranteed prize, a
 * countdown to the event end time, three draw buttons and a prize grid. The data comes from the
 * current Tab_SYHJianBaoGe row, picked by a mission-data index, and from its linked Tab_ShopItem.
 * Awake sets up fields and widgets, then sends a status request and fills both halves of the
 * panel. Later refreshes happen through UpdatePanelInfo on Event_JianBaoGe. Each draw button
 * stores its count in the static m_JianBaoNum, then either prompts for the money cost or goes
 * straight to OnClickOK, which sends that count to the server.
 */
using Games.Item;
using Shark;
using System.Collections.Generic;
using System;
using UnityEngine;
using Games.FakeObject;
using Games.GlobeDefine;

public class JianBaoGePanel : ComponentBase
{
    #region UI widgets variables

    private UITexture m_FakeTexture;
    private UILabel m_Time;
    private UISlider m_Slider;
    private GameObject m_Hit;
    private UILabel m_Count;
    private UILabel m_Tip;

    private UILabel m_OneName;
    private GameObject m_OneItem;
    private UIItemCtrl m_OneItemCtrl;
    private UILabel m_OneNum;
    private GameObject m_OnePrice;
    private UISprite m_OneType;
    private UILabel m_OneCost;

    private UILabel m_TenName;
    private GameObject m_TenItem;
    private UIItemCtrl m_TenItemCtrl;
    private UILabel m_TenNum;
    private GameObject m_TenPrice;
    private UISprite m_TenType;
    private UILabel m_TenCost;

    private UILabel m_FiftyBtnLabel;
    private GameObject m_FiftyCostItem;
    private UIItemCtrl m_FiftyCostItemCtrl;
    private UILabel m_FiftyCostNum;
    private GameObject m_FiftyGold;
    private UISprite m_FiftyMoneyType;
    private UILabel m_FiftyMoneyNum;

    private GameObject m_BigItem;
    private UIItemCtrl m_BigItemCtrl;
    private UIScrollView m_SV;
    private UIGrid m_Grid;
    private GameObject m_ItemObj;
    #endregion

    #region Non-UI variables

    /// <summary>
    /// Reads the live mission container on every access, so config lookups always use the player's
    /// current mission data.
    /// </summary>
    private MissionContainer m_Missions
    {
        get { return GameManager.gameManager.MissionManager.Missions; }
    }
    /// <summary>
    /// Seconds component last written to the countdown label; -1 at start so the first tick with a
    /// different second redraws.
    /// </summary>
    private int m_LastSecond;
    private FakeObject m_FakeObj;
    /// <summary>
    /// Passed to every ChangeItem call in this panel, so all item icons here share the same
    /// show-type setting.
    /// </summary>
    private int m_BitNum;
    /// <summary>
    /// Empty node created under this panel and used together with the grid when reusing prize-grid
    /// entries.
    /// </summary>
    private GameObject m_ItemRoot01;
    /// <summary>
    /// Static so that the static OnClickOK callback, which the message box may call after the click
    /// handler has returned, can read the draw count chosen by the last button.
    /// </summary>
    private static int m_JianBaoNum;
    #endregion

    #region Initialize
    /// <summary>
    /// 初始化变量。
    /// </summary>
    private void InitVariables()
    {
        // Must run before InitInspector and Start: OnShow reads m_FakeObj, m_BitNum, m_ItemRoot01
        // and m_MoreTimes.
        m_LastSecond = -1;
        m_FakeObj = new FakeObject();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(2201);
        m_ItemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_JianBaoNum = 1;
        // Draw count for the third button; it replaces the field's zero default.
        m_MoreTimes = UITool.GetMoreDrawTimes();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// 初始化控件脚本。
    /// </summary>
    private void InitInspector()
    {
        // Widget references come by position from the inspector lists, so reordering those lists
        // breaks every index below.
        AttributeList attrList = GetAttrList();

        List<GameObject> goList = attrList.m_lstGameObj;
        List<UILabel> labelList = attrList.m_lstLabel;
        List<UIButton> btnList = attrList.m_lstUIButton;

        m_FakeTexture = goList[0].GetComponent<UITexture>();
        // The widget shows the render target of the fake-object camera; the model built in
        // SetLeftInfo uses RENDER_MODE.RDTEX to draw into it.
        m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_Time = goList[1].GetComponent<UILabel>();
        m_Slider = goList[2].GetComponent<UISlider>();
        m_Hit = goList[3];
        m_Count = goList[4].GetComponent<UILabel>();
        m_Tip = goList[5].GetComponent<UILabel>();

        m_OneName = goList[6].GetComponent<UILabel>();
        m_OneItem = goList[7];
        // Cost-item icons get a controller (true / null as given) and a click handler that goes
        // through NoneBtnOnClick.
        m_OneItemCtrl = CheckAndAddComp<UIItemCtrl>(m_OneItem, true, null);
        m_OneItem.GetComponent<UIButton>().onClick.Add(new EventDelegate(m_OneItemCtrl.NoneBtnOnClick));
        m_OneNum = goList[8].GetComponent<UILabel>();
        m_OnePrice = goList[9];
        // The type sprite sits at index 20, out of sequence with its neighbours at 8–10; the
        // ten-draw one likewise sits at 21.
        m_OneType = goList[20].GetComponent<UISprite>();
        m_OneCost = goList[10].GetComponent<UILabel>();

        m_TenName = goList[11].GetComponent<UILabel>();
        m_TenItem = goList[12];
        m_TenItemCtrl = CheckAndAddComp<UIItemCtrl>(m_TenItem, true, null);
        m_TenItem.GetComponent<UIButton>().onClick.Add(new EventDelegate(m_TenItemCtrl.NoneBtnOnClick));
        m_TenNum = goList[13].GetComponent<UILabel>();
        m_TenPrice = goList[14];
        m_TenType = goList[21].GetComponent<UISprite>();
        m_TenCost = goList[15].GetComponent<UILabel>();

        m_FiftyCostItem = goList[22];
        m_FiftyCostItemCtrl = CheckAndAddComp<UIItemCtrl>(m_FiftyCostItem, true, null);
        m_FiftyCostItem.GetComponent<UIButton>().onClick.Add(new EventDelegate(m_FiftyCostItemCtrl.NoneBtnOnClick));
        m_FiftyBtnLabel = goList[23].GetComponent<UILabel>();
        m_FiftyCostNum = goList[24].GetComponent<UILabel>();
        m_FiftyGold = goList[25];
        m_FiftyMoneyType = goList[26].GetComponent<UISprite>();
        m_FiftyMoneyNum = goList[27].GetComponent<UILabel>();

        m_BigItem = goList[16];
        m_BigItemCtrl = CheckAndAddComp<UIItemCtrl>(m_BigItem, true, null);
        // The big-prize icon uses the same click handler as the prize-grid entries in
        // SetRightInfo.
        m_BigItem.GetComponent<UIButton>().onClick.Add(new EventDelegate(m_BigItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath));
        m_SV = goList[17].GetComponent<UIScrollView>();
        m_Grid = goList[18].GetComponent<UIGrid>();
        m_ItemObj = goList[19];

        // Button order in the list: close, one draw, many draws (BuyManyTime), more draws
        // (m_MoreTimes).
        btnList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnOneBtnClick));
        btnList[2].onClick.Add(new EventDelegate(OnTenBtnClick));
        btnList[3].onClick.Add(new EventDelegate(OnFiftyBtnClick));
    }
    #endregion

    #region Unity lifecycle
    public override void Awake()
    {
        // Setup runs first. OnEnable then sends the status request and registers for refresh
        // events, and Start fills the panel, so it is complete by the end of Awake.
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }

    private void Start()
    {
        OnShow();
    }

    public override void OnEnable()
    {
        GetMsg();
        CEventManager.Instance.RegisterEvent(EEventType.Event_JianBaoGe, UpdatePanelInfo);
    }

    public override void Update()
    {
        // Called every frame, but SetTimeInfo rebuilds the label only when the seconds value
        // changes.
        SetTimeInfo();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JianBaoGe, UpdatePanelInfo);
    }

    private void Dispose()
    {
        if (m_FakeObj != null)
        {
            // Hides the preview model when the panel is torn down; the true argument is passed
            // through as given.
            m_FakeObj.HideFakeObj(true);
        }
    }

    public override void OnDestroy()
    {
        // Disposes the model, then runs OnDisable to unregister the UpdatePanelInfo handler from
        // Event_JianBaoGe.
        Dispose();
        OnDisable();
    }
    #endregion

    #region Custom methods
    /// <summary>
    /// 显示。
    /// </summary>
    public void OnShow()
    {
        SetLeftInfo();
        SetRightInfo();
    }

    /// <summary>
    /// 隐藏。
    /// </summary>
    public void OnHide()
    {
    }

    private void SetLeftInfo()
    {
        // The mission-data value selects the current draw config row; an unknown id shows a tip,
        // logs an error and leaves the left side unchanged.
        var id = m_Missions.GetMissionDataById(EMissionDataId.eMDI_JBG_Index);
        var cfg = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(id);
        if (cfg == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在SYHJianBaoGe中未配置，通知策划人员", id));
            LogModule.ErrorLog(string.Format("{0} 该ID在SYHJianBaoGe中未配置，通知策划人员", id));
            return;
        }
        LogModule.DebugLog("=====SYHJianBaoGe==============="+cfg.ID);
        // The model is rebuilt only when there is none yet or the config names a different fake
        // object; otherwise the existing one is just shown again.
        if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != cfg.FakeObjId)
        {
            m_FakeObj.initFakeObject(cfg.FakeObjId,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow,
                null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
        }
        else
        {
            m_FakeObj.ShowFakeObj();
        }
        // Progress runs from 0 to MaxTime - 1. For example, MaxTime 10 gives maxTime 9, and num 9
        // gives slider 1.0 and turns m_Hit on. The count label receives MaxTime - num, here 1.
        var maxTime = cfg.MaxTime - 1;

        var num = m_Missions.GetMissionDataById(EMissionDataId.eMDI_SYHBASEMISSION1);
        var value = (float)num / maxTime;
        m_Slider.value = value;
        if (maxTime == num)
        {
            m_Hit.SetActive(true);
        }
        else
        {
            m_Hit.SetActive(false);
        }
        UIManager.SetLabel(m_Count, StrDictionary.GetClientDictionaryString(StringId.JBG_30212003, cfg.MaxTime - num));

        UIManager.SetLabel(m_Tip, StrDictionary.GetClientDictionaryString(StringId.JBG_30212006));
        var shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(cfg.ShopItemId);
        if (shopItem == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", cfg.ShopItemId));
            LogModule.ErrorLog(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", cfg.ShopItemId));
            // Leaving here skips all three button setups, so they keep whatever they showed
            // before.
            return;
        }
        var type = (MONEYTYPE)shopItem.GoldType;
        var money = shopItem.PayGold;

        UIManager.SetLabel(m_OneName, StrDictionary.GetClientDictionaryString(StringId.JBG_30212000, 1));
        CItem oneItem = new CItem();
        oneItem.ItemId = cfg.CostItem;
        oneItem.ItemCount = 1;
        m_OneItemCtrl.ChangeItem(oneItem, m_BitNum);
        m_OneItemCtrl.ClearQualityEffect();
        // Backpack count of the cost item, shared by all three buttons to decide whether coins are
        // needed.
        int num1 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cfg.CostItem);
        // With at least one cost item the count shows in one color tag and the price is hidden;
        // otherwise another color tag is used and the one-draw money price shows.
        if (num1 >= 1)
        {
            UIManager.SetLabel(m_OneNum, "[1b7f27ff]" + 1);
            m_OnePrice.SetActive(false);
        }
        else
        {
            UIManager.SetLabel(m_OneNum, "[bc1523ff]" + 1);
            m_OnePrice.SetActive(true);
            UIManager.SetSprite(m_OneType, Utils.GetMoneyIcon(type));
            UIManager.SetLabel(m_OneCost, money.ToString());
        }

        UIManager.SetLabel(m_TenName, StrDictionary.GetClientDictionaryString(StringId.JBG_30212000, cfg.BuyManyTime));
        m_TenItemCtrl.ChangeItem(oneItem, m_BitNum);
        m_TenItemCtrl.ClearQualityEffect();
        if (num1 >= cfg.BuyManyTime)
        {
            UIManager.SetLabel(m_TenNum, "[1b7f27ff]" + cfg.BuyManyTime);
            m_TenPrice.SetActive(false);
        }
        else
        {
            UIManager.SetLabel(m_TenNum, "[bc1523ff]" + cfg.BuyManyTime);
            m_TenPrice.SetActive(true);
            UIManager.SetSprite(m_TenType, Utils.GetMoneyIcon(type));
            // Only the shortfall is charged. For example, PayGold 20, BuyManyTime 10 and 3 items
            // held gives 20 * (10 - 3) = 140.
            UIManager.SetLabel(m_TenCost, (money * (cfg.BuyManyTime - num1)).ToString());
        }

        UIManager.SetLabel(m_FiftyBtnLabel, StrDictionary.GetClientDictionaryString(StringId.JBG_30212000, m_MoreTimes));
        m_FiftyCostItemCtrl.ChangeItem(oneItem, m_BitNum);
        m_FiftyCostItemCtrl.ClearQualityEffect();
        // Same rule as the many-draw button, using m_MoreTimes as the count. For example,
        // m_MoreTimes 50 with 12 items held charges money * 38.
        if (num1 >= m_MoreTimes)
        {
            UIManager.SetLabel(m_FiftyCostNum, "[1b7f27ff]" + m_MoreTimes);
            m_FiftyGold.SetActive(false);
        }
        else
        {
            UIManager.SetLabel(m_FiftyCostNum, "[bc1523ff]" + m_MoreTimes);
            m_FiftyGold.SetActive(true);
            UIManager.SetSprite(m_FiftyMoneyType, Utils.GetMoneyIcon(type));
            UIManager.SetLabel(m_FiftyMoneyNum, (money * (m_MoreTimes - num1)).ToString());
        }
    }

    private void SetTimeInfo()
    {
        var endTime = GameManager.gameManager.ServerCfg.JianBaoGeEndTime;
        // TimeSpan from now until the server-configured end time. After that time, all of its
        // components are zero or negative.
        var temp = endTime - ServerTimeHelper.GetCurDateTime();

        // Seconds is the seconds component (-59..59), not the total. Once it drops below -1 after
        // the end time, the label stops changing and keeps its last text.
        if (m_LastSecond != temp.Seconds && temp.Seconds > -2)
        {
            var time = MyStrBuilder.Get();
            // The largest nonzero unit picks the format. For example, 1 day 3 h 20 min 5 s shows
            // days, hours and minutes only, while 0 days 2 h shows hours, minutes and seconds.
            if (temp.Days > 0)
            {
                time.Append(temp.Days);
                time.Append(Utils.Day);
                time.Append(temp.Hours);
                time.Append(Utils.Hour);
                time.Append(temp.Minutes);
                time.Append(Utils.Minute);
            }
            else if (temp.Hours > 0)
            {
                time.Append(temp.Hours);
                time.Append(Utils.Hour);
                time.Append(temp.Minutes);
                time.Append(Utils.Minute);
                time.Append(temp.Seconds);
                time.Append(Utils.Second);
            }
            else if (temp.Minutes > 0)
            {
                time.Append(temp.Minutes);
                time.Append(Utils.Minute);
                time.Append(temp.Seconds);
                time.Append(Utils.Second);
            }
            else if (temp.Seconds >= 0)
            {
                time.Append(temp.Seconds);
                time.Append(Utils.Second);
            }
            else if (temp.Seconds == -1)
            {
                time.Append(StrDictionary.GetClientDictionaryString(StringId.UI34615));
            }
            var timeStr = time.ToString();
            // Recycled only after ToString, since the builder returns to a shared pool.
            MyStrBuilder.Recycle(time);

            m_Time.text = StrDictionary.GetClientDictionaryString(StringId.JBG_30212008, timeStr);
            m_LastSecond = temp.Seconds;
        }
    }

    private void SetRightInfo()
    {
        var id = m_Missions.GetMissionDataById(EMissionDataId.eMDI_JBG_Index);
        var cfg = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(id);
        if (cfg == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在SYHJianBaoGe中未配置，通知策划人员", id));
            LogModule.ErrorLog(string.Format("{0} 该ID在SYHJianBaoGe中未配置，通知策划人员", id));
            return;
        }
        CItem itemInfo = new CItem();
        // Index 0 of the parallel ItemIdList / ItemNumList is the big prize; the rest fill the
        // grid.
        itemInfo.ItemId = cfg.ItemIdList[0];
        itemInfo.ItemCount = cfg.ItemNumList[0];
        m_BigItemCtrl.ChangeItem(itemInfo, m_BitNum);
        LogModule.DebugLog("=====鉴宝阁=大奖====="+itemInfo.ItemId+"==名字=="+ itemInfo.GetName());

        // Earlier entries are hidden first, so a config with fewer prizes than the last one does
        // not leave stale icons visible.
        NGUITools.HideChildren(m_Grid, m_ItemRoot01);
        for (var i = 1; i < cfg.ItemIdList.Count; i++)
        {
            // Negative ids are skipped, so ItemNumList at that index is never read.
            if (cfg.ItemIdList[i] < 0)
            {
                continue;
            }
            CItem item = new CItem();
            item.ItemId = cfg.ItemIdList[i];
            item.ItemCount = cfg.ItemNumList[i];
            // Gets an entry object for the grid, using m_ItemRoot01 and the m_ItemObj template.
            // The entry is then reactivated, because HideChildren above may have hidden it.
            GameObject child = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot01, m_ItemObj);
            UIItemCtrl uiItemCtrl = CheckAndAddComp<UIItemCtrl>(child, true, null);
            uiItemCtrl.gameObject.SetActive(true);
            uiItemCtrl.ChangeItem(item, m_BitNum);
            uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        // Lays out the grid only after all entries are active, so skipped ids leave no gaps.
        m_Grid.Reposition();
    }

    /// <summary>
    /// Handler for Event_JianBaoGe, registered in OnEnable. It redraws both halves from the current
    /// mission data and backpack.
    /// </summary>
    private void UpdatePanelInfo()
    {
        SetLeftInfo();
        SetRightInfo();
    }


    #endregion

    #region UI callbacks

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EAudio.UIClose);
        // Closes the panel through the UI manager; model cleanup and event unregistering happen in
        // OnDestroy.
        UIManager.CloseUI(EUI.JianBaoGePanel);
    }

    private void OnOneBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EAudio.UIButtonOpen);
        var id = m_Missions.GetMissionDataById(EMissionDataId.eMDI_JBG_Index);
        var cfg = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(id);
        if (cfg == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            LogModule.ErrorLog(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            return;
        }
        var shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(cfg.ShopItemId);
        if (shopItem == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", cfg.ShopItemId));
            LogModule.ErrorLog(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", cfg.ShopItemId));
            return;
        }
        // Set before the optional prompt, because OnClickOK reads it later when the box confirms.
        m_JianBaoNum = 1;
        var money = shopItem.PayGold;
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cfg.CostItem);
        // The prompt is skipped when the player has opted out of it or already holds enough cost
        // items; in both cases OnClickOK(null) sends at once and leaves the option as it was.
        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && itemCount < 1)
        {
            string titleStr = StrDictionary.GetClientDictionaryString(StringId.UI13206);
            string desStr = StrDictionary.GetClientDictionaryString(StringId.JBG_30212007, money);
            string toggleStr = StrDictionary.GetClientDictionaryString(StringId.UI2471);
            MessageBoxLogic.OpenOptionOkCancelBox(desStr, titleStr, OnClickOK, null, toggleStr, NGUIText.Alignment.Left, -1, -1, null, null, false);
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)EAudio.UIButtonPopup);
        }
        else
        {
            // Passing null here leaves JianBaoGeOption as the player set it.
            OnClickOK(null);
        }
    }

    private void OnTenBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EAudio.UIButtonOpen);
        var id = m_Missions.GetMissionDataById(EMissionDataId.eMDI_JBG_Index);
        var cfg = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(id);
        if (cfg == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            LogModule.ErrorLog(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            return;
        }
        var shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(cfg.ShopItemId);
        if (shopItem == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", cfg.ShopItemId));
            LogModule.ErrorLog(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", cfg.ShopItemId));
            return;
        }
        // Many-draw count comes from the config. The prompt shows only the shortfall cost, as in
        // SetLeftInfo, e.g. PayGold 20, BuyManyTime 10, 4 held gives 120.
        m_JianBaoNum = cfg.BuyManyTime;
        var money = shopItem.PayGold;
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cfg.CostItem);
        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && itemCount < cfg.BuyManyTime)
        {
            string titleStr = StrDictionary.GetClientDictionaryString(StringId.UI13206);
            string desStr = StrDictionary.GetClientDictionaryString(StringId.JBG_30212007, money * (cfg.BuyManyTime - itemCount));
            string toggleStr = StrDictionary.GetClientDictionaryString(StringId.UI2471);
            MessageBoxLogic.OpenOptionOkCancelBox(desStr, titleStr, OnClickOK, null, toggleStr, NGUIText.Alignment.Left, -1, -1, null, null, false);
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)EAudio.UIButtonPopup);
        }
        else
        {
            OnClickOK(null);
        }
    }

    private void OnFiftyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EAudio.UIButtonOpen);
        var id = m_Missions.GetMissionDataById(EMissionDataId.eMDI_JBG_Index);
        var cfg = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(id);
        if (cfg == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            LogModule.ErrorLog(string.Format("{0} 该ID在SYHJianBaoGe表中未配置，通知策划人员", id));
            return;
        }
        var shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(cfg.ShopItemId);
        if (shopItem == null)
        {
            MessageTipManager.ShowTips(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", cfg.ShopItemId));
            LogModule.ErrorLog(string.Format("{0} 该ID在ShopItem表中未配置，通知策划人员", cfg.ShopItemId));
            return;
        }
        // Checked before m_JianBaoNum is set, so a refused draw leaves the count from the previous
        // click untouched.
        bool canDarw = UITool.CanDrawFifty();
        if (!canDarw)
        {
            MessageTipManager.ShowTips(StringId.UI3112);
            return;
        }
        m_JianBaoNum = m_MoreTimes;
        var money = shopItem.PayGold;
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cfg.CostItem);
        // m_JianBaoNum now equals m_MoreTimes, so the threshold and the shortfall cost use that
        // count.
        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && itemCount < m_JianBaoNum)
        {
            string titleStr = StrDictionary.GetClientDictionaryString(StringId.UI13206);
            string desStr = StrDictionary.GetClientDictionaryString(StringId.JBG_30212007, money * (m_JianBaoNum - itemCount));
            string toggleStr = StrDictionary.GetClientDictionaryString(StringId.UI2471);
            MessageBoxLogic.OpenOptionOkCancelBox(desStr, titleStr, OnClickOK, null, toggleStr, NGUIText.Alignment.Left, -1, -1, null, null, false);
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)EAudio.UIButtonPopup);
        }
        else
        {
            OnClickOK(null);
        }
    }

    private void GetMsg()
    {
        CG_JianBaoGe_Ask msg = new CG_JianBaoGe_Ask();
        // Request type -1 is sent on enable, with no draw count; OnClickOK uses the same message
        // but with a positive count.
        msg.RequestType = -1;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Shared confirm path for all three draw buttons. A non-null param is the box's "don't ask
    /// again" toggle and is stored as JianBaoGeOption before the
    /// request goes out; a null param (from a direct call) leaves the option as it was.
    /// </summary>
    private static void OnClickOK(object param)
    {
        if (param != null)
        {
            // The message box passes its toggle state as an object, and it is converted to bool
            // before being stored.
            var tip = Convert.ToBoolean(param);
            GameManager.gameManager.PlayerDataPool.JianBaoGeOption = tip;
        }
        var msg = new CG_JianBaoGe_Ask();
        // Sends whichever count the last draw button stored: 1, BuyManyTime or m_MoreTimes.
        msg.RequestType = m_JianBaoNum;
        NetworkSystem.Instance.SendMessage(msg);
    }
    #endregion

    /// <summary>
    /// Zero until InitVariables sets it from UITool.GetMoreDrawTimes. It is used for the third
    /// button's label, cost and draw request.
    /// </summary>
    private int m_MoreTimes = 0;
}
