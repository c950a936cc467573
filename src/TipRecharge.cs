/*
 * A popup that shows either a recharge panel or a VIP panel, with buttons that close it and open
 * the recharge or VIP screens. Awake binds panels, labels and button handlers from the attribute
 * list, then runs OnEnable. OnEnable resets the popup to the recharge panel and subscribes to two
 * events, which OnDisable unsubscribes. OnOpenUI turns its open parameters into one of those
 * events, and InitVip shows the VIP panel. The VIP button later reads the level back from the
 * label.
 */
using System;
using Shark;
using UnityEngine;

public class TipRecharge : ComponentBase
{
    private GameObject RechargePanel;
    private GameObject VipPanel;
    private UILabel VipDesc;
    private UILabel VipLabel;
    private UILabel DescLabel;
    private UICommonTitle m_title;

    public override void Awake()
    {
        this.SetAttributes();
        // Called after SetAttributes so the panels are bound before InitRecharge uses them.
        this.OnEnable();
    }

    private void SetAttributes()
    {
        AttributeList attrList = base.GetAttrList();
        // Fixed indices: objects 0, 1 and 2 are the recharge panel, VIP panel and title host, and
        // labels 0 to 2 are VIP description, VIP level and description.
        this.RechargePanel = attrList.m_lstGameObj[0];
        this.VipPanel = attrList.m_lstGameObj[1];
        this.m_title = base.CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[2], true, null);
        this.m_title.Init(0x119, true, false, MONEYTYPE.MONEY_EYUANBOLD, MONEYTYPE.MONEY_EYUAN, MONEYTYPE.MONEY_EYUANGIFT, MONEYTYPE.MAX);
        this.VipDesc = attrList.m_lstLabel[0];
        this.VipLabel = attrList.m_lstLabel[1];
        this.DescLabel = attrList.m_lstLabel[2];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnRechargeBtnClick)));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnGoToVIPBtnClick)));
    }

    public override void OnEnable()
    {
        this.InitRecharge();
        // The popup starts on the recharge panel until an open event switches it to VIP.
        CEventManager.Instance.RegisterEvent<string, int>(EEventType.Event_OnOpenRechargeUI, new Action<string, int>(this.InitVip));
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetRechargeTipsLabel, new Action<bool>(this.SetDesc));
    }

    public override void OnDisable()
    {
        // Matches the two registrations in OnEnable.
        CEventManager.Instance.UnRegisterEvent<string, int>(EEventType.Event_OnOpenRechargeUI, new Action<string, int>(this.InitVip));
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetRechargeTipsLabel, new Action<bool>(this.SetDesc));
    }

    private void SetDesc(bool isBindMoney)
    {
        // False selects string 2010711 and true selects 2010713.
        if (!isBindMoney)
            this.DescLabel.text = StrDictionary.GetClientDictionaryString(2010711, new object[0]);
        else
            this.DescLabel.text = StrDictionary.GetClientDictionaryString(2010713, new object[0]);
    }

    public void OnRechargeBtnClick()
    {
        // Returns with the popup still open.
        if (Utils.IsInOtherWorld(true))
            return;
        UIManager.CloseUI(UIInfo.TipRecharge, true, false, null);
        if (UIManager.GetUIByUIInfo(UIInfo.TelvarelXiXianGouUI))
            UIManager.CloseUI(UIInfo.TelvarelXiXianGouUI, true, false, null);
        GameManager.gameManager.SoundManager.PlaySoundEffect(0x55F3, 1f);
        // Opens the recharge screen only if it is not already shown.
        if (UIManager.GetUIByUIInfo(UIInfo.RMBRechargeMainPanel) == null)
            UIManager.ShowUI(UIInfo.RMBRechargeMainPanel, delegate (bool bSync, object[] vParam) { UIManager.AddCacheUIInfo(0); }, new object[0x0]);
    }

    public void OnGoToVIPBtnClick()
    {
        UIManager.CloseUI(UIInfo.TipRecharge, true, false, null);
        UIManager.ShowUI(UIInfo.NewVIPMainUI, delegate (bool bSync, object[] vParam) {
            int num = -1;
            // int.TryParse writes 0 on failure, replacing the -1. For example, label "5" gives 5
            // and an empty label gives 0.
            int.TryParse(this.VipLabel.text, out num);
            VipUILogic.jumpTargetVipLv = num;
            UIManager.AddCacheUIInfo(1);
        }, new object[0x0]);
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(0x55F3, 1f);
        UIManager.CloseUI(UIInfo.TipRecharge, true, false, null);
    }

    private void InitRecharge()
    {
        this.VipPanel.SetActive(false);
        this.RechargePanel.SetActive(true);
    }

    private void InitVip(string strDesc, int nVip)
    {
        // For example, params ("text", 3) hide the recharge panel, show the VIP panel and set the
        // level label to "3".
        this.VipPanel.SetActive(true);
        this.RechargePanel.SetActive(false);
        UIManager.SetLabel(this.VipDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], strDesc));
        UIManager.SetLabel(this.VipLabel, nVip.ToString());
    }

    public static void OnOpenUI(bool bSucc, object[] param)
    {
        // With non-empty params, element 0 must be a string and element 1 an int. Empty params
        // fire nothing, so the recharge panel stays.
        if (param.Length != 0)
            CEventManager.Instance.FireEvent<string, int>(EEventType.Event_OnOpenRechargeUI, (string)param[0], (int)param[1], null);
    }
}
