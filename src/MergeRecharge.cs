/*
 * Shows the recharge page. Awake builds the reward items for the configured tier, and SetBtnState
 * then switches between the claim, not-claimable and claimed views using a mission-data flag. The
 * countdown is redrawn on Update against MergeReChargeEndTime, and Event_UpdateXianYuRecharge
 * re-runs SetBtnState while the component is registered. Claiming sends a CG_TimeLimitActivity_Ask
 * for 10103, the same id used to pick rewards; the other button opens the recharge panel.
 */
using System.Collections.Generic;
using System.Text;
using System;
using UnityEngine;
using Shark;
using Games.Item;
using Games.Mission;
using Games.GlobeDefine;

public class MergeRecharge : ComponentBase
{
    UIGrid m_RewardGrid;
    GameObject m_RewardObj;
    GameObject m_YiLingQuBtn;
    GameObject m_NoLingQuBtn;
    GameObject m_LingQuBtn;
    UILabel m_TimeLable;
    GameObject m_EffReCharge;
    GameObject m_EffLingQu;
    UISprite m_DicInfo;
    int nTime1 = -1;
    /// <summary>
    /// Computed once in Awake from Utils for 9002 and passed to each reward's ChangeItem.
    /// </summary>
    int m_BitNum;

    /// <summary>
    /// The registration here is paired with the removal in OnDisable; Awake also calls this
    /// directly once the fields are bound.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXianYuRecharge, SetBtnState);
        CountDown();
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXianYuRecharge, SetBtnState);
    }

    public override void Update()
    {
        CountDown();
    }

    /// <summary>
    /// Uses the same half-open window test as MergeActivityPanel.IsOpenActivityReCharge.
    /// </summary>
    public bool IsOpenActivityReCharge()
    {
        var tempServerConfig = GameManager.gameManager.ServerCfg;
        var Now = ServerTimeHelper.GetCurDateTime();
        if (Now >= tempServerConfig.MergeReChargeStartTime && Now < tempServerConfig.MergeReChargeEndTime) {
            return true;
        }
        return false;
    }

    #region 倒计时

    public void CountDown()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime endTime = serverConfig.MergeReChargeEndTime;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // Uses the same redraw-on-seconds-change countdown as MergeExpAddAct, measured against
        // MergeReChargeEndTime.
        if (curTime < endTime)
        {
            TimeSpan t = endTime - curTime;
            if (nTime1 != t.Seconds)
            {
                nTime1 = t.Seconds;
                StringBuilder tempSb = MyStrBuilder.Get();
                if (t.Days != 0) {
                    tempSb.Append(t.Days); tempSb.Append(Utils.Day);
                }
                tempSb.Append(t.Hours); tempSb.Append(Utils.Hour);
                tempSb.Append(t.Minutes); tempSb.Append(Utils.Minute);
                tempSb.Append(t.Seconds); tempSb.Append(Utils.Second);
                string msg = tempSb.ToString();
                MyStrBuilder.Recycle(tempSb);
                m_TimeLable.text = msg;
            }
        } else {
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    #endregion

    #region 初始化奖励
    //子控件赋值
    private void InitAttr() {
        // Object order in AttributeList: 0 is the reward grid and 1 the reward template; 2 to 4
        // are the claimed, not-claimable and claim buttons; 5 and 6 are the effect anchors. Button
        // 0 claims and button 1 opens recharge.
        var AttrList = transform.GetComponent<AttributeList>();
        var tempGameObjList = AttrList.m_lstGameObj;

        m_RewardGrid = tempGameObjList[0].GetComponent<UIGrid>();
        m_RewardObj = tempGameObjList[1];
        m_YiLingQuBtn = tempGameObjList[2];
        m_NoLingQuBtn = tempGameObjList[3];
        m_LingQuBtn = tempGameObjList[4];
        m_EffReCharge = tempGameObjList[5];
        m_EffLingQu = tempGameObjList[6];

        var tempSpriteList = AttrList.m_lstSprite;
        m_DicInfo = tempSpriteList[0];

        var tempLableList = AttrList.m_lstLabel;
        m_TimeLable = tempLableList[0];

        List<UIButton> uiButtonList = AttrList.m_lstUIButton;
        uiButtonList[0].onClick.Add(new EventDelegate(this.LingQuOnClick));
        uiButtonList[1].onClick.Add(new EventDelegate(this.OnRechargeBtnClick));
    }

    public override void Awake()
    {
        // Order matters: m_BitNum and the bound fields must exist before InitGift builds the
        // rewards and calls SetBtnState.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(9002);
        InitAttr();
        InitGift();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    //初始化
    public void InitGift()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        int activityId = 10103;
        var tempLinkData = Shark.DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(activityId);
        if (tempLinkData == null) return;

        // Outside the recharge window no rewards are built, and SetBtnState is not reached from
        // here.
        if (!IsOpenActivityReCharge())  {
             return;
        }

        int serverLevle = serverConfig.MergeReChargeWorldLvl;
        int rechargeId = serverConfig.MergeRechageIndex;
        List<Tab_SYHXianYuShengHuiAward> infoList = GetAwardList();
        Tab_SYHXianYuShengHuiAward tempInfo = null;
        // Keeps the highest tier the server level reaches among rows matching this recharge index
        // and activity. With LevelLimit rows 100, 200 and 300 and a level of 250, row 200 is kept
        // and the loop stops at 300. The break ends the whole scan, so rows must rise by
        // LevelLimit within a group.
        for (int i = 0; i < infoList.Count; i++) {
            if (infoList[i].ParmSec == rechargeId) {
                if (infoList[i].XianYuId == activityId) {
                    if (serverLevle >= infoList[i].LevelLimit) {
                        tempInfo = infoList[i];
                    } else {
                        break;
                    }
                }
            }
        }
        if (tempInfo == null) {
            return;
        }
        var tempBonus = Shark.DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(tempInfo.AwardIdex);
        if (tempBonus == null)
            return;

        // Creates one reward child per positive item id, taking the count from ItemNumList at the
        // same index; zero ids are skipped without shifting the counts.
        for (int i = 0; i < tempBonus.ItemIDList.Count; i++) {
            if (tempBonus.ItemIDList[i] > 0) {
                var child = NGUITools.AddChild(m_RewardGrid.gameObject, m_RewardObj, false);
                var itemTask = CheckAndAddComp<UIItemCtrl>(child);
                var Item = new CItem();
                Item.ItemShowGetPath = false;
                Item.ItemId = tempBonus.ItemIDList[i];
                Item.ItemCount = (int)tempBonus.ItemNumList[i];
                Item.BindFlag = true;
                itemTask.m_IsNeedSound = true;
                itemTask.ChangeItem(Item, m_BitNum);
                itemTask.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            m_RewardGrid.Reposition();
        }

        SetBtnState();
    }

    public void YiSetLingQu(bool IsLingQu)
    {
        // Each reward child must contain a child named YiLingQu, whose mark is shown when the
        // reward is claimed.
        for (int i = 0; i < m_RewardGrid.GetChildList().Count; i++)
        {
            m_RewardGrid.GetChildList()[i].transform.Find("YiLingQu").gameObject.SetActive(IsLingQu);
        }
    }

    public void SetBtnState()
    {
        // The childCount check creates each button effect only once, however often SetBtnState
        // runs.
        if (m_EffReCharge.transform.childCount == 0) {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_pop", m_EffReCharge, 0, "BG_FirstEffect");
        }

        // A flag of 1 while the window is open shows the claim button with its effect. A flag of 2
        // while open shows the claimed marks. Any other value, or a closed window, shows the
        // not-claimable button with no marks.
        int isLingQu = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionMergeReChargeIsLingQu);
        bool isOpen = IsOpenActivityReCharge();
        if (isLingQu == 1 && isOpen)
        {
            m_LingQuBtn.SetActive(true);
            if (m_EffLingQu.transform.childCount == 0) {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_pop", m_EffLingQu, 0, "BG_FirstEffect");
            }
            m_NoLingQuBtn.SetActive(false);
            YiSetLingQu(false);
        }
        else if (isLingQu == 2 && isOpen)
        {
            m_LingQuBtn.SetActive(false);
            m_NoLingQuBtn.SetActive(true);
            YiSetLingQu(true);
        }
        else
        {
            m_LingQuBtn.SetActive(false);
            m_NoLingQuBtn.SetActive(true);
            YiSetLingQu(false);
        }
    }

    public void LingQuOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Sends 10103, the same activity id InitGift uses.
        var ask = new CG_TimeLimitActivity_Ask();
        ask.TimeLimitActivityId = 10103;
        NetworkSystem.Instance.SendMessage(ask);
    }

    public void OnRechargeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Opens the recharge panel only when it is not already shown; the callback then caches 0.
        if (UIManager.GetUIByUIInfo(UIInfo.RMBRechargeMainPanel) == null) {
            UIManager.ShowUI(UIInfo.RMBRechargeMainPanel, (bSync, vParam) => {
                UIManager.AddCacheUIInfo(0);
            });
        }
    }

    #endregion

    /// <summary>
    /// Copies the table rows into a new list in table order, which is the order InitGift's tier
    /// scan depends on.
    /// </summary>
    private List<Tab_SYHXianYuShengHuiAward> GetAwardList() {
        List<Tab_SYHXianYuShengHuiAward> infoList = new List<Tab_SYHXianYuShengHuiAward>();
        var rechargeMixInfoList = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.ListData;
        for (int i = 0; i < rechargeMixInfoList.Count; i++) {
            var info = rechargeMixInfoList[i];
            infoList.Add(info);
        }
        return infoList;
    }
}
