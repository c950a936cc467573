/*
 * Runs a treasure-wheel draw screen. On enable it registers three server events and sends an
 * Action 0 ask. Each reply is kept in m_Ret and fills the cost, progress, pay-hint and eight
 * multiplier labels from the group's Tab_JuBaoPenTreasure rows. A draw click checks the end time,
 * the draws left and the gold held, then sends an Action 1 ask. The draw-result event resyncs the
 * labels and spins the wheel to the slot holding the won multiplier, and isMoving blocks clicks
 * until the tween ends. Unlocked draws are the number of the group's six Recharge thresholds that
 * the player's recharge total reaches.
 */
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class JuBaoPenUILogic : ComponentBase
{
    TweenRotation m_TurnTableTR = null;
    GameObject m_CanDrawEffect = null;
    GameObject m_DrawingEffect = null;
    GameObject m_RecordItem = null;
    GameObject m_NoRecord = null;
    UIScrollView m_RecordScrollView = null;
    UITable m_RecordGrid = null;
    GameObject m_PersonalRecordPanel = null;
    GameObject m_PersonalRecordItem = null;
    UIScrollView m_PersonalRecordScrollView = null;
    UIGrid m_PersonalRecordGrid = null;
    GameObject m_StopBtn = null;
    /// <summary>
    /// Set when the personal record panel opens and cleared as its close animation starts, so
    /// repeated record clicks don't re-run the pop animation.
    /// </summary>
    bool m_isShowingRecordPanel = false;
    /// <summary>
    /// Wheel slot chosen by the last draw, from 0 to 7.
    /// </summary>
    int m_CurTableIndex = 0;
    /// <summary>
    /// True from the start of a spin until the tween's finish callback runs EndRotateTable;
    /// OnClickDraw returns early while it is set.
    /// </summary>
    bool isMoving = false;
    UILabel m_BindYuanBaoValue;
    UILabel m_YuanBaoValue;
    UILabel m_MoneyNum;
    UILabel m_CountNum;
    UILabel m_Cost;
    UILabel m_Times1;
    UILabel m_Times2;
    UILabel m_Times3;
    UILabel m_Times4;
    UILabel m_Times5;
    UILabel m_Times6;
    UILabel m_Times7;
    UILabel m_Times8;
    UILabel m_PayDesc;
	UILabel m_NowCount;
    UISprite m_RewardIcon1;
    UISprite m_RewardIcon2;
    UISprite m_RewardIcon3;
    UISprite m_RewardIcon4;
    UISprite m_RewardIcon5;
    UISprite m_RewardIcon6;
    UISprite m_RewardIcon7;
    UISprite m_RewardIcon8;
    UIButton m_Recharge;
    GameObject itemRoot01, itemRoot02;
    /// <summary>
    /// Latest sync or draw reply; the draw check, the personal records and BeginRotateTable all
    /// read it, so they need a reply to have arrived first.
    /// </summary>
    GC_JuBaoPen_Ret m_Ret;
    /// <summary>
    /// Maps wheel slot k to an index in a row's TimesList: label m_Times(k+1) shows
    /// TimesList[TimesListIndex[k]], e.g. slot 0 shows entry 7 and slot 1 entry 0, and
    /// BeginRotateTable inverts this mapping to find where to stop.
    /// </summary>
    int[] TimesListIndex = new int[] { 7, 0, 4, 1, 5, 2, 6, 3 };
    /// <summary>
    /// Table ids are built as (m_Group + 1) * 100 + n for draw or tier n from 1 to 6, e.g. group 2
    /// and tier 3 give 303.
    /// </summary>
    int m_Group;
    /// <summary>
    /// Binds fields by fixed positions in the attribute lists, so the prefab's list order must
    /// match these indexes.
    /// </summary>
    private void InitInspector()
    {
        AttributeList lstAttr = this.GetAttrList();

        m_TurnTableTR = lstAttr.m_lstGameObj[0].GetComponent<TweenRotation>();
        m_CanDrawEffect = lstAttr.m_lstGameObj[1];
        m_DrawingEffect = lstAttr.m_lstGameObj[2];
        m_RecordItem = lstAttr.m_lstGameObj[4];
        m_NoRecord = lstAttr.m_lstGameObj[5];
        m_RecordScrollView = lstAttr.m_lstGameObj[6].GetComponent<UIScrollView>();
        m_RecordGrid = lstAttr.m_lstGameObj[7].GetComponent<UITable>();
        m_PersonalRecordPanel = lstAttr.m_lstGameObj[8];
        m_PersonalRecordItem = lstAttr.m_lstGameObj[9];
        m_PersonalRecordScrollView = lstAttr.m_lstGameObj[10].GetComponent<UIScrollView>();
        m_PersonalRecordGrid = lstAttr.m_lstGameObj[11].GetComponent<UIGrid>();
        m_StopBtn = lstAttr.m_lstGameObj[12];

        m_BindYuanBaoValue = lstAttr.m_lstLabel[0];
        m_YuanBaoValue = lstAttr.m_lstLabel[1];
        m_MoneyNum = lstAttr.m_lstLabel[2];
        m_CountNum = lstAttr.m_lstLabel[3];
        m_Cost = lstAttr.m_lstLabel[4];
        m_Times1 = lstAttr.m_lstLabel[5];
        m_Times2 = lstAttr.m_lstLabel[6];
        m_Times3 = lstAttr.m_lstLabel[7];
        m_Times4 = lstAttr.m_lstLabel[8];
        m_Times5 = lstAttr.m_lstLabel[9];
        m_Times6 = lstAttr.m_lstLabel[10];
        m_Times7 = lstAttr.m_lstLabel[11];
        m_Times8 = lstAttr.m_lstLabel[12];
        m_PayDesc = lstAttr.m_lstLabel[13];
		// The fifteenth label is optional; OnClickClose uses its presence to pick the UI id to
		// close, and the sync handler writes it when JuBaoPenId is 2401, so that setup needs the
		// fifteen-label layout.
		if (lstAttr.m_lstLabel.Count >= 15)
            m_NowCount = lstAttr.m_lstLabel[14];

        m_RewardIcon1 = lstAttr.m_lstSprite[0];
        m_RewardIcon2 = lstAttr.m_lstSprite[1];
        m_RewardIcon3 = lstAttr.m_lstSprite[2];
        m_RewardIcon4 = lstAttr.m_lstSprite[3];
        m_RewardIcon5 = lstAttr.m_lstSprite[4];
        m_RewardIcon6 = lstAttr.m_lstSprite[5];
        m_RewardIcon7 = lstAttr.m_lstSprite[6];
        m_RewardIcon8 = lstAttr.m_lstSprite[7];

        // Button order in the attribute list decides which handler each button gets; button 4 is
        // also kept so the sync handler can show or hide it.
        List<UIButton> liBtn = lstAttr.m_lstUIButton;
        liBtn[0].onClick.Add(new EventDelegate(OnClickClose));
        liBtn[1].onClick.Add(new EventDelegate(OnClickInfo));
        liBtn[2].onClick.Add(new EventDelegate(OnClickDraw));
        liBtn[3].onClick.Add(new EventDelegate(OnClickStop));
        liBtn[4].onClick.Add(new EventDelegate(OnClickRecharge));
        liBtn[5].onClick.Add(new EventDelegate(OnClickRecord));
        liBtn[6].onClick.Add(new EventDelegate(OnClickClosePanel));
        m_Recharge = liBtn[4];

    }

    public override void Awake()
    {
        // Fields must be bound before OnEnable, which writes labels; the two item roots are
        // created once and keep the global and personal record rows apart.
        InitInspector();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        // Called directly so the first activation registers events and requests data right after
        // binding.
        OnEnable();

    }

    public override void OnEnable()
    {
        // Sync and draw-result events both carry GC_JuBaoPen_Ret; only the draw result also spins
        // the wheel.
        CEventManager.Instance.RegisterEvent<GC_JuBaoPen_Ret>(EEventType.Event_JuBaoPen_SyncData, OnEvent_JuBaoPen_SyncData);
        CEventManager.Instance.RegisterEvent<GC_JuBaoPen_Ret>(EEventType.Event_JuBaoPen_DrawResult, OnEvent_JuBaoPen_DrawResult);
        CEventManager.Instance.RegisterEvent<GC_JuBaoPenGrandPrize_Ret>(EEventType.Event_JuBaoPen_GlobalList, OnEvent_JuBaoPen_GlobalList);
        m_BindYuanBaoValue.text = GetMoneyCountStr(MONEYTYPE.MONEYTYPE_BIND_GOLD);
        m_YuanBaoValue.text = GetMoneyCountStr(MONEYTYPE.MONEYTYPE_GOLD);
        m_RecordItem.SetActive(false);
        m_PersonalRecordItem.SetActive(false);
        // Action 0 asks for the current state, while OnClickDraw sends Action 1 to draw.
        CG_JuBaoPen_Ask ask = new CG_JuBaoPen_Ask();
        ask.Action = 0;
        NetworkSystem.Instance.SendMessage(ask);
        m_Group = GameManager.gameManager.PlayerDataPool.JuBaoPenData.Group;
    }

    public override void OnDisable()
    {
        // Removes the same three handlers that OnEnable added, so events raised while disabled
        // don't reach this panel.
        CEventManager.Instance.UnRegisterEvent<GC_JuBaoPen_Ret>(EEventType.Event_JuBaoPen_SyncData, OnEvent_JuBaoPen_SyncData);
        CEventManager.Instance.UnRegisterEvent<GC_JuBaoPen_Ret>(EEventType.Event_JuBaoPen_DrawResult, OnEvent_JuBaoPen_DrawResult);
        CEventManager.Instance.UnRegisterEvent<GC_JuBaoPenGrandPrize_Ret>(EEventType.Event_JuBaoPen_GlobalList, OnEvent_JuBaoPen_GlobalList);
    }
    public override void OnDestroy() { }

    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        // Picks between two UI ids by whether the optional fifteenth label was bound.
        UIManager.CloseUI(m_NowCount == null ? 804 : 805);
    }

    private void OnClickInfo()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Title and body strings are chosen by whether JuBaoPenId is 2400.
        string title = StrDictionary.GetClientDictionaryString(GameManager.gameManager.ServerCfg.JuBaoPenId==2400 ? 194202 : 194211);
        string content = StrDictionary.GetClientDictionaryString(GameManager.gameManager.ServerCfg.JuBaoPenId == 2400 ? 194203 : 194212);
        HelpTipsUI.OpenWaitBox(content, title, NGUIText.Alignment.Left, 0);
    }

    private void OnClickDraw()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22012, 1f);
        if (isMoving)
        {
            LogModule.DebugLog("isMoving=true");
            return;
        }
        DateTime now = ServerTimeHelper.GetCurDateTime();
        DateTime end = GameManager.gameManager.ServerCfg.JuBaoPenEndTime;
        // Negative remaining seconds means the event has ended; a tip shows and nothing is sent.
        if ((end - now).TotalSeconds < 0)
            MessageTipManager.ShowTips(2002405);
        else
        {
            // Counts reached tiers: the first tier whose Recharge exceeds the player's recharge
            // total stops the scan at i - 1, and if all six are reached the loop ends without a
            // break and 6 stays. Example: thresholds met for tiers 1 to 3 but not 4 give 3.
            int rechargeTimes = 6;
            for (int i = 1; i <= 6; i++)
            {
                int id = (m_Group + 1) * 100 + i;
                int recharge = DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id).Recharge;
                if (recharge > GameManager.gameManager.PlayerDataPool.JuBaoPenData.RechargeYuanBao)
                {
                    rechargeTimes = i - 1;
                    break;
                }
            }
            // Draws left are reached tiers minus draws used, e.g. 3 reached and 1 used leaves 2.
            int times = Math.Min(6, rechargeTimes) - GameManager.gameManager.PlayerDataPool.JuBaoPenData.DrawTimes;
            if (times == 0)
                MessageTipManager.ShowTips(194201);
            else
            {
                // Cost comes from the row for the next draw, DrawTimes + 1 from the last reply,
                // and is checked against gold, not bound gold, before asking the server.
                int nTimes = m_Ret.Data.DrawTimes + 1;
                int id = (m_Group + 1) * 100 + nTimes;
                int cost = DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id).Cost;
                long ownMoneyNum = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MONEYTYPE.MONEYTYPE_GOLD);
                if (cost > ownMoneyNum)
                {
                    MessageTipManager.ShowTips(2010711);
                    return;
                }
                CG_JuBaoPen_Ask ask = new CG_JuBaoPen_Ask();
                ask.Action = 1;
                NetworkSystem.Instance.SendMessage(ask);
            }
        }
    }

    private void OnClickStop()
    { }

    private void OnClickRecord()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Ignores clicks while the panel is showing; this method sets the flag and
        // OnClickClosePanel clears it.
        if (m_isShowingRecordPanel)
            return;
        m_isShowingRecordPanel = true;
        UIAnimationUtil.AddPopUIAnimation(1, m_PersonalRecordPanel);
        UpdatePersonalRecordList();
    }

    private void OnClickRecharge()
    {
        // Opens the recharge panel only when it isn't already open.
        if (UIManager.GetUIByUIInfo(UIInfo.RMBRechargeMainPanel) == null)
        {
            UIManager.ShowUI(UIInfo.RMBRechargeMainPanel, (bool bSync, params object[] vParam) =>
             {
                 UIManager.AddCacheUIInfo(0);
             });
        }
    }

    private void OnClickClosePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        // The flag clears at once while the close animation runs; OnCloseRecordPanel deactivates
        // the panel when it ends.
        UIAnimationUtil.CommonCloseUI(m_PersonalRecordPanel,
            new EventDelegate.Callback(OnCloseRecordPanel));
        m_isShowingRecordPanel = false;
    }

    void OnCloseRecordPanel()
    {
        m_PersonalRecordPanel.SetActive(false);
    }

    /// <summary>
    /// Shortens an amount with a Utils unit format: it divides by 10^16, 10^12 or 10^8 for the
    /// three larger formats, and from 1,000,000 up it divides by 10,000 for Utils.Wan, so 2,500,000
    /// shows as 250 in that format. Smaller amounts print as plain numbers. Integer division drops
    /// the remainder.
    /// </summary>
    string GetMoneyCountStr(MONEYTYPE eMoney)
    {
        Int64 nCount = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)eMoney);

        if (nCount / 10000000000000000 > 0)
        {
            nCount = nCount / 10000000000000000;
            return string.Format(Utils.YiYi, nCount);
        }
        else if (nCount / 1000000000000 > 0)
        {
            nCount = nCount / 1000000000000;
            return string.Format(Utils.WanYi, nCount);
        }
        else if (nCount / 100000000 > 0)
        {
            nCount = nCount / 100000000;
            return string.Format(Utils.Yi, nCount);
        }
        else if (nCount / 1000000 > 0)
        {
            nCount = nCount / 10000;
            return string.Format(Utils.Wan, nCount);
        }
        else
        {
            return nCount.ToString();
        }
    }

    private void UpdatePersonalRecordList()
    {
        // itemRoot02 is passed here and itemRoot01 in UpdateRecordList, keeping the two lists'
        // rows apart; records come from the last reply in m_Ret.
        NGUITools.HideChildren(m_PersonalRecordGrid, itemRoot02);
        List<SMDDrawPrizeRecord> list = m_Ret.Data.Records;
        // m_NoRecord is shared with UpdateRecordList, so whichever list filled last decides
        // whether it shows.
        if (list == null || (list != null && list.Count == 0))
        {
            m_NoRecord.SetActive(true);
            return;
        }
        m_NoRecord.SetActive(false);
        for (int i = 0; i < list.Count; i++)
        {
            GameObject obj = NGUITools.GetChild(m_PersonalRecordGrid, itemRoot02, m_PersonalRecordItem);
            // Time is taken as DateTime ticks.
            obj.transform.Find("Label").gameObject.GetComponent<UILabel>().text = new DateTime(list[i].Time).ToString();
            // Prize is in hundredths: it shows as Prize * 0.01 and the payout as Cost * Prize /
            // 100 with integer division, e.g. cost 200 and prize 150 give 1.5 and 300.
            obj.transform.Find("Label (1)").gameObject.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(194204,
                Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName, list[i].Cost, list[i].Prize * 0.01f, list[i].Cost * list[i].Prize / 100);
        }
        m_PersonalRecordGrid.Reposition();
        m_PersonalRecordScrollView.ResetPosition();
    }

    private void UpdateRecordList(GC_JuBaoPenGrandPrize_Ret ret)
    {
        List<SMDJuBaoPenPrizeRecord> list = ret.Records;
        NGUITools.HideChildren(m_RecordGrid, itemRoot01);
        if (list == null || (list != null && list.Count == 0))
        {
            m_NoRecord.SetActive(true);
            return;
        }
        m_NoRecord.SetActive(false);
        for (int i = 0; i < list.Count; i++)
        {
            GameObject obj = NGUITools.GetChild(m_RecordGrid, itemRoot01, m_RecordItem);
            // Same row format as the personal list, but with each record's own Name in place of
            // the local player's role name.
            obj.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(194204, list[i].Name, list[i].Cost, list[i].Prize * 0.01f, list[i].Cost * list[i].Prize / 100);
        }
        m_RecordGrid.Reposition();
        m_RecordScrollView.ResetPosition();
    }

    /// <summary>
    /// Turns the won multiplier into a wheel slot. It finds the multiplier's index in the TimesList
    /// of row min(6, DrawTimes + 1), read from m_Ret as the draw result has just refreshed it. It
    /// then finds the slot k whose TimesListIndex[k] equals that index. A multiplier missing from
    /// the list leaves index 0, which lands on slot 1.
    /// </summary>
    private void BeginRotateTable(int times)
    {
        int rechargeTimes = Math.Min(6, m_Ret.Data.DrawTimes + 1);
        int id = (m_Group + 1) * 100 + rechargeTimes;
        var TimesList = DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id).TimesList;
        int index = 0;
        for (int i = 0; i < TimesList.Count; i++)
        {
            if (TimesList[i] == times)
            {
                index = i; break;
            }
        }
        for (int i = 0; i < TimesListIndex.Length; i++)
        {
            if (TimesListIndex[i] == index)
            {
                index = i;
                break;
            }
        }
        // Each slot is 45 degrees and the spin adds two full turns, e.g. slot 2 gives -720 - 6 *
        // 45 = -990.
        m_TurnTableTR.to.z = -720 - (8 - index) * 45;
        m_TurnTableTR.duration = 2;
        m_TurnTableTR.ResetToBeginning();
        m_TurnTableTR.PlayForward();
        m_TurnTableTR.SetOnFinished(new EventDelegate.Callback(EndRotateTable));
        m_CurTableIndex = index;
        // Turning the drawing effect off before on makes it reactivate even if it was left on.
        m_DrawingEffect.SetActive(false);
        m_CanDrawEffect.SetActive(false);
        m_DrawingEffect.SetActive(true);
        isMoving = true;
    }

    private void EndRotateTable()
    {
        isMoving = false;
        // Recomputes draws left from the player data pool, not from m_Ret, to decide whether the
        // can-draw effect returns.
        int rechargeTimes = 0;
        for (int i = 1; i <= 6; i++)
        {
            int id = (m_Group + 1) * 100 + i;
            int recharge = DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id).Recharge;
            if (recharge > GameManager.gameManager.PlayerDataPool.JuBaoPenData.RechargeYuanBao)
            {
                rechargeTimes = i - 1;
                break;
            }
        }
        int drawTimes = Math.Min(6, rechargeTimes) - GameManager.gameManager.PlayerDataPool.JuBaoPenData.DrawTimes;
        m_CanDrawEffect.SetActive(drawTimes > 0);
        m_DrawingEffect.SetActive(false);
        m_BindYuanBaoValue.text = GetMoneyCountStr(MONEYTYPE.MONEYTYPE_BIND_GOLD);
        m_YuanBaoValue.text = GetMoneyCountStr(MONEYTYPE.MONEYTYPE_GOLD);
        // A pending gold amount shows once in a money tip and is then zeroed so the next spin
        // doesn't repeat it.
        if (GameManager.gameManager.PlayerDataPool.JuBaoPenShowMoneyCount > 0)
        {
            MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_GOLD), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_GOLD), 7, GameManager.gameManager.PlayerDataPool.JuBaoPenShowMoneyCount);
            GameManager.gameManager.PlayerDataPool.JuBaoPenShowMoneyCount = 0;
        }
    }

    /// <summary>
    /// Stores the reply in m_Ret and refreshes the whole screen; the sync and draw-result events
    /// both come through here.
    /// </summary>
    private void OnEvent_JuBaoPen_SyncData(GC_JuBaoPen_Ret ret)
    {
        m_Ret = ret;
        m_Group = GameManager.gameManager.PlayerDataPool.JuBaoPenData.Group;
        // Row for the next draw, capped at 6 once all draws are used; its cost and multipliers are
        // shown.
        int rechargeTimes = Math.Min(6, ret.Data.DrawTimes + 1);

        int id01 = (m_Group + 1) * 100 + rechargeTimes;
        m_Cost.text = DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id01).Cost.ToString();
        m_MoneyNum.text = StrDictionary.GetClientDictionaryString(194205, ret.Data.RechargeYuanBao);

        rechargeTimes = 6;
        // needGold is the gap to the first unreached tier's Recharge and stays 0 when all six are
        // reached.
        int needGold = 0;
        for (int i = 1; i <= 6; i++)
        {
            int id = (m_Group + 1) * 100 + i;
            int recharge = DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id).Recharge;
            if (recharge > ret.Data.RechargeYuanBao)
            {
                rechargeTimes = i - 1;
                needGold = recharge - ret.Data.RechargeYuanBao;
                break;
            }
        }


        int times = Math.Min(6, rechargeTimes) - ret.Data.DrawTimes;
        // The second value is the draws still locked behind recharge: 1 used and 2 available leave
        // 6 - 1 - 2 = 3.
        m_CountNum.text = StrDictionary.GetClientDictionaryString(194206, times, 6 - ret.Data.DrawTimes - times);
        // Tier 6's Recharge is the top threshold; below it, with draws left, the pay hint and the
        // recharge button show.
        int rechargeNum = DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById((m_Group + 1) * 100 + 6).Recharge;
        if (ret.Data.DrawTimes < 6 && ret.Data.RechargeYuanBao < rechargeNum)
        {
            // With JuBaoPenId 2400 the money and count labels move to make room for the pay hint
            // and move back when it hides; other ids keep their positions and switch strings.
            if(GameManager.gameManager.ServerCfg.JuBaoPenId==2400)
            {
                m_PayDesc.text = StrDictionary.GetClientDictionaryString(194207, needGold);
                m_PayDesc.gameObject.SetActive(true);
                m_MoneyNum.transform.localPosition = new Vector3(51, 149, 0);
                m_CountNum.transform.localPosition = new Vector3(591, 152, 0);
            }else
            {
                m_PayDesc.text = StrDictionary.GetClientDictionaryString(194215, needGold, 6 - ret.Data.DrawTimes - times);
                m_PayDesc.gameObject.SetActive(true);
            }
        }
        else
        {
            if (GameManager.gameManager.ServerCfg.JuBaoPenId == 2400)
            {
                m_PayDesc.gameObject.SetActive(false);
                m_MoneyNum.transform.localPosition = new Vector3(51, 115, 0);
                m_CountNum.transform.localPosition = new Vector3(591, 127, 0);
            }
            else
            {
                m_PayDesc.text = StrDictionary.GetClientDictionaryString(194216);
                m_PayDesc.gameObject.SetActive(true);
            }
        }

        string strDesc = StrDictionary.GetClientDictionaryString(60000008);
        // Multipliers are stored in hundredths, so 150 shows as 1.5 followed by the suffix string.
        m_Times1.text = (DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id01).TimesList[TimesListIndex[0]] * 0.01f).ToString() + strDesc;
        m_Times2.text = (DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id01).TimesList[TimesListIndex[1]] * 0.01f).ToString() + strDesc;
        m_Times3.text = (DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id01).TimesList[TimesListIndex[2]] * 0.01f).ToString() + strDesc;
        m_Times4.text = (DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id01).TimesList[TimesListIndex[3]] * 0.01f).ToString() + strDesc;
        m_Times5.text = (DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id01).TimesList[TimesListIndex[4]] * 0.01f).ToString() + strDesc;
        m_Times6.text = (DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id01).TimesList[TimesListIndex[5]] * 0.01f).ToString() + strDesc;
        m_Times7.text = (DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id01).TimesList[TimesListIndex[6]] * 0.01f).ToString() + strDesc;
        m_Times8.text = (DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id01).TimesList[TimesListIndex[7]] * 0.01f).ToString() + strDesc;

        m_DrawingEffect.SetActive(false);
        m_CanDrawEffect.SetActive(times > 0);
        m_Recharge.gameObject.SetActive(ret.Data.DrawTimes < 6 && ret.Data.RechargeYuanBao < rechargeNum);
        // m_NowCount is written only for JuBaoPenId 2401.
        if(GameManager.gameManager.ServerCfg.JuBaoPenId == 2401)
        {
            m_NowCount.text = StrDictionary.GetClientDictionaryString(194214, times);
        }
    }

    private void OnEvent_JuBaoPen_DrawResult(GC_JuBaoPen_Ret ret)
    {
        // Sync first, so that m_Ret holds the new draw count before the spin reads it.
        OnEvent_JuBaoPen_SyncData(ret);
        BeginRotateTable(ret.Draw.Prize);
    }

    private void OnEvent_JuBaoPen_GlobalList(GC_JuBaoPenGrandPrize_Ret ret)
    {
        UpdateRecordList(ret);
    }
}
