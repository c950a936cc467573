/*
 * Shows the player's HUD info board: level, name, head icon, HP, combat power, VIP state, and
 * several side buttons with red points. InitInspector binds widgets by fixed index from the
 * attribute list and wires the button handlers. Awake runs it before OnEnable and Start because
 * both read those fields. OnEnable draws current values and subscribes handlers that redraw single
 * parts when CEventManager events fire; OnDisable, also called from OnDestroy, removes them.
 * Update throttles the QQ hall red-point refresh and runs the free-VIP countdown driven by
 * bFreeVip.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Shark;
using System.Text;

public class PlayerInfoBoardLogic : ComponentBase
{
    private GameObject m_BackGroundSprite;
    private UILabel m_LevelLabel;
    private UILabel m_NameLabel;
    private UILabel m_HPPercent;
    private UISprite m_HeadIcon;
    private UILabel m_VipLabel;
    private GameObject m_VipSign;
    private GameObject m_RedPoint;
    private UISprite m_HpIcon;
    private GameObject m_PvpBtn;
    private GameObject m_CombatEffectRoot;
    private GameObject m_CombatEffect;
    private GameObject m_NoOpenVip;
    private GameObject m_VipTimeInfo;
    private GameObject m_VipEffectRoot;
    private GameObject m_VipEffect;
    private GameObject m_VipRedPoint;
    private UISprite m_NameSpirte;
    private UISprite m_DianFengLvl;
    private TweenCombatText m_TweenText;
    private GameObject m_SealEffect;
    private UISprite m_HeadPeiShi;
    private UISprite jobLabel;
    private GameObject m_ImpactUI;
    private UISprite m_LingGangProcess;
    private GameObject m_DefaultProcess;
    private GameObject m_NewVipObj;
    private GameObject m_NewVipRedPoint;
    private GameObject m_RealPayVoucherRoot;
    private GameObject m_RealPayVoucherRedPoint;
    private GameObject m_QQDaTingRedPoint;
    private GameObject m_DaWanKaRedPoint;
    private GameObject m_DaTingTip;
    private UILabel m_FreeTimeLabel;
    private UISprite m_DaWanKaIcon;

    /// <summary>
    /// True while the mission flag for timed free VIP is set; Update shows and counts down the time
    /// panel only while it holds, and clears it once the remaining time drops below zero.
    /// </summary>
    private bool bFreeVip = false;
    /// <summary>
    /// Last remaining-seconds value written to m_FreeTimeLabel; starting at -1 makes the first
    /// countdown tick always write the label.
    /// </summary>
    private long m_LastSecond = -1;
    /// <summary>
    /// Set on every free-VIP Update frame and not cleared anywhere in this class, so after the
    /// first such frame every non-free Update calls SetVipLvl.
    /// </summary>
    private bool bSetFreeVip = false;
    /// <summary>
    /// Server time in milliseconds of the last throttled red-point refresh in Update.
    /// </summary>
    private long nUpdateOldTime = 0;

    /// <summary>
    /// Binds fields to the attribute list by position, so the prefab's object and button order must
    /// match these indexes exactly. Any shift makes GetComponent return the wrong widget or null.
    /// </summary>
    void InitInspector()
    {
        AttributeList myAttrList = GetAttrList();

        List<GameObject> gos = myAttrList.m_lstGameObj;
        m_LevelLabel = gos[1].GetComponent<UILabel>();
        m_labelCombatPower = gos[2].GetComponent<UILabel>();
        m_NameLabel = gos[3].GetComponent<UILabel>();
        m_HPPercent = gos[5].GetComponent<UILabel>();
        m_HeadIcon = gos[6].GetComponent<UISprite>();
        m_VipLabel = gos[7].GetComponent<UILabel>();
        m_RedPoint = gos[8];
        m_HpIcon = gos[9].GetComponent<UISprite>();
        m_PvpBtn = gos[10];
        // The PVP button can be absent from the list, so its logic component is added only when
        // the object exists.
        if (m_PvpBtn)
        {
            CheckAndAddComp<PvpModelUILogic>(m_PvpBtn, true);
        }
        m_CombatEffectRoot = gos[11];
        m_CombatEffect = gos[12];
        m_NoOpenVip = gos[13];
        m_VipTimeInfo = gos[14];
        m_VipEffectRoot = gos[15];
        m_VipEffect = gos[16];
        jobLabel = gos[17].GetComponent<UISprite>();
        m_DianFengLvl = gos[18].GetComponent<UISprite>();
        m_TweenText = gos[19].GetComponent<TweenCombatText>();
        m_SealEffect = gos[20];
        m_HeadPeiShi = gos[21].GetComponent<UISprite>();
        m_VipSign = gos[22];
        m_ImpactUI = gos[23];
        if (m_ImpactUI != null)
        {
            CheckAndAddComp<ImpactUILogic>(m_ImpactUI, true);
        }
        m_LingGangProcess = gos[24].GetComponent<UISprite>();
        m_VipRedPoint = gos[26];
        m_DefaultProcess = gos[27];
        //////根据活动开启状态显示充值有礼按钮
        m_NewVipObj = gos[28];
        // Looked up by child path; the null-conditional leaves the field null if that path is
        // missing under the recharge-gift object.
        m_NewVipRedPoint = this.m_NewVipObj.transform.Find("Sprite/Panel/RedPoint")?.gameObject;
        m_RealPayVoucherRoot = gos[29];
        m_RealPayVoucherRedPoint = gos[30];
        m_QQDaTingRedPoint = gos[31];
        m_DaWanKaRedPoint = gos[32];
        m_DaWanKaIcon = gos[33].GetComponent<UISprite>();
        m_DaTingTip = gos[34];
        m_FreeTimeLabel = m_VipTimeInfo.transform.Find("TimeLabel").GetComponent<UILabel>();
        // Buttons 0 to 6 map to VIP, combat power, level seal, attribute panel, voucher, QQ hall
        // and DaWanKa handlers; button 5 also carries the hover trigger for the hall tip.
        myAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(VipBtnOnClick));
        myAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(CombatPowetBtnOnClick));
        // When the combat-power tween finishes, OnTweenEnd writes the final total into the label.
        m_TweenText.onFinished.Add(new EventDelegate(OnTweenEnd));

        myAttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnLevelSealBtnClick));
        myAttrList.m_lstUIButton[3].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClick));
        myAttrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnRealPayVoucherBtnClick));
        myAttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnOpenQQDaTingClick));
        myAttrList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnOpenDaWanKaClick));
        myAttrList.m_lstUIButton[5].GetComponent<UIEventTrigger>().onHoverOver.Add(new EventDelegate(OnHoverOver));
        myAttrList.m_lstUIButton[5].GetComponent<UIEventTrigger>().onHoverOut.Add(new EventDelegate(OnHoverOut));
        m_NewVipObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(NewVipBtnOnClick));
        // The recharge-gift button is visible only when the RechargeDiamondBox bit is set in
        // FunctionOpen; SetNewVipLevel repeats this check on each level change.
        m_NewVipObj.gameObject.SetActive(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)ETB_FunctionOpen.RechargeDiamondBox));
        SetSVIP();
        SetNewVipLevel(GameManager.gameManager.PlayerDataPool.AttrData.Level);
        SetNewVipLevelRedPoint();
        SetZhenChongRedPoint();
    }
    /// <summary>
    /// Calls OnEnable and Start directly after InitInspector, so the widgets are bound before the
    /// first draw and the handlers are registered at creation.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Calls OnDisable so every CEventManager handler is removed before the board is gone.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    void Start()
    {
        bFreeVip = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.BOOL_VIP_TIME);
        m_labelCombatPower.text = GetCombatString(GameManager.gameManager.PlayerDataPool.AttrData.CombatValue);
        m_NameLabel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        UpdateLevelLabel();
        m_labelCombatPower.text = GetCombatString(GameManager.gameManager.PlayerDataPool.AttrData.CombatValue);

        SetVipLvl();
        SetVipRedPoint(false);

        SetHeadIcon();
        SetChangJobName();

        // The combat effect is instantiated under its root and forced active in case the template
        // object is stored inactive.
        GameObject go = NGUITools.AddChild(m_CombatEffectRoot, m_CombatEffect);
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        GameObject vipEffect = NGUITools.AddChild(m_VipEffectRoot, m_VipEffect, true);
        SetHeadPieShi();
        UpdateLingGangProcess();
        SetDaTingRedPoint();
        UpdateDaWanKaIcon();
    }

    /// <summary>
    /// The red-point refresh runs every frame on QQ or in the editor, otherwise at most once per
    /// 1000 ms of server time.
    /// </summary>
    public override void Update()
    {
        if (EnvUtils.IsQQ() || EnvUtils.IsUnity_Editor() || ServerTimeHelper.CurServerTime - this.nUpdateOldTime >= 1000)
        {
            this.nUpdateOldTime = ServerTimeHelper.CurServerTime;
            this.SetDaTingRedPoint();
        }
        if (bFreeVip)
        {
            if (!m_VipTimeInfo.activeSelf)
            {
                m_VipTimeInfo.SetActive(true);
                SetVipLvl();
            }

            // VipTime is compared in seconds against server time in milliseconds divided by 1000,
            // giving the remaining free-VIP seconds.
            long nowSecond = GameManager.gameManager.PlayerDataPool.VipTime - ServerTimeHelper.CurServerTime / 1000;
            // The label is rebuilt only when the second changes, not on every frame.
            if (m_LastSecond != nowSecond)
            {
                m_LastSecond = nowSecond;
                // Minutes are not wrapped into hours: 754 gives "12:34", 65 gives "01:05", 3700
                // gives "61:40".
                long in_Minute = nowSecond / 60;
                long in_Second = nowSecond % 60;
                // Uses a pooled StringBuilder and returns it with Recycle once the string is
                // taken.
                StringBuilder strBuilder = MyStrBuilder.Get();
                if (in_Minute < 10)
                {
                    strBuilder.Append("0");
                }
                strBuilder.Append(in_Minute);
                strBuilder.Append(":");
                if (in_Second < 10)
                {
                    strBuilder.Append("0");
                }
                strBuilder.Append(in_Second);
                string strResult = strBuilder.ToString();
                MyStrBuilder.Recycle(strBuilder);

                m_FreeTimeLabel.text = strResult;
            }
            bSetFreeVip = true;
            // Once time runs out the flag clears; the next Update takes the else branch, reapplies
            // SetVipLvl and hides the time panel.
            if (nowSecond < 0)
            {
                bFreeVip = false;
            }
        }
        else
        {
            if (bSetFreeVip)
            {
                SetVipLvl();
            }
            if (m_VipTimeInfo.activeSelf)
            {
                m_VipTimeInfo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Assigned from list index 2 in InitInspector; every combat-power path writes through
    /// GetCombatString into it.
    /// </summary>
    private UILabel m_labelCombatPower = null;


    public override void OnEnable()
    {


        // Initial draw happens only when the player data pool exists; handler registration below
        // happens regardless.
        if (GameManager.gameManager.PlayerDataPool != null)
        {
            UpdateLevelLabel();
            UpdateBoold();
            UpdateCombatPower(GameManager.gameManager.PlayerDataPool.AttrData.CombatValue);
        }
        // Each handler registered here has a matching UnRegisterEvent in OnDisable with the same
        // type arguments, and both sets must be kept in step.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerHp, UpdateBoold);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);

        CEventManager.Instance.RegisterEvent<long, long>(EEventType.Event_CombatPower, SetCombatPower);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVipPanel, SetVipLevel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_VipDayGiftRedPoint, SetVipRedPoint);

        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseTopPKModelBtn, CancelPKModel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTopPKModelBtn, ShowPKModel);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowVipTimeInfo, ShowVipTimeInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerChangeJobName, SetChangJobName);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnPeiShiHeadChange, SetHeadPieShi);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSealEffect, SetSealEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LingGangValueChange, UpdateLingGangProcess);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeExpBar, ChangeExpBar);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePlayerLevel, SetNewVipLevel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_NewVIPRedPointUpdate, SetNewVipLevelRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVipUIPanel, SetSVIP);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainThreeRedPoint, SetZhenChongRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckQQGameRedPoint, SetDaTingRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpDateQQGameUserInfo, UpdateDaWanKaIcon);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerHp, UpdateBoold);
        CEventManager.Instance.UnRegisterEvent<long, long>(EEventType.Event_CombatPower, SetCombatPower);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVipPanel, SetVipLevel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_VipDayGiftRedPoint, SetVipRedPoint);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTopPKModelBtn, ShowPKModel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseTopPKModelBtn, CancelPKModel);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowVipTimeInfo, ShowVipTimeInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerChangeJobName, SetChangJobName);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnPeiShiHeadChange, SetHeadPieShi);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSealEffect, SetSealEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LingGangValueChange, UpdateLingGangProcess);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeExpBar, ChangeExpBar);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePlayerLevel, SetNewVipLevel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewVIPRedPointUpdate, SetNewVipLevelRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVipUIPanel, SetSVIP);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainThreeRedPoint, SetZhenChongRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckQQGameRedPoint, SetDaTingRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpDateQQGameUserInfo, UpdateDaWanKaIcon);
    }

    /// <summary>
    /// Same display rules as UpdateLevelLabel, but without the red-point refresh. A level above 350
    /// is shown minus 350 with sprite DianFengLvl_00, so 412 shows "62" and 350 shows "350". A
    /// positive YuanShen level wins whenever the preference to show it is on.
    /// </summary>
    public void ChangeExpBar()
    {
        int nChangeJobLevel = 350;
        int yuanshenLvl = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;
        if (yuanshenLvl >0 && PlayerPreferenceData.IsShowYuanShenExp)
        {
            m_LevelLabel.text = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel.ToString();
            m_DianFengLvl.spriteName = "DianFengLvl_03";
        }
        else if (GameManager.gameManager.PlayerDataPool.AttrData.Level > nChangeJobLevel)
        {
            m_LevelLabel.text = (GameManager.gameManager.PlayerDataPool.AttrData.Level - nChangeJobLevel).ToString();
            m_DianFengLvl.spriteName = "DianFengLvl_00";
        }
        else
        {
            m_LevelLabel.text = GameManager.gameManager.PlayerDataPool.AttrData.Level.ToString();
            m_DianFengLvl.spriteName = "DianFengLvl_01";
        }
    }

    /// <summary>
    /// Re-reads the free-VIP mission flag, which Update then uses to show or hide the countdown.
    /// </summary>
    private void ShowVipTimeInfo()
    {
        bFreeVip = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.BOOL_VIP_TIME);
        SetVipRedPoint(false);
    }



    /// <summary>
    /// The incoming argument is overwritten: visibility depends only on whether OtherRedPointList
    /// has any entries.
    /// </summary>
    private void ShowTotalRedPoint(bool isShow)
    {
        isShow = GameManager.gameManager.UpAndRedPointManager.OtherRedPointList.Count > 0;
        if (isShow)
        {
            if (!m_RedPoint.activeSelf)
            {
                m_RedPoint.SetActive(true);
            }
        }
        else
        {
            if (m_RedPoint.activeSelf)
            {
                m_RedPoint.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Picks the VIP label and sign from the current VipLvl table row, and changes nothing when
    /// that row is missing. With VipTime 0 and no free VIP, it shows the row's name and hides the
    /// sign and time panel. With a nonzero VipTime, it shows the fixed label and the sign. The time
    /// panel shows only if a row for VipLvl + 1 exists. Free VIP with VipTime 0 shows the panel and
    /// label but leaves the sign as it was.
    /// </summary>
    private void SetVipLvl()
    {
        ChamberOfCommerceDataTable vipData = Shark.DataInstance<ChamberOfCommerceDataTable>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.VipLvl);
        if (vipData != null)
        {
            if (GameManager.gameManager.PlayerDataPool.VipTime == 0 && !bFreeVip)
            {
                m_VipLabel.text = vipData.VipName;
                m_VipSign.SetActive(false);
                
                m_VipTimeInfo.gameObject.SetActive(false);
            }
            else
            {
                if (GameManager.gameManager.PlayerDataPool.VipTime != 0)
                {
                    m_VipLabel.text = "尊贵VIP";
                    m_VipSign.SetActive(true);
                    ChamberOfCommerceDataTable vipNewData = Shark.DataInstance<ChamberOfCommerceDataTable>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.VipLvl + 1);
                    if (vipNewData == null)
                    {
                        return;
                    }
                    m_VipTimeInfo.gameObject.SetActive(true);
                }
                else
                {
                    m_VipTimeInfo.gameObject.SetActive(true);
                    m_VipLabel.text = "尊贵VIP";
                }
            }

        }

    }

    /// <summary>
    /// SetVipLvl runs before bFreeVip is re-read, so it uses the previous flag value; Update
    /// corrects the display on a later frame.
    /// </summary>
    private void SetVipLevel()
    {
        SetVipLvl();
        bFreeVip = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.BOOL_VIP_TIME);

        PlayerData pd = GameManager.gameManager.PlayerDataPool;
        // Matches a player whose VIP level is 0 while VipTime and OldVipLvl are nonzero.
        if (pd.VipLvl == 0 && pd.VipTime != 0 && pd.OldVipLvl != 0)
        {
            //当payVIP过期的时候提示
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.VipExpireTipTimes))
            {
                Action showRecommend = ()=> { UIManager.ShowUI(UIInfo.EquipRecommendPanel); };
                // Queues the equip-recommend panel through AutoEquip under a fixed id, then clears
                // the mission flag so this happens once until the flag is set again.
                GameManager.gameManager.PlayerDataPool.AutoEquip.AddSpecialId(103100102, showRecommend);
                GameManager.gameManager.MissionManager.Missions.SetMissionFlagById(EMissionFlagId.VipExpireTipTimes, false);
            }
        }
    }
    /// <summary>
    /// 设置svip按钮的图片显示
    /// </summary>
    private void SetSVIP()
    {
        SetNewVIPSpr();
        // The level number on the button is written only after a card purchase; without one,
        // SetNewVipLevel writes a table ID there instead.
        if (GameManager.gameManager.UpAndRedPointManager.HasBuyVipCard())
        {
            UILabel m_Label = m_NewVipObj.transform.Find("Sprite/Label").GetComponent<UILabel>();
            m_Label.text = GameManager.gameManager.PlayerDataPool.VipLvl.ToString();
        }
    }

    private void SetZhenChongRedPoint()
    {
        // Mirrors the login voucher red-point flag from the player data pool.
        m_RealPayVoucherRedPoint.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.LogInZhenChongQuanRedPoint);
    }

    /// <summary>
    /// 充值有礼   设置红点状态
    /// </summary>
    private void SetNewVipLevelRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)ETB_FunctionOpen.RechargeDiamondBox))
        {
            return;
        }
        // The mission value packs a day in its hundreds and above, so 1903 decodes to day 19 and
        // remainder 3. It is compared with the current refresh day.
        int nCurrDay = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.NewDay);
        int nLastMissionDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.VipPanelDay);

        int day = nLastMissionDay / 100;
        int diamond = nLastMissionDay % 100;
        //是否为每日状态
        bool IsRedPoint = day < nCurrDay && GameManager.gameManager.UpAndRedPointManager.HasBuyVipCard();
        m_NewVipRedPoint.gameObject.SetActive(GameManager.gameManager.UpAndRedPointManager.CanGetDaily() || IsRedPoint);
    }

    /// <summary>
    /// Same day decoding as SetNewVipLevelRedPoint but from VipCardRecharge data, returning true
    /// when the stored day is before the current day.
    /// </summary>
    private bool NewVIPRedPoint()
    {
        int nCurrDay = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.NewDay);
        int nLastMissionDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.VipCardRecharge);
        int day = nLastMissionDay / 100;
        int diamond = nLastMissionDay % 100;
        bool IsRedPoint = day < nCurrDay;
        return IsRedPoint;
    }

    /// <summary>
    /// 点击充值有礼
    /// </summary>
    private void NewVipBtnOnClick()
    {
        DotUtil.Inst.Dot(10505);
        if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)ETB_FunctionOpen.RechargeDiamondBox))
        {
            return;
        }
        // When a daily reward is claimable, a first ShowUI asks for tab 0; the branch below then
        // issues another ShowUI for tab 1 with a bought card, or tab 0 without one.
        if (GameManager.gameManager.UpAndRedPointManager.CanGetDaily())
        {
            UIManager.ShowUI(UIInfo.VipExtraGiftTip, (bSucc, param) => CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 0));
        }
        if (GameManager.gameManager.UpAndRedPointManager.HasBuyVipCard())
        {
            UIManager.ShowUI(UIInfo.VipExtraGiftTip, (bSucc, param) => CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 1));
        }
        else
        {
            UIManager.ShowUI(UIInfo.VipExtraGiftTip, (bSucc, param) => CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 0));
        }
    }

    /// <summary>
    /// Chooses the button sprite by card purchase; only the bought sprite is resized to its native
    /// pixel size.
    /// </summary>
    private void SetNewVIPSpr()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)ETB_FunctionOpen.RechargeDiamondBox))
        {
            return;
        }
        UISprite NewVipSpr = m_NewVipObj.transform.Find("Sprite").GetComponent<UISprite>();
        if (GameManager.gameManager.UpAndRedPointManager.HasBuyVipCard())
        {
            NewVipSpr.spriteName = "hud_vip_1";
            NewVipSpr.MakePixelPerfect();
        }
        else
        {
            NewVipSpr.spriteName = "VIPBg1";
        }

    }

    /// <summary>
    /// 充值有礼
    /// </summary>
    /// <param name="roleLevel"></param>
    private void SetNewVipLevel(int roleLevel)
    {
        // Hides the button and stops when the RechargeDiamondBox function is not open.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)ETB_FunctionOpen.RechargeDiamondBox))
        {
            m_NewVipObj.gameObject.SetActive(false);
            return;
        }
        m_NewVipObj.gameObject.SetActive(true);
        Tab_VIPLevelPower _VipLevelPower = null;
        List<Tab_VIPLevelPower> VipLevelPowerList = Shark.DataInstance<Tab_VIPLevelPower>.Instance.ListData;
        // Scans the table from the end and keeps the first row whose Exp is at or below roleLevel.
        // With Exp values 1, 100 and 200 and role level 150, it picks the row with Exp 100.
        for (int i = VipLevelPowerList.Count - 1; i >= 0; i--)
        {
            if (VipLevelPowerList[i].Exp <= roleLevel)
            {
                _VipLevelPower = VipLevelPowerList[i];
                break;
            }
        }
        // Only without a bought card is the label set to the found row's ID, which needs at least
        // one row to have matched.
        if (!GameManager.gameManager.UpAndRedPointManager.HasBuyVipCard())
        {
            SetNewVipLevelRedPoint();
            UILabel m_Label = m_NewVipObj.transform.Find("Sprite/Label").GetComponent<UILabel>();
            m_Label.text = _VipLevelPower.ID.ToString();
        }
    }

    /// <summary>
    /// Hides the VIP red point whatever the argument.
    /// </summary>
    private void SetVipRedPoint(bool forceChange)
    {
        m_VipRedPoint.SetActive(false);
    }

    /// <summary>
    /// 总战力文本
    /// </summary>
    /// <param name="nOld"></param>
    /// <param name="nAdd"></param>
    private void SetCombatPower(long nOld, long nAdd)
    {
        if (nAdd == 0)
        {
            m_labelCombatPower.text = GetCombatString(nOld);
        }
        else
        {
            m_TweenText.ResetToBeginning();
            m_TweenText.from = 0;
            m_TweenText.to = nOld + nAdd;
            m_TweenText.delay = GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime + 0.6f;
            m_TweenText.PlayForward();

            m_labelCombatPower.text = GetCombatString(nOld);
        }
    }
    public void OnTweenEnd()
    {
        m_labelCombatPower.text = GetCombatString(GameManager.gameManager.PlayerDataPool.AttrData.CombatValue);
    }

    /// <summary>
    /// 设置战斗力
    /// </summary>
    private void UpdateCombatPower(long nCombat)
    {
        m_labelCombatPower.text = GetCombatString(nCombat) ?? "";
    }

    /// <summary>
    /// 将战斗力数据换为文本
    /// </summary>
    /// <param name="combatNum"></param>
    /// <returns></returns>
    public string GetCombatString(long combatNum)
    {
        string str = null;
        if (combatNum >= 100000000)
        {
            str = string.Format("{0:N3}亿", (combatNum / 100000) / 1000.0f);
        }
        else if (combatNum >= 100000)
        {
            str = string.Format("{0:N2}万", ((int)(combatNum / 100)) / 100.0f);
        }
        else
        {
            str = string.Format("{0}", combatNum);
        }
        return str;
    }
    /// <summary>
    /// 更新血量
    /// </summary>
    private void UpdateBoold()
    {
        long Boold = GameManager.gameManager.PlayerDataPool.AttrData.CurHp;
        long MaxHp = GameManager.gameManager.PlayerDataPool.AttrData.MaxHP;
        // Text shows current over max HP, each formatted by Utils.GetHpString.
        m_HPPercent.text = Utils.GetHpString(Boold, true) + "/" + Utils.GetHpString(MaxHp, true);

        // With MaxHp 0 the fill bar keeps its previous value.
        if (MaxHp != 0)
        {
            float per = (float)Boold / MaxHp;
            // A tiny positive ratio is raised to 0.01 so a live player keeps a visible sliver: 5
            // of 1000 HP gives 0.005, drawn as 0.01.
            if (per > 0 && per < 0.01)
            {
                per = 0.01f;
            }
            if (per > 0)
            {
                m_HpIcon.fillAmount = per;
            }
            else
            {
                m_HpIcon.fillAmount = 0;
            }
        }
    }
    public void OnClick()
    {
        // Scene classes 600 and 1350, and ShenYu scenes, show a tip instead of opening the
        // attribute panel.
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 600 || GameManager.gameManager.PlayerDataPool.CurSceneClassId == 1350)
        {
            MessageTipManager.ShowTips(99115);
            return;
        }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }

        // Caches the panel with parameter 0 before showing it, then sends the click dot.
        UIManager.AddCacheUIInfoToUI(UIInfo.UDPAttributePanel, 0);
        UIManager.ShowUI(UIInfo.UDPAttributePanel);
        DotUtil.Inst.Dot(10530);
    }



    /// <summary>
    /// 更新玩家等级
    /// </summary>
    private void UpdateLevelLabel()
    {
        // Same level rules as ChangeExpBar, followed by a QQ hall red-point refresh, since this
        // also runs on level-change events.
        int yuanshenLvl = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;
        if (yuanshenLvl > 0 && PlayerPreferenceData.IsShowYuanShenExp)
        {
            m_LevelLabel.text = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel.ToString();
            m_DianFengLvl.spriteName = "DianFengLvl_03";
        }
        else if (GameManager.gameManager.PlayerDataPool.AttrData.Level > 350)
        {
            m_LevelLabel.text = (GameManager.gameManager.PlayerDataPool.AttrData.Level - 350).ToString();
            m_DianFengLvl.spriteName = "DianFengLvl_00";
        }
        else
        {
            m_LevelLabel.text = GameManager.gameManager.PlayerDataPool.AttrData.Level.ToString();
            m_DianFengLvl.spriteName = "DianFengLvl_01";
        }
        SetDaTingRedPoint();
    }

    /// <summary>
    /// 设置主角头像
    /// </summary>
    private void SetHeadIcon()
    {
        Tab_OccupationBase menpaiData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(Singleton<ObjManager>.Instance.MainPlayer.MenPai);
        if (menpaiData != null)
        {
            if (menpaiData.RoleBaseId != -1)
            {
                Tab_CharModel tableData;
                // Sex value 2 selects the female model and any other value the default model; the
                // head sprite comes from that model row.
                int nID = Singleton<ObjManager>.Instance.MainPlayer.Sex == 2 ? menpaiData.FemaleModel : menpaiData.DefaultModel;
                tableData = DataInstance<Tab_CharModel>.Instance.GetDataById(nID);
                m_HeadIcon.spriteName = tableData.HeadPic;

            }
        }
    }
    /// <summary>
    /// 设置转职名字
    /// </summary>
    private void SetChangJobName()
    {
        Games.LogicObj.Obj_MainPlayer target = Singleton<ObjManager>.Instance.MainPlayer;
        if (target != null)
        {
            // The change-job table key is the sum of ChangeJobLevel and MenPai.
            int id = target.BaseAttr.ChangeJobLevel + target.MenPai;
            Tab_ChangeJobBase changeData = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(id);
            if (changeData != null)
            {
                if (jobLabel != null)
                {
                    // Sex 1 uses HeadPic and 2 uses HeadPicFemale; any other value leaves the
                    // sprite unchanged but still resizes it.
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                    {
                        UIManager.SetSprite(jobLabel, changeData.HeadPic);
                    }
                    else if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 2)
                    {
                        UIManager.SetSprite(jobLabel, changeData.HeadPicFemale);
                    }
                    jobLabel.MakePixelPerfect();
                }
            }
        }
    }

    /// <summary>
    /// The activeSelf checks skip SetActive when the PVP button is already in the requested state.
    /// </summary>
    private void CancelPKModel()
    {
        if (m_PvpBtn.activeSelf)
            m_PvpBtn.SetActive(false);
    }
    private void ShowPKModel()
    {
        if (!m_PvpBtn.activeSelf)
            m_PvpBtn.SetActive(true);
    }

    public void CombatPowetBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        GameManager.gameManager.UpAndRedPointManager.SelectType = UpAndRedPointManager.ESelectType.RedPoint;
        List<int> lstRedPoint = GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList;
        // An empty list, or one holding only HeGui, opens the dedicate panel. Its callback caches
        // the main panel state and fires a panel switch.
        if (lstRedPoint.Count == 0 || (lstRedPoint.Count == 1 && lstRedPoint[0] == (int)ERedPointType.HeGui))
        {
            UIManager.ShowUI(UIInfo.MainDedicatePanel, (b, o) =>
                {
                    UIManager.AddCacheUIInfo(EPanelState.mainpanel);
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
        }
        else
        {
            // The list is the manager's own instance, so this edit changes it for all users. At
            // level 50 or above, HeGui is moved to the end, or appended if absent: [HeGui, 5]
            // becomes [5, HeGui].
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 50)
            {
                if (lstRedPoint.Contains((int)ERedPointType.HeGui))
                {
                    lstRedPoint.Remove((int)ERedPointType.HeGui);
                }
                if (!lstRedPoint.Contains((int)ERedPointType.HeGui))
                {
                    lstRedPoint.Add((int)ERedPointType.HeGui);
                }
            }
            UIManager.ShowUI(UIInfo.ActiveDegreePanel);
        }
    }


    /// <summary>
    /// Both effect roots stay active while the copy-scene UI flag is set, even when bIsShow is
    /// false.
    /// </summary>
    private void ControlEffect(bool bIsShow)
    {
        m_CombatEffectRoot.SetActive(bIsShow || GameManager.gameManager.PlayerDataPool.IsCopySceneUI);
        m_VipEffectRoot.SetActive(bIsShow || GameManager.gameManager.PlayerDataPool.IsCopySceneUI);
    }

    public void VipBtnOnClick()
    {
        DotUtil.Inst.Dot(10504);
        // Unlike OnClick, only scene class 600 shows tip 99115; scene 1350 is checked against
        // RunningScene below and returns without a tip.
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 600)
        {
            MessageTipManager.ShowTips(99115);
            return;
        }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }

        if (Utils.IsInOtherWorld() || GameManager.gameManager.RunningScene == 1350)
        {
            return;
        }
        // Opens the store panel, then selects diamond tab 2 in its show callback.
        UIManager.ShowUI(UIInfo.StoreHouseThreePanel, (bSync, vParam) => CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 2));
        GameManager.gameManager.SoundManager.PlaySoundEffect(22017);
    }

    private void SetAnalyzeBtnState(bool bSet)
    {
    }

    public void OnLevelSealBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(UIInfo.RankUpPanel);
    }

    public void OnRealPayVoucherBtnClick()
    {
        DotUtil.Inst.Dot(11024);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(UIInfo.ZhenChongQuanPanel);
    }

    public void SetHeadPieShi()
    {
        if (m_HeadPeiShi != null)
        {
            // Applies the current head accessory ID to the accessory sprite, when that sprite was
            // bound.
            PeiShiDatacs.SetPeiShi_Head(m_HeadPeiShi, GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID);
        }
    }

    /// <summary>
    /// Shows the seal effect exactly while the player data's Seal flag is true.
    /// </summary>
    public void SetSealEffect()
    {
        m_SealEffect.SetActive(GameManager.gameManager.PlayerDataPool.Seal);
    }

    /// <summary>
    /// Shortcut to the pool's attribute data, read fresh on each access.
    /// </summary>
    private RoleAttrData AttrData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.AttrData;
        }
    }

    private void UpdateLingGangProcess()
    {
        // The LingGang bar and the default bar are always shown opposite each other, keyed on a
        // positive maximum.
        m_LingGangProcess.gameObject.SetActive(AttrData.MaxLingGangValue > 0);
        m_DefaultProcess.SetActive(!m_LingGangProcess.gameObject.activeSelf);
        if (AttrData.MaxLingGangValue > 0)
        {
            // The fill is the current over the maximum value, for example 30 of 120 gives 0.25.
            float per = (float)GameManager.gameManager.PlayerDataPool.LingGangData.LingGangValue / (float)AttrData.MaxLingGangValue;
            m_LingGangProcess.fillAmount = per;
            // Uses the first sprite while the main player is in LingGang cooldown or the value is
            // empty, otherwise the second.
            bool isCd = Singleton<ObjManager>.Instance.MainPlayer.IsLingGangValueCD || per <= 0 ? true : false;
            m_LingGangProcess.spriteName = isCd ? "2_hud1_headPic15" : "2_hud1_headPic16";
        }
    }

    void OnOpenDaWanKaClick()
    {
        UIManager.ShowUI(UIInfo.DaWanKaPanel);
    }

    void OnOpenQQDaTingClick()
    {
        UIManager.ShowUI(UIInfo.QQDaTingPanel);
    }

    private void SetDaTingRedPoint()
    {
        m_QQDaTingRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.QQGameData.CheckQQDaTingAllRedPoint());
        m_DaWanKaRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.QQGameData.CheckDaWanKaAllRedPoint());
    }

    void UpdateDaWanKaIcon()
    {
        // Updates this board's icon and then the main player's head info, when both the player and
        // the head info exist.
        GameManager.gameManager.PlayerDataPool.QQGameData.SetDaWanKaIcon(m_DaWanKaIcon);
        Games.LogicObj.Obj_MainPlayer target = Singleton<ObjManager>.Instance.MainPlayer;
        {
            if (target != null)
            {
                if (target.m_playerHeadInfo != null)
                {
                    target.m_playerHeadInfo.UpdataDaWanKaIcon(target.QQData);
                }
            }
        }
    }
    
    /// <summary>
    /// Hovering over the QQ hall button shows its tip, and leaving it hides the tip again.
    /// </summary>
    void OnHoverOver()
    {
        m_DaTingTip.SetActive(true);
    }

    void OnHoverOut()
    {
        m_DaTingTip.SetActive(false);
    }
}
