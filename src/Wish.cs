/*
 * Drives a two-sided wishing panel: one side spends currency for experience, the other for gold,
 * with a free-use counter that gains one use each time its timer runs out and then restarts the
 * timer at eight hours. Awake binds widgets from the attribute list by index, caches bonus
 * parameters from Tab_WishBase rows 1 and 2, registers UpdateWish for Event_UpdateWishInfo and
 * sends CG_Wish_Ask with RetType 0. UpdateWish rebuilds both sides from VIP limits, daily counters
 * packed into mission data and cost tables, while Update calls WishCountDown to tick the free-use
 * timer. The click handlers recheck the same counters and send CG_Wish_Ask with RetType 1 for
 * experience or 2 for gold.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using System.Text;

public class Wish : ComponentBase
{
	public override void Awake()
	{
		m_Wan = StrDictionary.GetClientDictionaryString(1663033);
        InitInspector();
        // Row 1 feeds the experience bonus fields and row 2 the gold ones; a missing row makes the
        // following property reads throw.
        Shark.Tab_WishBase Expdata = Shark.DataInstance<Shark.Tab_WishBase>.Instance.GetDataById(1);
        Shark.Tab_WishBase Golddata = Shark.DataInstance<Shark.Tab_WishBase>.Instance.GetDataById(2);
        m_ExpAddMaxCount = Expdata.AdditionCount;
        m_ExpAddition = Expdata.Addition;
        m_GoldAddMaxCount = Golddata.AdditionCount;
        m_GoldFreeMaxCount = Golddata.GratisCount;
        m_GoldAddition = Golddata.Addition;
        // OnEnable is called directly here, so the event registration and the initial request with
        // RetType 0 both happen during Awake.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
	}
    public override void OnEnable()
    {
        // The int payload selects which wish effect UpdateWish plays before it redraws the panel.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateWishInfo, UpdateWish);
        Shark.CG_Wish_Ask msg = new Shark.CG_Wish_Ask();
        msg.RetType = 0;
        Shark.NetworkSystem.Instance.SendMessage(msg);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateWishInfo, UpdateWish);

        // Removes every effect created under this group name, which includes the free-use hint and
        // both wish effects started through PlayEffect.
        EffectManager.Instance.RemoveByGroupName("BG_UI_qifu");

    }

    private void InitInspector()
    {
        // Each index below must match the slot order of the GameObject, label and button lists on
        // the attribute component; moving an entry there rebinds the wrong widget here.
        AttributeList list = GetAttrList();
        List<GameObject> lstGos = list.m_lstGameObj;
        m_LeftCostPanel = lstGos[0];
        m_GoldRemainCountGo = lstGos[1];
        m_ExpNoBtn = lstGos[2];
        m_MoneyNoBtn = lstGos[3];
        m_ExpRemainCountGo = lstGos[4];
        m_MoneyCostPanel = lstGos[5];
        m_RightEffect = lstGos[6];
        m_LeftEffect = lstGos[7];
        m_FreeEff = lstGos[8];
        m_ExpHaveBtn = lstGos[9];
        m_MoneyHaveBtn = lstGos[10];
        m_ExpFreeTips = lstGos[11];
        m_ExpMoneyObj = lstGos[12];

        List<UILabel> lstLabels = list.m_lstLabel;
        m_WishMoneyLabel = lstLabels[0];
        m_WishExpLabel = lstLabels[1];
        m_ExpWishCostLabel = lstLabels[2];
        m_MoneyWishCostLabel = lstLabels[3];
        m_ExpWishCountLabel = lstLabels[4];
        m_MoneyWishCountLabel = lstLabels[5];
        m_MoneyWishFreeLabel = lstLabels[6];
        m_NextVipTipsExp = lstLabels[7];
        m_NextVipTipsMoney = lstLabels[8];
        m_WishLabel = lstLabels[9];
        m_FreeCountLabel = lstLabels[10];
        m_RealGoldNumLabel = lstLabels[11];
        m_RealExpNumLabel = lstLabels[12];
        m_GoldIncomeLab = lstLabels[13];
        m_ExpIncomeLab = lstLabels[14];
        m_ExpFreeLab = lstLabels[15];

        List<UISprite> lstSprites = list.m_lstSprite;
        List<UIButton> lstButtons = list.m_lstUIButton;
        lstButtons[0].onClick.Add(new EventDelegate(OnClickCloseBtn));
        lstButtons[1].onClick.Add(new EventDelegate(OnClickWishExp));
        lstButtons[2].onClick.Add(new EventDelegate(OnClickWishMoney));
    }
    public override void Update()
    {
        WishCountDown();
    }
    /// <summary>
    /// 免费次数倒计时显示
    /// </summary>
    public void WishCountDown()
    {
        // Runs on every Update and is also reached through IshasFreeTime, so it may already have
        // added a free use and restarted the timer before anything else reads the count.
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        int nCount = playerData.WishGoldFreeCount;
        long nTicks = playerData.NextFreeWishTick;
        // NextFreeWishTick holds raw DateTime ticks, so the target time is rebuilt directly from
        // it and compared with the server clock.
        DateTime time = new DateTime(nTicks);
        DateTime nextRefreshTime = ServerTimeHelper.GetCurDateTime();

        // The free hint is hidden at the start of each call and only shown again by the branches
        // below once the timer has expired.
        UIChecker.SetActive(m_FreeEff, false);

        if (nCount > 0)
        {
            //显示免费次数
            if (nFreeCount != nCount)
            {
                if (!m_FreeCountLabel.gameObject.activeSelf)
                {
                    m_FreeCountLabel.gameObject.SetActive(true);
                }
                nFreeCount = nCount;
                m_FreeCountLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(93117, nCount);
                m_WishLabel.text = StrDictionary.GetClientDictionaryString(93126, nCount);
            }
            // NoFree turns true after the first hint effect is created, which stops a new effect
            // from being spawned on every later call.
            if (!NoFree)
            {
                NoFree = true;
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_big", m_FreeEff, 0, "BG_UI_qifu");
            }

            //显示8小时倒计时
            if (nCount < 3)
            {
                // The timer only runs while the count is below 3; at 3 or more the countdown label
                // is hidden and no further uses are added.
                if (nextRefreshTime < time)
                {
                    TimeSpan lastTime = time - nextRefreshTime;
                    // The remaining span is positive here, so this holds only when under one
                    // second is left; the Days component is not checked.
                    if (lastTime.Hours <= 0 && lastTime.Minutes <= 0 && lastTime.Seconds <= 0)
                    {
                        m_FreeEff.SetActive(true);
                        playerData.WishGoldFreeCount += 1;
                        // 8 * 3600 = 28800 seconds; multiplying by the long TicksPerSecond
                        // promotes the product to long, giving 288,000,000,000 ticks with no int
                        // overflow.
                        int interval = 8 * 3600;
                        long tick = interval * TimeSpan.TicksPerSecond;
                        TimeSpan refreshTimeSpan = new TimeSpan(tick);
                        System.DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
                        playerData.NextFreeWishTick = (curDateTime + refreshTimeSpan).Ticks;
                        // UpdateWish reaches WishCountDown again through IshasFreeTime, but the
                        // tick has just moved eight hours ahead, so the nested call takes the
                        // countdown branch and does not add another use.
                        UpdateWish();
                    }
                    else
                    {
                        // nTime1 holds the last seconds value shown, so the countdown text is
                        // rebuilt at most once per changed second.
                        if (nTime1 != lastTime.Seconds)
                        {
                            nTime1 = lastTime.Seconds;
                            if (!m_MoneyWishFreeLabel.gameObject.activeSelf)
                            {
                                m_MoneyWishFreeLabel.gameObject.SetActive(true);
                            }
                            m_MoneyWishFreeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(93116, lastTime.Hours, lastTime.Minutes, lastTime.Seconds);
                        }
                    }
                }
            }
            else
            {
                if (m_MoneyWishFreeLabel.gameObject.activeSelf)
                {
                    m_MoneyWishFreeLabel.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // With no free uses left the countdown always runs, whatever the count cap used in the
            // branch above.
            if (nextRefreshTime < time)
            {
                TimeSpan lastTime = time - nextRefreshTime;
                if (lastTime.Hours <= 0 && lastTime.Minutes <= 0 && lastTime.Seconds <= 0)
                {
                    m_FreeEff.SetActive(true);
                    playerData.WishGoldFreeCount += 1;
                    int interval = 8 * 3600;
                    long tick = interval * TimeSpan.TicksPerSecond;
                    TimeSpan refreshTimeSpan = new TimeSpan(tick);
                    System.DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
                    playerData.NextFreeWishTick = (curDateTime + refreshTimeSpan).Ticks;
                    UpdateWish();
                }
                else
                {
                    // nTime2 plays the same role as nTime1 but is kept separately, so moving
                    // between the two branches forces a redraw.
                    if (nTime2 != lastTime.Seconds)
                    {
                        nTime2 = lastTime.Seconds;
                        if (!m_MoneyWishFreeLabel.gameObject.activeSelf )
                        {
                            m_MoneyWishFreeLabel.gameObject.SetActive(true);
                        }

                        if (m_FreeEff.gameObject.activeSelf)
                        {
                            m_FreeEff.SetActive(false);
                        }

                        m_WishLabel.text = StrDictionary.GetClientDictionaryString(2003019);
                        m_MoneyWishFreeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(93116, lastTime.Hours, lastTime.Minutes, lastTime.Seconds);
                    }
                }
            }
            
            if (m_FreeCountLabel.gameObject.activeSelf)
            {
                m_FreeCountLabel.gameObject.SetActive(false);
            }
            // Resetting to -1 makes sure the next positive count is treated as a change and
            // rewrites both labels.
            nFreeCount = -1;
        }
    }
    /// <summary>
    /// 检查是否有免费祈福次数
    /// </summary>
    /// <returns>免费次数大于0返回true，否则返回false</returns>
    public bool IshasFreeTime()
    {
        // WishCountDown runs first so that a timer that has just expired is counted before
        // WishGoldFreeCount is read.
        WishCountDown();
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (playerData.WishGoldFreeCount >  0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 更新祈福界面
    /// </summary>
    /// <param name="wishType">1代表祈福经验，2代表祈福钻石</param>
    public void UpdateWish(int wishType = 0)
    {
        // Case 1 plays the right-hand effect and case 2 the left-hand one; 0, the default, only
        // redraws.
        switch (wishType)
        {
            case 1:
                SetRightEffect();
                break;
            case 2:
                SetLeftEffect();
                break;
        }

         CEventManager.Instance.FireEvent(EEventType.Event_ActivityAllPeopleUpdate);
        int nCurVip = GameManager.gameManager.PlayerDataPool.VipLvl;
        int nCurLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        Tab_ActivityBonus AwardData = DataInstance<Tab_ActivityBonus>.Instance.GetDataById(nCurLevel);
        Shark.Tab_VIPLimit ExpData = Shark.DataInstance<Shark.Tab_VIPLimit>.Instance.GetDataById(3);
        Shark.Tab_VIPLimit MoneyData = Shark.DataInstance<Shark.Tab_VIPLimit>.Instance.GetDataById(4);
        Shark.Tab_WishBase ExpWishData = Shark.DataInstance<Shark.Tab_WishBase>.Instance.GetDataById(1);
        Shark.Tab_WishBase MoneyWishData = Shark.DataInstance<Shark.Tab_WishBase>.Instance.GetDataById(2);
        // If any table row is missing the method returns before touching widgets, though the
        // effect and the fired event above have already happened.
        if (ExpData == null || ExpWishData == null || MoneyWishData == null || MoneyData == null || AwardData == null)
        {
            return;
        }
        // Each mission value packs a day stamp and a use count as stamp * 1000 + count; for
        // example 19500003 splits into stamp 19500 and count 3.
        int nMD1Data = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_WISH_EXP_COUNT);
        int nMD2Data = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_WISH_MONEY_COUNT);
        int nMD1Tick = nMD1Data / 1000;
        int nMD2Tick = nMD2Data / 1000;
        int nGStatusInfo1, nGStatusInfo2;
        int nCurDay1 = TimeCheckHelp.CheckRefreshTime(nMD1Tick, ERefreshType.Day);
        int nCurDay2= TimeCheckHelp.CheckRefreshTime(nMD2Tick, ERefreshType.Day);
        // When CheckRefreshTime gives back the stored stamp unchanged, the stored count is used;
        // any other value makes the used count 0.
        if (nCurDay1 == nMD1Tick)
        {
            nGStatusInfo1 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_WISH_EXP_COUNT) % 1000;
        }
        else
        {
            nGStatusInfo1 = 0;
        }
        if (nCurDay2 == nMD2Tick)
        {
            nGStatusInfo2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_WISH_MONEY_COUNT) % 1000;
        }
        else
        {
            nGStatusInfo2 = 0;
        }

        int nCurVipLvl = nCurVip;
        // VIPList is indexed by the current VIP level, so a level past the end of the list throws
        // here.
        int nMaxExpWish = ExpData.VIPList[nCurVipLvl];
        int nMaxMoneyWish = MoneyData.VIPList[nCurVipLvl];
        // Remaining uses = VIP maximum minus uses spent today; for example maximum 5 and 3 used
        // leaves 2, shown as "2/5".
        int nCurExpWish = nMaxExpWish - nGStatusInfo1;
        int nCurMoneyWish = nMaxMoneyWish - nGStatusInfo2;
        if (nCurExpWish <= 0)
        {
            UpdateNextTips(true);
            m_ExpNoBtn.SetActive(true);
            m_ExpHaveBtn.SetActive(false);
            m_NextVipTipsExp.gameObject.SetActive(true);
            m_ExpRemainCountGo.SetActive(false);
        }
        else
        {
            m_ExpNoBtn.SetActive(false);
            m_ExpHaveBtn.SetActive(true);
            m_NextVipTipsExp.gameObject.SetActive(false);
            m_ExpRemainCountGo.SetActive(true);
        }
        // This sets CanFreeExp, which OnClickWishExp reads later, so the experience button only
        // sees a free use after UpdateWish has run.
        InitRightExpBtn();
        // A free use keeps the gold button active even when the paid daily uses are spent;
        // IshasFreeTime may run up to twice here, each time calling WishCountDown.
        if (nCurMoneyWish <= 0 && !IshasFreeTime())
        {
            UpdateNextTips(false);
            m_MoneyNoBtn.SetActive(true);

			m_MoneyHaveBtn.SetActive(false);
            m_NextVipTipsMoney.gameObject.SetActive(true);           
            m_WishLabel.gameObject.SetActive(true);
            m_MoneyCostPanel.SetActive(false);
            m_GoldRemainCountGo.SetActive(false);
        }
        else
        {
            m_NextVipTipsMoney.gameObject.SetActive(false);
            m_MoneyNoBtn.SetActive(false);
            m_MoneyHaveBtn.SetActive(true);
            if (IshasFreeTime())
            {
                m_WishLabel.gameObject.SetActive(true);
                m_MoneyCostPanel.SetActive(false);
                m_GoldRemainCountGo.SetActive(false);
            }
            else
            {
                m_WishLabel.gameObject.SetActive(false);
                m_MoneyCostPanel.SetActive(true);
                m_GoldRemainCountGo.SetActive(true);
            }

        }

        // Only an exact zero gets the separate colour tag on the number; a negative remainder
        // falls through to the normal tag.
        if (nCurExpWish == 0)
        {
            m_ExpWishCountLabel.text = "[FF5D6BFF]" + nCurExpWish.ToString() + "[5FFFB9FF]/" + nMaxExpWish.ToString();
        }
        else
        {
            m_ExpWishCountLabel.text = "[5FFFB9FF]" + nCurExpWish.ToString() + "/" + nMaxExpWish.ToString();
        }
        if (nCurMoneyWish == 0)
        {
            m_MoneyWishCountLabel.text = "[FF5D6BFF]" + nCurMoneyWish.ToString() + "[5FFFB9FF]/" + nMaxMoneyWish.ToString();
        }
        else
        {
            m_MoneyWishCountLabel.text = "[5FFFB9FF]" + nCurMoneyWish.ToString() + "/" + nMaxMoneyWish.ToString();
        }
        // ConsumMoneyList is indexed by uses already spent, so the cost rises with each use; once
        // the count passes the list end, the last entry is shown.
        if (nGStatusInfo1 < ExpWishData.ConsumMoneyList.Count)
        {
            int nCurMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
            if (nCurMoney < ExpWishData.ConsumMoneyList[nGStatusInfo1])
            {
                m_ExpWishCostLabel.text = "[FF5D6BFF]" + ExpWishData.ConsumMoneyList[nGStatusInfo1].ToString();
            }
            else
            {
                m_ExpWishCostLabel.text = "[D9BB00]" + ExpWishData.ConsumMoneyList[nGStatusInfo1].ToString();
            }
        }
        else
        {
            int nCurMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
            // For example a three-entry list with 5 uses spent reads index 2, the last cost.
            if (nCurMoney < ExpWishData.ConsumMoneyList[ExpWishData.ConsumMoneyList.Count - 1])
            {
                m_ExpWishCostLabel.text = "[FF5D6BFF]" + ExpWishData.ConsumMoneyList[ExpWishData.ConsumMoneyList.Count - 1].ToString();
            }
            else
            {
                m_ExpWishCostLabel.text = "[ecd77bFF]" + ExpWishData.ConsumMoneyList[ExpWishData.ConsumMoneyList.Count - 1].ToString();
            }
        }
        if (nGStatusInfo2 < MoneyWishData.ConsumMoneyList.Count)
        {
            int nCurMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
            if (nCurMoney < MoneyWishData.ConsumMoneyList[nGStatusInfo2])
            {
                m_MoneyWishCostLabel.text = "[FF5D6BFF]" + MoneyWishData.ConsumMoneyList[nGStatusInfo2].ToString();
            }
            else
            {
                m_MoneyWishCostLabel.text = "[ecd77bFF]" + MoneyWishData.ConsumMoneyList[nGStatusInfo2].ToString();
            }
        }
        else
        {
            int nCurMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
            if (nCurMoney < MoneyWishData.ConsumMoneyList[MoneyWishData.ConsumMoneyList.Count - 1])
            {
                m_MoneyWishCostLabel.text = "[FF5D6BFF]" + MoneyWishData.ConsumMoneyList[MoneyWishData.ConsumMoneyList.Count - 1].ToString();
            }
            else
            {
                m_MoneyWishCostLabel.text = "[ecd77bFF]" + MoneyWishData.ConsumMoneyList[MoneyWishData.ConsumMoneyList.Count - 1].ToString();
            }
        }

        PlayerData nPlayerData = GameManager.gameManager.PlayerDataPool;
        int nCount;
        float fInit;
        // The count feeding the bonus is held between 0 and m_GoldAddMaxCount; for example 12 uses
        // with a cap of 10 gives 10.
        if (nPlayerData.WishGoldAllCount < m_GoldAddMaxCount)
        {
            nCount = nPlayerData.WishGoldAllCount;
        }
        else
        {
            nCount = m_GoldAddMaxCount;
        }

        if (nCount < 0)
        {
            nCount = 0;
        }

        // The gold bonus is stored in ten-thousandths; for example addition 500 times count 4
        // gives 2000, displayed as "0.2".
        fInit = m_GoldAddition * nCount;
        m_GoldIncomeLab.text = string.Format(StrDictionary.GetClientDictionaryString(93129), (fInit / 10000.0f).ToString("F1"));
        float fFree = (MoneyWishData.AwardMoney + fInit) / 10000.0f;
        // Shows one decimal only when the tenths digit is non-zero: 52000 gives 5.2 and prints
        // "5.2", while 50000 gives 5.0 and prints "5".
        if ((fFree * 10) % 10 > 0)
        {
            m_RealGoldNumLabel.text = StrDictionary.GetClientDictionaryString(93124, fFree.ToString("F1"));
        }
        else
        {
            m_RealGoldNumLabel.text = StrDictionary.GetClientDictionaryString(93124, fFree.ToString());
        }


        if (nPlayerData.WishExpAllCount < m_ExpAddMaxCount)
        {
            nCount = nPlayerData.WishExpAllCount;
        }
        else
        {
            nCount = m_ExpAddMaxCount;
        }

        if (nCount < 0)
        {
            nCount = 0;
        }
        // Unlike the gold figure, the experience bonus is shown unscaled, formatted to one
        // decimal.
        fInit = m_ExpAddition * nCount;
        m_ExpIncomeLab.text = string.Format(StrDictionary.GetClientDictionaryString(93130), fInit.ToString("F1"));

        // The experience award comes from the Tab_ActivityBonus row for the player's level, taken
        // from ParamList slot 4.
        m_RealExpNumLabel.text = StrDictionary.GetClientDictionaryString(93125, Utils.GetExpString(AwardData.ParamList[4]));
        if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp())
        {
            int soulid = GameManager.gameManager.PlayerDataPool.YuanShenData.GetYuanShenShowExpId();
            Shark.Tab_YuanShenShowExp tabid = Shark.DataInstance<Tab_YuanShenShowExp>.Instance.GetDataById(soulid);
            // A missing Tab_YuanShenShowExp row leaves the base experience text in place and ends
            // the method.
            if (tabid == null)
                return;
            m_RealExpNumLabel.fontSize = 22;
            m_RealExpNumLabel.text += ","+StrDictionary.GetClientDictionaryString(194007, Utils.GetExpString(tabid.ParamList[0]));
        }
    }

    private void InitRightExpBtn()
    {
        int nMData1;
        int nCurVip = GameManager.gameManager.PlayerDataPool.VipLvl;
        // Uses the same stamp * 1000 + count packing as the wish counters, here for free
        // experience wishes.
        int nMD1Data = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_WISH_EXP_FREE);
        int nMD1Tick = nMD1Data / 1000;
        int nCurDay1 = TimeCheckHelp.CheckRefreshTime(nMD1Tick, ERefreshType.Day);
        if (nMD1Tick == nCurDay1)
        {
            nMData1 = nMD1Data % 1000;
        }
        else
        {
            nMData1 = 0;
        }
        // A free experience wish is offered only for VIP levels above 0 when none has been used in
        // the current period; the cost display is swapped for the free-count label.
        if (nCurVip > 0 && nMData1 == 0)
        {
            CanFreeExp = true;
            m_ExpMoneyObj.gameObject.SetActive(false);
            m_ExpFreeLab.gameObject.SetActive(true);
            m_ExpFreeLab.text = StrDictionary.GetClientDictionaryString(93126, GetExpFreeCount());
        }
        else
        {
            CanFreeExp = false;
            m_ExpMoneyObj.gameObject.SetActive(true);
            m_ExpFreeLab.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Reads the free-wish count for the current VIP level from VIP limit row 33, or returns 0 when
    /// that row is missing.
    /// </summary>
    private int GetExpFreeCount()
    {
        int nCurVip = GameManager.gameManager.PlayerDataPool.VipLvl;
        Shark.Tab_VIPLimit TabFreeData = Shark.DataInstance<Shark.Tab_VIPLimit>.Instance.GetDataById(33);
        if (TabFreeData != null)
        {
            return TabFreeData.VIPList[nCurVip];
        }
        return 0;
    }

    /// <summary>
    /// 更新下一vip级别提示文字
    /// </summary>
    /// <param name="IsExp">true代表祈福经验，false代表祈福钻石</param>
    public void UpdateNextTips(bool IsExp)
    {
        if (IsExp)
        {
            Shark.Tab_VIPLimit ExpData = Shark.DataInstance<Shark.Tab_VIPLimit>.Instance.GetDataById(3);
            int nVip = GameManager.gameManager.PlayerDataPool.VipLvl;
            bool IsFind = false;
            // Scans upward from the current level for the first one whose limit is higher; for
            // example VIPList [2,2,3,5] at level 1 stops at level 2 and shows a gain of 1.
            for (int i = nVip; i < ExpData.VIPList.Count; ++i)
            {
                if (ExpData.VIPList[i] > ExpData.VIPList[nVip])
                {
                    m_NextVipTipsExp.text = StrDictionary.GetClientDictionaryString_WithNameSex(93114, i, ExpData.VIPList[i] - ExpData.VIPList[nVip]);
                    IsFind = true;
                    break;
                }
            }
            // When no higher level raises the limit, a different message is shown instead.
            if (!IsFind)
            {
                m_NextVipTipsExp.text = StrDictionary.GetClientDictionaryString_WithNameSex(93115);
            }
        }
        else
        {
            Shark.Tab_VIPLimit MoneyData = Shark.DataInstance<Shark.Tab_VIPLimit>.Instance.GetDataById(4);
            int nVip = GameManager.gameManager.PlayerDataPool.VipLvl;
            bool IsFind = false;
            for (int i = nVip; i < MoneyData.VIPList.Count; ++i)
            {
                if (MoneyData.VIPList[i] > MoneyData.VIPList[nVip])
                {
                    m_NextVipTipsMoney.text = StrDictionary.GetClientDictionaryString_WithNameSex(93114, i, MoneyData.VIPList[i] - MoneyData.VIPList[nVip]);
                    IsFind = true;
                    break;
                }
            }
            if (!IsFind)
            {
                m_NextVipTipsMoney.text = StrDictionary.GetClientDictionaryString_WithNameSex(93115);
            }
        }
    }
    public void OnClickWishMoney()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int nCurVip = GameManager.gameManager.PlayerDataPool.VipLvl;
        Shark.Tab_VIPLimit MoneyData = Shark.DataInstance<Shark.Tab_VIPLimit>.Instance.GetDataById(4);
        Shark.Tab_WishBase MoneyWishData = Shark.DataInstance<Shark.Tab_WishBase>.Instance.GetDataById(2);
        if (MoneyData == null || MoneyWishData == null)
        {
            return;
        }
        int nMD2Data = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_WISH_MONEY_COUNT);
        int nMD2Tick = nMD2Data / 1000;
        int nCurDay2 = TimeCheckHelp.CheckRefreshTime(nMD2Tick, ERefreshType.Day);
        int nGStatusInfo2;
        if (nCurDay2 == nMD2Tick)
        {
            nGStatusInfo2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_WISH_MONEY_COUNT) % 1000;
        }
        else
        {
            nGStatusInfo2 = 0;
        }

        // Mirrors UpdateWish's counter logic so the click gives the same result as the drawn
        // state.
        int nMaxMoneyWish = MoneyData.VIPList[nCurVip];
        int nCurMoneyWish = nMaxMoneyWish - nGStatusInfo2;
        int nCurMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        // The clamp comes after the remaining count is computed, so it only affects which cost
        // entry is checked.
        if (nGStatusInfo2 >= MoneyWishData.ConsumMoneyList.Count)
        {
            nGStatusInfo2 = MoneyWishData.ConsumMoneyList.Count - 1;
        }
        // A free use sends the request whatever the balance or remaining paid uses; IshasFreeTime
        // runs only when the paid check fails.
        if ((nCurMoney >= MoneyWishData.ConsumMoneyList[nGStatusInfo2] && nCurMoneyWish > 0) || IshasFreeTime())
        {
            Shark.CG_Wish_Ask msg = new Shark.CG_Wish_Ask();
            msg.RetType = 2;
            Shark.NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            // The out-of-uses tip takes priority over the not-enough-currency tip when both apply.
            if (nCurMoneyWish <= 0)
            {
                MessageTipManager.ShowTips(90011);
            }
            else if (nCurMoney < MoneyWishData.ConsumMoneyList[nGStatusInfo2])
            {
                MessageTipManager.ShowTips(93118);
            }
        }
    }

    public void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.WishUI);
    }

    public void OnClickWishExp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int nCurVip = GameManager.gameManager.PlayerDataPool.VipLvl;
        Shark.Tab_VIPLimit ExpData = Shark.DataInstance<Shark.Tab_VIPLimit>.Instance.GetDataById(3);
        Shark.Tab_WishBase ExpWishData = Shark.DataInstance<Shark.Tab_WishBase>.Instance.GetDataById(1);
        if (ExpData == null || ExpWishData == null)
        {
            return;
        }
        int nMD1Data = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_WISH_EXP_COUNT);
        int nMD1Tick = nMD1Data / 1000;
        int nCurDay1 = TimeCheckHelp.CheckRefreshTime(nMD1Tick, ERefreshType.Day);
        int nGStatusInfo1;
        if (nCurDay1 == nMD1Tick)
        {
            nGStatusInfo1 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_WISH_EXP_COUNT) % 1000;
        }
        else
        {
            nGStatusInfo1 = 0;
        }

        int nMaxExpWish = ExpData.VIPList[nCurVip];
        int nCurExpWish = nMaxExpWish - nGStatusInfo1;
        int nCurMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        if (nGStatusInfo1 >= ExpWishData.ConsumMoneyList.Count)
        {
            nGStatusInfo1 = ExpWishData.ConsumMoneyList.Count - 1;
        }
        // CanFreeExp is the value left by the most recent InitRightExpBtn call and is not
        // recomputed here.
        if ((nCurMoney >= ExpWishData.ConsumMoneyList[nGStatusInfo1] && nCurExpWish > 0) || CanFreeExp)
        {
            Shark.CG_Wish_Ask msg = new Shark.CG_Wish_Ask();
            msg.RetType = 1;
            Shark.NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            if (nCurExpWish <= 0)
            {
                MessageTipManager.ShowTips(90011);
            }
            else if (nCurMoney < ExpWishData.ConsumMoneyList[nGStatusInfo1] && !CanFreeExp)
            {
                MessageTipManager.ShowTips(93118); 
            }
        }
    }
    public void SetLeftEffect()
    {
        PlayEffect("WS_UI_qifu_01", m_LeftEffect, 2000, "BG_UI_qifu");
        GameManager.gameManager.SoundManager.PlaySoundEffect(22031);
    }

    public void SetRightEffect()
    {
        PlayEffect("WS_UI_qifu_02", m_RightEffect, 2000, "BG_UI_qifu");
        GameManager.gameManager.SoundManager.PlaySoundEffect(23003);
    }

    /// <summary>
    /// Effect names are prefixed with the WSUIeffect folder; nDeleteTime is passed through for the
    /// effect's removal, 2000 for both wish effects.
    /// </summary>
    private void PlayEffect(string effname, GameObject parent, int nDeleteTime, string strGroupName, int nDelayTime = 0)
    {
        StringBuilder strBuilder = new StringBuilder();
        strBuilder.Remove(0, strBuilder.Length);
        strBuilder.Append("WSUIeffect/").Append(effname);
        EffectManager.Instance.CreateEffect(strBuilder.ToString(), parent, nDelayTime, strGroupName, nDeleteTime);
    }

    void OnClickHelpBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        // Help title and text come from the first entries of the WishUI row in Tab_UIInfo; literal
        // "\n" sequences in the text become real line breaks.
        Shark.Tab_UIInfo tabInfo = Shark.DataInstance<Shark.Tab_UIInfo>.Instance.GetDataById((int)UIInfo.WishUI);
        string sTitle = StrDictionary.GetClientDictionaryString(tabInfo.MoreInfoTitleIdList[0]);
        string sConetnt = StrDictionary.GetClientDictionaryString(tabInfo.MoreInfoContentIdList[0]).Replace("\\n", "\n");
        HelpTipsUI.OpenWaitBox(sConetnt, sTitle, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Set once the free-use hint effect exists; nothing in this class clears it again.
    /// </summary>
    private bool NoFree = false;
    /// <summary>
    /// Last free count written to the labels; -1 means nothing is shown and forces a redraw.
    /// </summary>
    private int nFreeCount = -1;
    /// <summary>
    /// Last countdown second shown while free uses remain; -1 forces the first redraw.
    /// </summary>
    private int nTime1 = -1;
    /// <summary>
    /// Last countdown second shown when no free uses remain, tracked apart from nTime1.
    /// </summary>
    private int nTime2 = -1;
    /// <summary>
    /// Set by InitRightExpBtn and read by OnClickWishExp to allow a free experience wish.
    /// </summary>
    private bool CanFreeExp = false;

    private UILabel m_WishMoneyLabel;
    private UILabel m_WishExpLabel;
    private UILabel m_ExpWishCostLabel;
    private UILabel m_MoneyWishCostLabel;
    private UILabel m_ExpWishCountLabel;
    private UILabel m_MoneyWishCountLabel;
    private UILabel m_MoneyWishFreeLabel;
    private UILabel m_NextVipTipsExp;
    private UILabel m_NextVipTipsMoney;
    private UILabel m_WishLabel;
    private UILabel m_FreeCountLabel;
    private UILabel m_RealGoldNumLabel;
    private UILabel m_RealExpNumLabel;
    private UILabel m_GoldIncomeLab;
    private UILabel m_ExpIncomeLab;
    private UILabel m_ExpFreeLab;
    private GameObject m_LeftCostPanel;
    private GameObject m_ExpNoBtn;
    private GameObject m_ExpHaveBtn;
    private GameObject m_MoneyNoBtn;
    private GameObject m_MoneyHaveBtn;
    private GameObject m_MoneyCostPanel;
    private GameObject m_RightEffect;
    private GameObject m_LeftEffect;
    private GameObject m_FreeEff;
    private GameObject m_GoldRemainCountGo;
    private GameObject m_ExpRemainCountGo;
    private GameObject m_ExpFreeTips;
    private GameObject m_ExpMoneyObj;

    /// <summary>
    /// Cap on how many wishes count toward the gold bonus, from Tab_WishBase row 2.
    /// </summary>
    private int m_GoldAddMaxCount;
    private int m_ExpAddMaxCount;
    private int m_GoldFreeMaxCount;
    /// <summary>
    /// Gold bonus per counted wish, in ten-thousandths as scaled in UpdateWish.
    /// </summary>
    private float m_GoldAddition;
    /// <summary>
    /// Experience bonus per counted wish, shown unscaled.
    /// </summary>
    private float m_ExpAddition;
    private string m_Wan;
}
