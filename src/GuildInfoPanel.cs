/*
 * Runs the guild information tab. It binds its widgets from an AttributeList by index, asks the
 * server for guild boss data, shows the boss model through a camera render texture, and switches
 * between an info view and an upgrade view. Button handlers check guild permissions, VIP level or
 * guild position, then send network requests or open other UIs. Server replies come back as
 * CEventManager events that update labels or show tips. OnEnable registers those events and
 * redraws the sections from GameManager state, and OnDisable unregisters the same set and releases
 * the boss model, so the two lists must stay paired.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.FakeObject;
using Games.GlobeDefine;

public class GuildInfoPanel : GuildTabTypeBase
{
    /// <summary>
    /// Boss model created by ShowGuildBoss; OnDisable hides it and sets it to null, so the next
    /// ShowGuildBoss builds a new FakeObject.
    /// </summary>
    public FakeObject m_BossShow;
    private GameObject m_GuildInfoBtn;
    private GameObject m_GuildUpgradeBtn;
    private GameObject TipContainer;
    private GameObject ChangeNamePanel;
    private GameObject m_GuildName;
    private GameObject m_WX;
    private GameObject m_GuildDesc;
    private GameObject m_GuildInfo;
    private GameObject m_GuildUpgrade;
    private GameObject m_GuildLuckyPacketAlert;
    private GameObject m_GuildFormationAlert;
    private GameObject m_GuildBossAlert;
    private GameObject m_ReceiveWagesBtn;
    private GameObject m_RedPoint;
    private GameObject m_Capital;
    private GameObject m_LvMaxRoot;
    private GameObject m_GuildUpgBtn;
    private UISlider CapitalBar;
    private UIInput m_DescInputField;
    private UILabel m_DescLabel;
    private UILabel m_ContainerDescLabel;
    private UILabel m_ChiefName;
    private UILabel m_GuildLevel;
    private UILabel m_GuildCode;
    private UILabel m_GuildMemberNum;
    private UILabel MaintenanceLabel;
    private UILabel DividendLabel;
    private UILabel LevelLabel;
    private UILabel CapitalLabel;
    private UILabel UpgradeLabel;
    private UILabel m_GuildOnlineNum;
    private UITexture m_GuildBossTexture;
    private GameObject m_CreatorInfoTips;
    private UILabel m_CreatorInfoTipsGuildName;
    private UILabel m_CreatorInfoTipsName;
    private UILabel m_CreatorInfoTipsID;
    private GameObject m_UpgradeRedPoint1;
    private GameObject m_UpgradeRedPoint2;
    /// <summary>
    /// Guild snapshot taken from GuildManager.CurGuild in OnEnable; the creator tips, the scene
    /// request and the description request read it, while the label refresh methods read CurGuild
    /// again directly.
    /// </summary>
    private GuildMemberUnit mCurGuildData;
    /// <summary>
    /// Tab button currently selected, either m_GuildInfoBtn or m_GuildUpgradeBtn; the two tab
    /// handlers return early when it already matches, so it works as a guard against redrawing the
    /// same view.
    /// </summary>
    private GameObject mCurClickedGuildBtn;
    /// <summary>
    /// Member item clicked last; SetClickedMemberGameobject uses it to turn off the previous item's
    /// selection icon.
    /// </summary>
    private GameObject mLastClickedGuildMem;
    private GameObject upgradeBgEffect;
    private string wageEffect = "WSUIeffect/WS_UI_anniutishi_01_pop";
    private string effectName = "WSUIeffect/WS_UI_shili_02_qizi";
    private string effectUpName = "WSUIeffect/WS_UI_shili_03";
    private const string MarkString = "*";
    /// <summary>
    /// Index into the boss table row's RoleBaseIDList, copied from PlayerDataPool.GuildBossId each
    /// time ShowGuildBoss runs, so that id must be a valid index into the list.
    /// </summary>
    private int RoleBaseIDIndex = 0;

    private GameObject m_ExpEffectRoot;

    /// <summary>
    /// Sends the boss data request first, then binds the fields, because the effect calls below and
    /// the OnEnable call need the widgets that InitInspector fills.
    /// </summary>
    public override void Awake()
    {
        // 请求帮派Boss数据，以显示模型
        CG_GetGuildBossData msg = new CG_GetGuildBossData();
        NetworkSystem.Instance.SendMessage(msg);
        this.InitInspector();
        // Expects the wages button to have a child named "Active"; the wage effect is attached to
        // it.
        GameObject getWage = m_ReceiveWagesBtn.transform.Find("Active").gameObject;
        EffectManager.Instance.CreateEffect(wageEffect, getWage); //领取按钮
        EffectManager.Instance.CreateEffect(effectName, upgradeBgEffect); //升级特效
        this.OnEnable();
    }

    /// <summary>
    /// Pulls every widget from the AttributeList on this object by position, so each index here
    /// must match the order of the lists set on the prefab. Moving an entry there without changing
    /// it here binds the wrong widget or handler.
    /// </summary>
    void InitInspector()
    {
        AttributeList attr = transform.GetComponent<AttributeList>();
        List<GameObject> list = attr.m_lstGameObj;
        List<UILabel> labelList = attr.m_lstLabel;
        List<UISprite> spriteList = attr.m_lstSprite;
        List<UITexture> textureList = attr.m_lstTexture;
        List<UIButton> buttonList = attr.m_lstUIButton;

        m_GuildInfoBtn = list[0];
        m_GuildUpgradeBtn = list[1];
        TipContainer = list[2];
        ChangeNamePanel = list[3];
        m_GuildName = list[4];
        m_WX = list[5];
        m_GuildDesc = list[6];
        m_GuildInfo = list[7];
        m_GuildUpgrade = list[8];
        m_GuildLuckyPacketAlert = list[9];
        m_GuildFormationAlert = list[10];
        m_GuildBossAlert = list[11];
        m_ReceiveWagesBtn = list[12];
        m_RedPoint = list[13];
        m_Capital = list[14];
        CapitalBar = list[15].GetComponent<UISlider>();
        m_DescInputField = list[16].GetComponent<UIInput>();
        m_CreatorInfoTips = list[17];
        m_ExpEffectRoot = list[18];
        m_UpgradeRedPoint1 = list[19];
        m_UpgradeRedPoint2 = list[20];
        upgradeBgEffect = list[21];
        m_LvMaxRoot = list[22];

        m_DescLabel = labelList[2];
        m_ContainerDescLabel = labelList[3];
        m_ChiefName = labelList[4];
        m_GuildLevel = labelList[5];
        m_GuildCode = labelList[6];
        m_GuildMemberNum = labelList[7];
        MaintenanceLabel = labelList[8];
        DividendLabel = labelList[9];
        LevelLabel = labelList[10];
        CapitalLabel = labelList[11];
        UpgradeLabel = labelList[12];
        m_CreatorInfoTipsGuildName = labelList[13];
        m_CreatorInfoTipsName = labelList[14];
        m_CreatorInfoTipsID = labelList[15];
        m_GuildOnlineNum = labelList[16];

        // Button 5 is stored as m_GuildUpgBtn and also bound to OnClickGuildUpgradeBtn, so hiding
        // m_GuildUpgBtn at max level also removes the control that sends the upgrade request.
        m_GuildUpgBtn = buttonList[5].gameObject;
        // Button 0 gets the variant with sound; OnEnable calls the silent OnClickGuildInfoBtn
        // directly.
        buttonList[0].onClick.Add(new EventDelegate(this.OnClickGuildInfoBtnSound));
        buttonList[1].onClick.Add(new EventDelegate(this.OnClickGuildCreatorExplainBtn));
        buttonList[2].onClick.Add(new EventDelegate(this.OnClickChangeDescBtn));
        buttonList[3].onClick.Add(new EventDelegate(this.OnClickHornUI));
        buttonList[4].onClick.Add(new EventDelegate(this.OnClickUpgradeBtn));
        buttonList[5].onClick.Add(new EventDelegate(this.OnClickGuildUpgradeBtn));
        buttonList[6].onClick.Add(new EventDelegate(this.OnClickGuildLuckyPacketBtn));
        buttonList[7].onClick.Add(new EventDelegate(this.OnClickBackToSence));
        buttonList[8].onClick.Add(new EventDelegate(this.BattleArrayBtnOnClick));
        buttonList[9].onClick.Add(new EventDelegate(this.BossBtnOnClick));
        buttonList[10].onClick.Add(new EventDelegate(this.WareHouseBtnOnClick));

        buttonList[11].onClick.Add(new EventDelegate(this.OnTipContainerBtnClick));
        buttonList[12].onClick.Add(new EventDelegate(this.OnTipContainerChangeBtnClick));
        buttonList[13].onClick.Add(new EventDelegate(this.OnTipContainerBtnClose));
        buttonList[14].onClick.Add(new EventDelegate(this.OnCloseGuildCreatorExplain));

        buttonList[15].onClick.Add(new EventDelegate(this.ShopBtnOnClick));
        buttonList[16].onClick.Add(new EventDelegate(this.ChangeGuildName));

        m_GuildBossTexture = textureList[0];
    }

    /// <summary>
    /// Returns ChatTool.CheckShieldString's result for the guild channel.
    /// OnTipContainerChangeBtnClick sends that result instead of the raw label text.
    /// </summary>
    public string ChangeShieldStr(string str)
    {
        return ChatTool.CheckShieldString(str, null, EChannalType.ECT_Guild);
    }

    /// <summary>
    /// Picks the boss row from the boss level, takes the role at RoleBaseIDIndex, and follows role
    /// to char model. Only when all three lookups succeed does it init the fake object and show it
    /// in the UI texture.
    /// </summary>
    private void ShowGuildBoss()
    {
        RoleBaseIDIndex = GameManager.gameManager.PlayerDataPool.GuildBossId;
        // Groups boss levels in tens with integer division: level 1 to 10 gives row 1, level 25
        // gives (24)/10+1 = row 3, and level 0 gives (-1)/10+1 = 1 because C# division truncates
        // toward zero.
        var tabGuildBoss = DataInstance<Tab_GuildBoss>.Instance.GetDataById((GameManager.gameManager.PlayerDataPool.GuildBossLevel - 1) / 10 + 1);
        if (tabGuildBoss != null)
        {
            int roleBaseID = tabGuildBoss.RoleBaseIDList[RoleBaseIDIndex];
            Tab_RoleBaseAttr roleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(roleBaseID);
            if (roleBaseAttr != null)
            {
                Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(roleBaseAttr.CharModelID);
                if (charModel != null)
                {
                    if (m_BossShow == null)
                        m_BossShow = new FakeObject();

                    m_BossShow.initFakeObject(charModel.FakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans,
                        GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                        EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                        MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);

                    // The fake object is set up with RENDER_MODE.RDTEX, and the panel shows it by
                    // taking the target texture of the camera on the active scene's FakeObjRoot.
                    m_GuildBossTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
                }
            }

        }
    }

    /// <summary>
    /// Registers the reply handlers before drawing, then refreshes the info view, the alert dots,
    /// the wages button, the boss model and the upgrade dots.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GuildMemberUnit>(EEventType.Event_GuildInfo, this.ShowGuildInfo);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetGuildDesc, SetChangeDescResult);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetGuildName, SetGuildNameResult);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_EneterScene, SetEnterSceneResult);
        CEventManager.Instance.RegisterEvent<int, int, long>(EEventType.Event_ChangeGuildPosition, ShowChangePositionReulst);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DelelteGuildMember, ShowDeleteGuildMemberReulst);
        CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_GuildMemberItemClickedGameobject, SetClickedMemberGameobject);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpgradeGuild, RefreshGuildUpgrade);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpgradeGuildEffect, RefreshGuildUpEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGuildWelfare, UpdateReceiveWagesBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshGuildBossAlert, SetBossAlert);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshGuildFormationAlert, SetFormationAlert);
        // Refreshes the snapshot each time the tab is enabled, so handlers that use mCurGuildData
        // see the guild as it was at that moment.
        mCurGuildData = GameManager.gameManager.GuildManager.CurGuild;
        OnClickGuildInfoBtn();
        SetLuckyPacketAlert();
        SetFormationAlert();
        SetBossAlert();
        InitReceiveWagesBtn();
        ShowGuildBoss();
        SetUpgradeAlert();
    }

    /// <summary>
    /// Unregisters exactly the handlers and event types that OnEnable registers; a mismatch would
    /// leave a handler bound to a disabled panel.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GuildMemberUnit>(EEventType.Event_GuildInfo, this.ShowGuildInfo);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetGuildDesc, SetChangeDescResult);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetGuildName, SetGuildNameResult);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_EneterScene, SetEnterSceneResult);
        CEventManager.Instance.UnRegisterEvent<int, int, long>(EEventType.Event_ChangeGuildPosition, ShowChangePositionReulst);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DelelteGuildMember, ShowDeleteGuildMemberReulst);
        CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_GuildMemberItemClickedGameobject, SetClickedMemberGameobject);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpgradeGuild, RefreshGuildUpgrade);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpgradeGuildEffect, RefreshGuildUpEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGuildWelfare, UpdateReceiveWagesBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshGuildBossAlert, SetBossAlert);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshGuildFormationAlert, SetFormationAlert);
        // Clearing the selected tab lets the next OnEnable's OnClickGuildInfoBtn pass its guard
        // and redraw the info view.
        this.mCurClickedGuildBtn = null;
        if (m_BossShow != null)
        {
            m_BossShow.HideFakeObj(true);
            m_BossShow = null;
        }
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable so the event handlers and the boss model are also released when the
        // panel is destroyed.
        this.OnDisable();
    }

    /// <summary>
    /// Shows the info view, highlights its tab background, and fills the left-hand labels from the
    /// current guild. It does nothing if the info tab is already selected.
    /// </summary>
    public void OnClickGuildInfoBtn()
    {
        if (this.mCurClickedGuildBtn == this.m_GuildInfoBtn)
        {
            return;
        }
        this.m_GuildUpgradeBtn.transform.Find("BG").gameObject.SetActive(false);
        this.m_GuildInfoBtn.transform.Find("BG").gameObject.SetActive(true);
        this.m_GuildInfo.SetActive(true);
        this.m_GuildUpgrade.SetActive(false);
        ShowLeftGuildBaseInfo();
        this.mCurClickedGuildBtn = this.m_GuildInfoBtn;
    }

    public void OnClickGuildInfoBtnSound()
    {
        OnClickGuildInfoBtn();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// Copies the guild name, creator name and creator id from the OnEnable snapshot into the tips
    /// popup before showing it.
    /// </summary>
    public void OnClickGuildCreatorExplainBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        this.m_CreatorInfoTipsGuildName.text = mCurGuildData.GuildName;
        this.m_CreatorInfoTipsName.text = mCurGuildData.CreatorName;
        this.m_CreatorInfoTipsID.text = mCurGuildData.CreatorGuidId.ToString();
        this.m_CreatorInfoTips.SetActive(true);
    }

    private void OnCloseGuildCreatorExplain()
    {
        this.m_CreatorInfoTips.SetActive(false);
    }

    /// <summary>
    /// Looks up the permission row for the player's guild position and opens the description editor
    /// only if entry 12 of its PermissionList is set; otherwise it shows tip 3205.
    /// </summary>
    public void OnClickChangeDescBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        var playerID = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        int position = GameManager.gameManager.GuildManager.GetPositionInGuild(playerID);
        var tab_GuildPermission = DataInstance<Tab_GuildPermission>.Instance.GetDataById(position);
        if (!tab_GuildPermission.PermissionList[12])
        {
            MessageTipManager.ShowTips(3205);
        }
        else
            ShowContainer();
    }

    public void OnClickHornUI()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // VIP level 4 or above opens the horn UI; lower levels get the recharge tip, which is
        // passed the same level 4.
        if (GameManager.gameManager.PlayerDataPool.VipLvl >= 4)
        {
            UIManager.ShowUI(UIInfo.GuildHornUI, null);
        }
        else
        {
            UIManager.ShowUI(UIInfo.TipRecharge, TipRecharge.OnOpenUI, StrDictionary.GetClientDictionaryString(3347), 4);
        }
    }

    /// <summary>
    /// Switches to the upgrade view, fills maintenance and dividend through SetGuildLevelInfo, and
    /// then rewrites CapitalLabel, so the raw capital text set there is replaced by the
    /// "current/target" text below.
    /// </summary>
    public void OnClickUpgradeBtn()
    {
        if (this.mCurClickedGuildBtn == this.m_GuildUpgradeBtn)
        {
            return;
        }
        this.m_GuildUpgradeBtn.transform.Find("BG").gameObject.SetActive(true);
        this.m_GuildInfoBtn.transform.Find("BG").gameObject.SetActive(false);
        this.m_GuildInfo.SetActive(false);
        this.m_GuildUpgrade.SetActive(true);
        SetGuildLevelInfo();
        this.mCurClickedGuildBtn = this.m_GuildUpgradeBtn;

        int level = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel;
        LevelLabel.text = level.ToString();
        // The highest level is the last index of the Tab_GuildBase list: with 11 rows, max is 10,
        // and a guild at level 10 takes the max-level branch.
        var max = DataInstance<Tab_GuildBase>.Instance.ListData.Count - 1;
        if (level < max) //判断是否达到最大等级
        {
            int capital = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital;
            var tabGuild = DataInstance<Tab_GuildBase>.Instance.GetDataById(level);
            if (tabGuild != null)
            {
                // Amounts of 100000000 or more use GetExpString and smaller ones use
                // GetExpStringNoDot; the target is the CostMoney of the row for the current level.
                string capitalStr = capital >= 100000000 ? Utils.GetExpString(capital) : Utils.GetExpStringNoDot(capital);
                string maxCapitalStr = tabGuild.CostMoney >= 100000000 ? Utils.GetExpString(tabGuild.CostMoney) : Utils.GetExpStringNoDot(tabGuild.CostMoney);
                // The part after the NGUI colour tag is drawn in that colour, for example
                // "3500/[B8D7FF]10000".
                CapitalLabel.text = capitalStr + "/[B8D7FF]" + maxCapitalStr;
                SetCountBar(CapitalBar, capital, tabGuild.CostMoney);
                UpgradeLabel.text = StrDictionary.GetClientDictionaryString(2020064);
                if (m_LvMaxRoot != null && m_LvMaxRoot.activeSelf) m_LvMaxRoot.SetActive(false);
                if (m_GuildUpgBtn != null && !m_GuildUpgBtn.activeSelf) m_GuildUpgBtn.SetActive(true);

            }
        }
        else
        {
            CapitalLabel.text = StrDictionary.GetClientDictionaryString(1663014);
            // Passing 1 of 1 fills the bar completely at max level and keeps the exp effect root
            // visible.
            SetCountBar(CapitalBar, 1, 1);
            if (m_LvMaxRoot != null && !m_LvMaxRoot.activeSelf) m_LvMaxRoot.SetActive(true);
            if (m_GuildUpgBtn != null && m_GuildUpgBtn.activeSelf) m_GuildUpgBtn.SetActive(false);
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// Checks run in order: at max level it only shows 1663014, guild positions of 3 or above are
    /// refused with 1663096, and only otherwise is the upgrade request sent. The reply arrives
    /// later through Event_UpgradeGuild.
    /// </summary>
    public void OnClickGuildUpgradeBtn()
    {
        int level = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel;
        var max = DataInstance<Tab_GuildBase>.Instance.ListData.Count - 1;
        if (level == max)
            MessageTipManager.ShowTips(1663014);
        else if (GameManager.gameManager.PlayerDataPool.GuildPosition >= 3)
            MessageTipManager.ShowTips(1663096);
        else
        {
            CG_UpgradeGuild msg = new CG_UpgradeGuild();
            msg.GuildId = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildGuidId;
            NetworkSystem.Instance.SendMessage(msg);
            GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        }
    }

    public void OnClickGuildLuckyPacketBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_GetGuildLuckyPacket msg = new CG_GetGuildLuckyPacket();
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// The enter request is sent only when IsCanTransmit(100) is true. It carries the guild id from
    /// the snapshot and the scene instance id stored in PlayerDataPool; the outcome comes back
    /// through SetEnterSceneResult.
    /// </summary>
    public void OnClickBackToSence()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsCanTransmit(100))
        {
            CG_EnterGuildScene msg = new CG_EnterGuildScene();
            msg.GuildId = mCurGuildData.GuildGuidId;
            msg.GuildSceneInstId = GameManager.gameManager.PlayerDataPool.GuildSceneInstId;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    public void BattleArrayBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.GuildFormationUpgrade, null);
    }

    public void BossBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.GuildBoss, null);
    }

    public void WareHouseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CG_OpenGuildWarehouse_Ask msg = new CG_OpenGuildWarehouse_Ask();
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void ShopBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.GuildShopUI, null);
    }

    /// <summary>
    /// Blocks renaming only when the permission list has more than 21 entries and entry 21 is
    /// false, so a shorter list lets every position open the rename UI.
    /// </summary>
    private void ChangeGuildName()
    {
        var playerID = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        int position = GameManager.gameManager.GuildManager.GetPositionInGuild(playerID);
        var tab_GuildPermission = DataInstance<Tab_GuildPermission>.Instance.GetDataById(position);

        if (tab_GuildPermission.PermissionList.Count > 21 && !tab_GuildPermission.PermissionList[21])
        {
            MessageTipManager.ShowTips(14211);
        }
        else
        {
            //帮主改名
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            UIManager.ShowUI(UIInfo.TipChangeGuildName, null);
        }
    }

    /// <summary>
    /// Compares the stored daily wages mission value with what CheckRefreshTime returns for a daily
    /// refresh. When they are equal, the button shows its "UnActive" child and the red point is
    /// hidden. Otherwise, only the click listener and the red point are set, and the children's
    /// visibility is left as it is.
    /// </summary>
    private void InitReceiveWagesBtn()
    {
        int missionValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_DayReceiveGuildWages);
        int result = TimeCheckHelp.CheckRefreshTime(missionValue, ERefreshType.ERF_EveryDay);
        if (missionValue == result)
        {
            m_ReceiveWagesBtn.transform.Find("UnActive").gameObject.SetActive(true);
            m_ReceiveWagesBtn.transform.Find("Active").gameObject.SetActive(false);
            m_RedPoint.SetActive(false);
        }
        else
        {
            // Assigning with = replaces any earlier listener, so calling this again after each
            // welfare update does not stack click handlers.
            UIEventListener.Get(m_ReceiveWagesBtn.transform.Find("Active").gameObject).onClick = GetFreeOCTime;
            m_RedPoint.SetActive(true);
        }
    }

    private void GetFreeOCTime(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_GetFreeOCTime_Ask req = new CG_GetFreeOCTime_Ask();
        NetworkSystem.Instance.SendMessage(req);
    }

    /// <summary>
    /// Redraws the wages button after a welfare update and fires the tab red-dot event so that
    /// indicator is recomputed too.
    /// </summary>
    private void UpdateReceiveWagesBtn()
    {
        InitReceiveWagesBtn();
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeGuildChooseTabRed);
    }

    public void OnTipContainerBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        this.TipContainer.SetActive(false);
    }

    public void OnTipContainerBtnClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        this.TipContainer.SetActive(false);
    }

    /// <summary>
    /// Checks run in order: an empty or all-space text shows 3213, a label taller than 200 shows
    /// 2020164, and text equal to the current description shows 1622003. Only changed text is
    /// filtered and sent, and the reply is handled by SetChangeDescResult.
    /// </summary>
    public void OnTipContainerChangeBtnClick()
    {
        if (string.IsNullOrEmpty(m_ContainerDescLabel.text.Trim()))
        {
            MessageTipManager.ShowTips(3213);
        }
        else if (m_ContainerDescLabel.height > 200)
        {
            MessageTipManager.ShowTips(2020164);
        }
        else if (!m_DescLabel.text.Equals(m_ContainerDescLabel.text))
        {
            CG_SetGuildDesc req = new CG_SetGuildDesc();
            req.GuildId = mCurGuildData.GuildGuidId;
            req.Desc = this.ChangeShieldStr(m_ContainerDescLabel.text);
            NetworkSystem.Instance.SendMessage(req);
        }
        else
        {
            MessageTipManager.ShowTips(1622003);
        }
    }

    #region Message
    /// <summary>
    /// Ignores the payload and redraws from GuildManager.CurGuild, so it shows whatever that object
    /// holds when the event fires.
    /// </summary>
    private void ShowGuildInfo(GuildMemberUnit guildData)
    {
        ShowLeftGuildBaseInfo();
    }

    private void ShowLeftGuildBaseInfo()
    {
        GuildMemberUnit guildUnit = GameManager.gameManager.GuildManager.CurGuild;
        m_GuildName.transform.Find("GuildNameLabel").GetComponent<UILabel>().text = guildUnit.GuildName;
        m_ChiefName.text = guildUnit.GuildChiefName;
        m_GuildLevel.text = guildUnit.GuildLevel.ToString();
        // IDs of 10^16 or more show only their low 16 digits: 30000000000000123 has 3 as the
        // quotient and is shown as 123. Smaller IDs are shown whole.
        if ((guildUnit.GuildGuidId / 10000000000000000) > 0)
        {
            m_GuildCode.text = (guildUnit.GuildGuidId % 10000000000000000).ToString();
        }
        else
        {
            m_GuildCode.text = guildUnit.GuildGuidId.ToString();
        }

        m_GuildMemberNum.text = guildUnit.GuildMemberCount + "/" + guildUnit.GuildMaxMemberCount.ToString();
        m_DescLabel.text = guildUnit.GuildDesc;
        m_GuildOnlineNum.text = guildUnit.OnlineMemberCount.ToString() + "/" + guildUnit.GuildMemberCount.ToString();
    }

    /// <summary>
    /// Copies the displayed description into both the editor label and the input, clears the
    /// input's placeholder, and plays the pop animation on ChangeNamePanel before the container
    /// appears.
    /// </summary>
    private void ShowContainer()
    {
        m_ContainerDescLabel.text = m_DescLabel.text;
        if (m_DescInputField != null)
        {
            m_DescInputField.value = m_DescLabel.text;
            m_DescInputField.defaultText = "";
        }
        UIAnimationUtil.AddPopUIAnimation(2, ChangeNamePanel, false);
        this.TipContainer.SetActive(true);
    }

    /// <summary>
    /// Turns off the previous member's "SelectIcon" only when a different member was clicked; the
    /// new item's icon is not touched here.
    /// </summary>
    private void SetClickedMemberGameobject(GameObject curClickedMember)
    {
        if (curClickedMember != this.mLastClickedGuildMem && this.mLastClickedGuildMem != null)
        {
            this.mLastClickedGuildMem.transform.Find("SelectIcon").gameObject.SetActive(false);
        }
        this.mLastClickedGuildMem = curClickedMember;
    }

    /// <summary>
    /// Maps each known result code to its tip; any other code shows nothing. The position and
    /// player id arguments are not read.
    /// </summary>
    private void ShowChangePositionReulst(int resultType, int changePosition, long downPlayerId)
    {
        if (resultType == (int)E_RetCode.E_Guild_NotInGuild)
        {
            MessageTipManager.ShowTips(3203);
        }
        if (resultType == (int)E_RetCode.E_Guild_PlayerNotGuilded)
        {
            MessageTipManager.ShowTips(3204);
        }
        if (resultType == (int)E_RetCode.E_Guild_PowerNotEnough)
        {
            MessageTipManager.ShowTips(3205);
        }

        if (resultType == (int)E_RetCode.E_Guild_WangPaiNotUp)
        {
            MessageTipManager.ShowTips(3235);
        }
    }

    private void ShowDeleteGuildMemberReulst(int resultType)
    {
        if (resultType == (int)E_RetCode.E_Guild_NotInGuild)
        {
            MessageTipManager.ShowTips(3203);
        }
        if (resultType == (int)E_RetCode.E_Guild_PlayerNotGuilded)
        {
            MessageTipManager.ShowTips(3204);
        }
        if (resultType == (int)E_RetCode.E_Guild_PowerNotEnough)
        {
            MessageTipManager.ShowTips(3205);
        }
        if (resultType == (int)E_RetCode.E_Guild_UpPowerNotEnougth)
        {
            MessageTipManager.ShowTips(3234);
        }

        if (resultType == (int)E_RetCode.E_Guild_ExpelationTime)
        {
            MessageTipManager.ShowTips(1623002);
        }
    }

    /// <summary>
    /// On success it copies the new description from CurGuild into the label and closes the editor
    /// through OnTipContainerBtnClick, which also plays that handler's sound.
    /// </summary>
    private void SetChangeDescResult(int resultType)
    {
        if (resultType == (int)E_RetCode.E_Retcode_Sucess)
        {
            m_DescLabel.text = GameManager.gameManager.GuildManager.CurGuild.GuildDesc;
            OnTipContainerBtnClick();
            MessageTipManager.ShowTips(3200);
        }
        if (resultType == (int)E_RetCode.E_Guild_PowerNotEnough)
        {
            MessageTipManager.ShowTips(3205);
        }
        if (resultType == (int)E_RetCode.E_Guild_NotInGuild)
        {
            MessageTipManager.ShowTips(3203);
        }
    }

    /// <summary>
    /// Reads the name from PlayerDataPool.GuildName, not from CurGuild, so that value must already
    /// be updated when the event fires.
    /// </summary>
    private void SetGuildNameResult()
    {
        m_GuildName.transform.Find("GuildNameLabel").GetComponent<UILabel>().text = GameManager.gameManager.PlayerDataPool.GuildName;
    }

    private void SetEnterSceneResult(int resultType)
    {
        if (resultType == (int)E_RetCode.E_Retcode_Sucess)
        {
            MessageTipManager.ShowTips(3200);
        }
        if (resultType == (int)E_RetCode.E_Guild_PowerNotEnough)
        {
            MessageTipManager.ShowTips(3205);
        }
        if (resultType == (int)E_RetCode.E_Guild_PlayerNotGuilded)
        {
            MessageTipManager.ShowTips(3204);
        }
        if (resultType == (int)E_RetCode.E_Guild_EnterSceneLimit)
        {
            MessageTipManager.ShowTips(3254);
        }
    }
    #endregion

    /// <summary>
    /// Chooses the maintenance cost by comparing capital with the level row's HighUpKeepLimit. With
    /// a limit of 50000, a capital of 60000 shows HighUpKeepMoney and a capital of 50000 shows
    /// UpKeepMoney. Nothing is written when the row is missing.
    /// </summary>
    private void SetGuildLevelInfo()
    {
        int level = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel;
        int capital = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital;
        int dividend = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Dividend;

        var tabGuild = DataInstance<Tab_GuildBase>.Instance.GetDataById(level);
        if (tabGuild != null)
        {
            this.CapitalLabel.text = capital.ToString();
            // 资金维护费
            if (capital > tabGuild.HighUpKeepLimit)
                MaintenanceLabel.text = tabGuild.HighUpKeepMoney.ToString();
            else
                MaintenanceLabel.text = tabGuild.UpKeepMoney.ToString();

            DividendLabel.text = dividend.ToString();
        }
    }

    /// <summary>
    /// Clamps the value into 0..maxValue before dividing: 3500 of 10000 gives 0.35, and -5 of 10000
    /// gives 0. When maxValue is 0, the value is clamped to 0, 0/0 is NaN, and it is set to 0. The
    /// exp effect root is shown only for a nonzero fill.
    /// </summary>
    private void SetCountBar(UISlider bar, int curValue, int maxValue)
    {
        if (curValue < 0)
            curValue = 0;

        if (curValue > maxValue)
            curValue = maxValue;

        float value = (float)curValue / (float)maxValue;
        if (float.IsNaN(value)) value = 0;
        m_ExpEffectRoot.SetActive(value != 0);
        bar.value = value;
    }

    /// <summary>
    /// Same drawing as the upgrade part of OnClickUpgradeBtn with a different label string. It then
    /// updates the upgrade red points and fires the tab red-dot event, so callers outside the tab
    /// click also see the indicators change.
    /// </summary>
    public void RefreshGuildUpgrade()
    {
        int level = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel;
        LevelLabel.text = level.ToString();
        var max = DataInstance<Tab_GuildBase>.Instance.ListData.Count - 1;
        if (level < max)
        {
            int capital = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital;
            var tabGuild = DataInstance<Tab_GuildBase>.Instance.GetDataById(level);
            if (tabGuild != null)
            {
                string capitalStr = capital >= 100000000 ? Utils.GetExpString(capital) : Utils.GetExpStringNoDot(capital);
                string maxCapitalStr = tabGuild.CostMoney >= 100000000 ? Utils.GetExpString(tabGuild.CostMoney) : Utils.GetExpStringNoDot(tabGuild.CostMoney);
                CapitalLabel.text = capitalStr + "/[B8D7FF]" + maxCapitalStr;
                SetCountBar(CapitalBar, capital, tabGuild.CostMoney);
                UpgradeLabel.text = StrDictionary.GetClientDictionaryString(1663087);
                if (m_LvMaxRoot != null && m_LvMaxRoot.activeSelf) m_LvMaxRoot.SetActive(false);
                if (m_GuildUpgBtn != null && !m_GuildUpgBtn.activeSelf) m_GuildUpgBtn.SetActive(true);
            }
        }
        else
        {
            CapitalLabel.text = StrDictionary.GetClientDictionaryString(1663014);
            SetCountBar(CapitalBar, 1, 1);
            if (m_LvMaxRoot != null && !m_LvMaxRoot.activeSelf) m_LvMaxRoot.SetActive(true);
            if (m_GuildUpgBtn != null && m_GuildUpgBtn.activeSelf) m_GuildUpgBtn.SetActive(false);
        }
        SetUpgradeAlert();
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeGuildChooseTabRed);
    }

    /// <summary>
    /// Plays the level-up effect only when the level in the message is higher than the stored guild
    /// level, for example message 6 with stored 5.
    /// </summary>
    public void RefreshGuildUpEffect(int msgLv)
    {
        int currLv = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel;
        if (msgLv > currLv) //提升一级
            EffectManager.Instance.CreateEffect(effectUpName, upgradeBgEffect, 0, effectUpName, 1500);
    }

    /// <summary>
    /// Shows the dot when either the guild or the global lucky packet check is true, then fires the
    /// tab red-dot event. The formation and boss alerts below fire no event.
    /// </summary>
    public void SetLuckyPacketAlert()
    {
        m_GuildLuckyPacketAlert.SetActive(GuildLuckyPacketUI.CheckGuildLuckyPacketAlert() || GuildLuckyPacketUI.CheckGlobalLuckyPacketAlert());
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeGuildChooseTabRed);
    }

    public void SetFormationAlert()
    {
        m_GuildFormationAlert.SetActive(GuildFormationUpgradeUI.CheckGuildFormationAlert());
    }

    public void SetBossAlert()
    {
        m_GuildBossAlert.SetActive(GuildBossUI.CheckGuildDonationAlert());
    }

    /// <summary>
    /// Both upgrade dots always share the same value from GuildUpgradeRedPoint.
    /// </summary>
    private void SetUpgradeAlert()
    {
        bool result = GuildUpgradeRedPoint();
        m_UpgradeRedPoint1.SetActive(result);
        m_UpgradeRedPoint2.SetActive(result);
    }

    /// <summary>
    /// Static so other code can ask without a panel instance. It returns false when the container
    /// or guild is missing, the position is 3 or above, the level is at or past max, or the level
    /// row is missing. Otherwise it compares capital with CostMoney: 12000 against 10000 gives
    /// true, and 9999 gives false.
    /// </summary>
    public static bool GuildUpgradeRedPoint()
    {
        if (GameManager.gameManager.GuildManager.GuildContainerForMem == null)
            return false;
        if (GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild == null)
            return false;
        if (GameManager.gameManager.PlayerDataPool.GuildPosition >= 3)
            return false;

        int level = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel;
        var max = DataInstance<Tab_GuildBase>.Instance.ListData.Count - 1;
        if (level >= max) //判断是否达到最大等级
            return false;

        int capital = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital;
        var tabGuild = DataInstance<Tab_GuildBase>.Instance.GetDataById(level);
        if (tabGuild != null)
            return capital >= tabGuild.CostMoney ? true : false;

        return false;
    }
}
