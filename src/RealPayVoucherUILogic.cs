/*
 * Shows a voucher currency's daily numbers: the amount earned today, the remaining uses against a
 * daily cap, and the current balance. It also offers four buttons that each record a tracking dot,
 * play a sound and open another panel. Awake binds widgets, fills the labels once and clears the
 * login red-point flag, then fires an event so the main screen can refresh its indicator.
 */
using System;
using Shark;
using UnityEngine;

public class RealPayVoucherUILogic : ComponentBase
{
    private UICommonTitle m_title = null;
    private UILabel m_todayLimitLabel = null;
    private UILabel m_todayCanUseLabel = null;
    private UILabel m_curNumLabel = null;

    public override void Awake()
    {
        // Labels must be bound before InitPanel writes to them.
        InitAttr();
        OnEnable();
        InitPanel();
        // 使用和查看界面 都会消除登陆红點
        GameManager.gameManager.PlayerDataPool.LogInZhenChongQuanRedPoint = false;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainThreeRedPoint);
    }

    private void InitAttr()
    {
        AttributeList attr = GetAttrList();
        m_title = CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[0]);
        // The title bar shows the four listed currency types.
        m_title.Init(898,
            false,
            true
            ,MONEYTYPE.MONEY_TICKET, MONEYTYPE.YUANBAO, MONEYTYPE.BINDYUANBAO, MONEYTYPE.ZHENCHONGQUAN);

        var labelList = attr.m_lstLabel;
        m_todayLimitLabel = labelList[0];
        m_todayCanUseLabel = labelList[1];
        m_curNumLabel = labelList[2];

        var buttonList = attr.m_lstUIButton;
        //使用真充券按钮
        buttonList[0].onClick.Add(new EventDelegate(OnGoToUseBtnClick));
        //获得更多真充券按钮
        buttonList[1].onClick.Add(new EventDelegate(OnGetMoreBtnClick));
        //日常任务按钮
        buttonList[2].onClick.Add(new EventDelegate(OnDailyMissionBtnClick));
        //世界BOSS按钮
        buttonList[3].onClick.Add(new EventDelegate(OnBossBtnClick));


    }

    public override void OnEnable()
    {

    }

    public override void OnDisable()
    {

    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// The daily cap is the amount earned today plus the VIP allowance for the player's VIP level.
    /// For example, earnings of 3 and 2, an allowance of 5 and 4 already used give "6/10".
    /// </summary>
    void InitPanel()
    {
        //今日已获得
        int missionValue11 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMission_Today_Earn_RealPayVoucher0);
        int missionValue12 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMission_Today_Earn_RealPayVoucher1);
        this.m_todayLimitLabel.text = (missionValue11 + missionValue12).ToString();
        
        int vipLimitNum = 0;
        //vip领取限制（计算获得与最大数量）
        Tab_VIPLimit data = DataInstance<Tab_VIPLimit>.Instance.GetDataById(37);
        if (data != null)
        {
            int vipLevel = GameManager.gameManager.PlayerDataPool.VipLvl;
            // A VIP level outside the list's range leaves the allowance at 0, so the cap falls
            // back to today's earnings alone.
            if (vipLevel >= 0 && vipLevel < data.VIPList.Count)
            {
                vipLimitNum = data.VIPList[vipLevel];
            }
        }
        int value1155 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMission_Today_Use_RealPayVoucher);
        int value1167 = missionValue11 + missionValue12 + vipLimitNum;
        //今日剩余次数
        m_todayCanUseLabel.text = (value1167 - value1155) + "/" + value1167;
        
        
        
        //当前数量
        m_curNumLabel.text = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MONEYTYPE.ZHENCHONGQUAN).ToString();
        
        
        
    }

    /// <summary>
    /// Each button handler records its own tracking-dot id before opening its panel.
    /// </summary>
    private void OnGoToUseBtnClick()
    {
        DotUtil.Inst.Dot(11028);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.RMBRechargeMainPanel);
    }
    private void OnGetMoreBtnClick()
    {
        DotUtil.Inst.Dot(11025);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.RacingTask);
    }
    private void OnDailyMissionBtnClick()
    {
        DotUtil.Inst.Dot(11026);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.ActivityUI);
    }
    private void OnBossBtnClick()
    {
        DotUtil.Inst.Dot(11027);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.WorldBossUI);
    }
}
