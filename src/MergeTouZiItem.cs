/*
 * Shows one reward entry of a growth-fund table and decides which of four state widgets to show
 * for it. Awake binds the widgets by slot and click handlers, then Init stores the table row,
 * fills the labels and calls GetStage. GetStage works out the state from two mission values: the
 * stored purchase date and a bit field of claimed reward days. The click handlers check the stage
 * again at click time. A claimable entry sends a reward request, and any other state that reaches
 * the buy widget asks the player to confirm a rebuy request.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 成长基金 item
/// </summary>
public class MergeTouZiItem : ComponentBase
{
    /// <summary>
    /// Values match what GetStage returns (1 to 4), and Init compares them through int casts.
    /// </summary>
    private enum EStageType
    {
        Type_Opened = 1,            //已购买
        Type_CanOpen,               //可以购买
        Type_NoOpen,                //未到领取时间
        Type_Miss,                  //错过购买机会
    }
    /// <summary>
    /// Display bit mask passed to UIItemCtrl.ChangeItem for the reward icon.
    /// </summary>
    private int m_BitNum;
    private const int BindYuanBaoItemId = 160000030;
    public GameObject m_Opened, m_CanOpen, m_NoOpen, m_Miss;
    public UIItemCtrl m_ItemCtrl;
    public UILabel m_MoneyNum, m_Label;
    public Tab_MergeTouZi vCurTab;
    public UILabel m_Des;
    private string effectName = "WSUIeffect/WS_UI_anniutishi_01_small";

    /// <summary>
    /// The AttributeList slots must be in this order: four state widgets, item control, amount
    /// label, name label, description label.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5801);
        AttributeList attr = GetAttrList();
        List<GameObject> go = attr.m_lstGameObj;
        m_Opened = go[0];
        m_CanOpen = go[1];
        m_NoOpen = go[2];
        m_Miss = go[3];
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(go[4]);
        m_MoneyNum = go[5].GetComponent<UILabel>();
        m_Label = go[6].GetComponent<UILabel>();
        m_Des = go[7].GetComponent<UILabel>();
        UIEventListener.Get(m_CanOpen).onClick = OnClickOpen;
        UIEventListener.Get(m_NoOpen).onClick = OnClickNoOpen;
        // The effect is attached to the buyable widget, so it is visible only while that widget is
        // active.
        EffectManager.Instance.CreateEffect(effectName, m_CanOpen);
        OnEnable();
    }

    /// <summary>
    /// vCurTab must be assigned before GetStage runs, because GetStage reads RewardDay from it.
    /// </summary>
    public void Init(Tab_MergeTouZi vTab)
    {
        vCurTab = vTab;
        m_Label.text = vCurTab.Name;
        m_MoneyNum.text = vCurTab.MoneyNum.ToString();

        //设置描述文本
        int type = GetStage();
        // A StrId of -1 hides the description label, and any other value looks up its text.
        if(vCurTab.StrId == -1)
            m_Des.gameObject.SetActive(false);
        else
            m_Des.text = StrDictionary.GetClientDictionaryString(vCurTab.StrId);

        // Each case switches on exactly one of the four state widgets.
        switch (type)
        {
            case (int)EStageType.Type_CanOpen:
                {
                    m_CanOpen.SetActive(true);
                    m_Opened.SetActive(false);
                    m_NoOpen.SetActive(false);
                    m_Miss.SetActive(false);
                    break;
                }
            case (int)EStageType.Type_Miss:
                {
                    m_CanOpen.SetActive(false);
                    m_Opened.SetActive(false);
                    m_NoOpen.SetActive(false);
                    m_Miss.SetActive(true);
                    break;
                }
            case (int)EStageType.Type_NoOpen:
                {
                    // The entry with ID 0 shows the buy widget even when it is not yet open. Its
                    // click then reaches the else branch of OnClickOpen and offers the rebuy
                    // confirmation.
                    if (vTab.ID == 0)
                    {
                        m_CanOpen.SetActive(true);
                        m_NoOpen.SetActive(false);
                    }
                    else
                    {
                        m_CanOpen.SetActive(false);
                        m_NoOpen.SetActive(true);
                    }
                    m_Opened.SetActive(false);
                    m_Miss.SetActive(false);
                    break;
                }
            case (int)EStageType.Type_Opened:
                {
                    m_CanOpen.SetActive(false);
                    m_Opened.SetActive(true);
                    m_NoOpen.SetActive(false);
                    m_Miss.SetActive(false);
                    break;
                }
        }

        //item 数据
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = BindYuanBaoItemId;
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    //返回 1 已购买，2 可购买，3 只是显示不可购买的选项，4 错过购买的机会 
    public int GetStage()
    {
        // The purchase date is packed as decimal digits YYMMDD with the year counted from 2000,
        // and 0 means no purchase.
        int nRechargeDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MDID_YueKaBuyTimestamp);
        int nGetTouzhu = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MDID_YueKaTouZiRewardFlag);
        DateTime realTime = ServerTimeHelper.GetCurDateTime();
        int dayCount = vCurTab.RewardDay;
         // With no purchase the base stays at year 1, so the elapsed days far exceed 7 and the
         // result is NoOpen.
         DateTime zeroTime = new DateTime(1, 1, 1);
        if(nRechargeDate != 0)
            zeroTime = new DateTime(nRechargeDate / 10000 + 2000, nRechargeDate / 100 % 100, nRechargeDate % 100);
        
        // days is the whole number of days since midnight of the purchase day. After day 7 every
        // entry reports NoOpen, even one already claimed.
        if ((int)(realTime - zeroTime).TotalDays > 7)
        {
            return (int)EStageType.Type_NoOpen;
        }

        // Bit RewardDay of the claim flags marks a claimed entry, which returns Opened.
        if (!BitOperator.GetBitFlag(nGetTouzhu, dayCount))
        {
            // An entry can be claimed only on day RewardDay - 1, or on any day 0 to 7 when
            // RewardDay is 0. For RewardDay 3, day 2 gives CanOpen, days 3 to 7 give Miss and days
            // 0 to 1 give NoOpen.
            if ((int)(realTime - zeroTime).TotalDays >= (dayCount - 1) && (int)(realTime - zeroTime).TotalDays <= 7)
            {
                if (dayCount == 0 && !(BitOperator.GetBitFlag(nGetTouzhu, dayCount)))
                    return (int)EStageType.Type_CanOpen;
                else if (dayCount != 0 && !(BitOperator.GetBitFlag(nGetTouzhu, dayCount)) && (int)(realTime - zeroTime).TotalDays == (dayCount - 1))
                    return (int)EStageType.Type_CanOpen;
                else
                    return (int)EStageType.Type_Miss;
            }
            else
                return (int)EStageType.Type_NoOpen;
        }
        else
            return (int)EStageType.Type_Opened;
    }

    public void OnClickOpen(GameObject vObj)
    {
        // The stage is recomputed here rather than taken from Init, because the date or the claim
        // flags may have changed since the widgets were drawn.
        if (GetStage() == (int)EStageType.Type_CanOpen)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
            CG_YueKa_Ask vReq = new CG_YueKa_Ask();
            vReq.AskType = (int)YUEKAASKTYPE.KK_YUEKA_ASK_BUY_MERGEITEM_REWARD;
            // The row ID goes in nTimes, so the request names which entry to claim.
            vReq.nTimes = vCurTab.ID;
            NetworkSystem.Instance.SendMessage(vReq);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
            // The type row is found by integer division of the ID by 100, for example ID 305 looks
            // up type 3. If that row is missing, the confirm box opens with empty text.
            Tab_MergeTouZiType TabType = DataInstance<Tab_MergeTouZiType>.Instance.GetDataById(vCurTab.ID / 100);
            string str = String.Empty;
            if (TabType != null)
                str = StrDictionary.GetClientDictionaryString(38231, TabType.MoneyConsum, TabType.MoneyNum);

            MessageBoxLogic.OpenOKCancelBox(str, null, OnClickOk);
        }
    }

    /// <summary>
    /// The confirmed rebuy request carries no entry ID.
    /// </summary>
    private void OnClickOk(System.Object param)
    {
        CG_YueKa_Ask vReq = new CG_YueKa_Ask();
        vReq.AskType = (int)YUEKAASKTYPE.KK_YUEKA_ASK_REBUY_MERGEITEM_WITH_YUANBAO;
        NetworkSystem.Instance.SendMessage(vReq);
    }
    public void OnClickNoOpen(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        int nRechargeDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MDID_YueKaBuyTimestamp);
        DateTime realTime = ServerTimeHelper.GetCurDateTime();
        DateTime zeroTime = new DateTime(1, 1, 1);
        if (nRechargeDate != 0)
            zeroTime = new DateTime(nRechargeDate / 10000 + 2000, nRechargeDate / 100 % 100, nRechargeDate % 100);

        // Purchase windows older than 7 days get a separate tip. Otherwise the tip shows RewardDay
        // - days - 1, for example RewardDay 5 on day 1 gives 3 days left.
        if ((int)(realTime - zeroTime).TotalDays > 7)
        {
            MessageTipManager.ShowTips(38105);
        }
        else
        {
            //还有（X）天可领取
            MessageTipManager.ShowTips(38106, vCurTab.RewardDay - (int)(realTime - zeroTime).TotalDays - 1);

        }
    }
}
