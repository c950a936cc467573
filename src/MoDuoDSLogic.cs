/*
 * Fills an activity panel for copy scene 957 and routes its two buttons into team actions. Awake
 * picks activity 80 or 47 from ActivityUtils.SeverOpenedThreeDay and binds widgets and buttons in
 * InitAttr. InitCopySceneInfo then shows reward items, the level, texts and the remaining entry
 * count from table rows and mission data. The team button enters the copy scene as leader or
 * offers to build a team. The auto button opens the team screens for matching or target setting,
 * or offers to leave a team the player doesn't lead. Two team events open the team root and close
 * this panel.
 */
using Games.Item;
using Shark;
using UnityEngine;

public class MoDuoDSLogic : ComponentBase
{
    UIGrid m_GiftGrid = null;
    UIScrollView m_GiftScrollView = null;
    GameObject m_GiftTypeObj = null;
    UILabel m_CountLabel = null;
    UILabel m_TypeLabel = null;
    UILabel m_TimeLabel = null;
    UILabel m_LevelLabel = null;
    UILabel m_InfoLabel = null;
    GameObject itemRoot01 = null;
    /// <summary>
    /// Activity row used for the texts; Awake overwrites this default before InitCopySceneInfo
    /// reads it.
    /// </summary>
    public int ActivityId = 47;
    /// <summary>
    /// Key into Tab_CSEvalueReward and Tab_CopySceneLimit, and the scene sent in the
    /// go-to-copy-scene request.
    /// </summary>
    public const int MoDuoCopySceneId = 957;

    /// <summary>
    /// Display flag value passed to UIItemCtrl.ChangeItem for each reward item.
    /// </summary>
    int m_BitNum = 0;
    public override void Awake()
    {
        int dataOpen, devOpen;
        if (ActivityUtils.SeverOpenedThreeDay(out dataOpen, out devOpen))
        {
            ActivityId = 80;
        }
        else
        {
            ActivityId = 47;
        }
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(3902);
        // Created once, so later rebuilds park and reuse rows under the same node.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        InitAttr();
        InitCopySceneInfo();
        OnEnable();
    }
    void InitAttr()
    {
        var attrList = GetAttrList();
        m_GiftGrid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_GiftScrollView = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_GiftTypeObj = attrList.m_lstGameObj[2];
        m_CountLabel = attrList.m_lstLabel[0];
        m_TypeLabel = attrList.m_lstLabel[1];
        m_TimeLabel = attrList.m_lstLabel[2];
        m_LevelLabel = attrList.m_lstLabel[3];
        m_InfoLabel = attrList.m_lstLabel[4];
        // Button 0 is the auto-match button and button 1 the team button; the attribute list order
        // must match these bindings.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(AutoBtnOnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(TeamBtnOnClick));
        UICommonTitle UITitle = this.CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[3]);
        UITitle.Init((int)EUIID.UIID_MODUOACTIVITY, true, false, MONEYTYPE.MONEYTYPE_YUANBAO,
        MONEYTYPE.MONEYTYPE_ACTIVEDIARY, MONEYTYPE.MONEYTYPE_YUANBAOTICKET, MONEYTYPE.MONEYTYPE_INVALID);
    }
    public override void OnEnable()
    {
        // Both handlers close this panel after opening the team root; OnDisable removes them so a
        // disabled panel no longer reacts.
        CEventManager.Instance.RegisterEvent(EEventType.Event_GotoTeamInfo, ShowTeamInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GotoTeamPlatform, ShowTeamPlatform);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoTeamInfo, ShowTeamInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoTeamPlatform, ShowTeamPlatform);

    }
    public void SignTypeBtnOnClick(GameObject nObj)
    {

    }
    public void ShowTeamPlatform()
    {
        UIManager.ShowUI((int)EUIID.UIID_TEAMROOT, TeamRootUILogic.ShowPlatformUI);
        UIManager.CloseUI((int)EUIID.UIID_MODUOACTIVITY);
    }
    public void ShowTeamInfo()
    {
        UIManager.ShowUI((int)EUIID.UIID_TEAMROOT);
        UIManager.CloseUI((int)EUIID.UIID_MODUOACTIVITY);
    }
    void InitCopySceneInfo()
    {
        // The grid is cleared and scrolled back before the table checks, so a missing copy or
        // activity row leaves an empty grid and the labels untouched.
        NGUITools.HideChildren(m_GiftGrid, itemRoot01);
        m_GiftScrollView.ResetPosition();
        Tab_ActivityBase ActivityTab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(ActivityId);
        Tab_CSEvalueReward RewardTab = DataInstance<Tab_CSEvalueReward>.Instance.GetDataById(MoDuoCopySceneId);
        Tab_CopySceneLimit CopyTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(MoDuoCopySceneId);
        if (null == CopyTab)
        {
            return;
        }
        if (null == ActivityTab)
        {
            return;
        }
        // A missing reward row only skips the items; the texts and count below are still filled.
        if (RewardTab != null)
        {
            for (int i = 0; i < RewardTab.ItemIDList.Count; i++)
            {
                GameObject GiftItem = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
                UIItemCtrl ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(GiftItem);
                CItem ItemInfo = new CItem();
                ItemInfo.ItemId = RewardTab.ItemIDList[i];
                ItemCtrl.ChangeItem(ItemInfo, m_BitNum);
                ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_GiftGrid.Reposition();
            }
        }
        m_TimeLabel.text = ActivityTab.TxtTips;
        m_LevelLabel.text = CopyTab.MinLvl.ToString();
        m_TypeLabel.text = ActivityTab.ActivityTxtType;
        m_InfoLabel.text = StrDictionary.GetClientDictionaryString(CopyTab.IntroduceId);
        // The packed value holds a stamp as value / 1000 and the used count as value % 1000; e.g.
        // 12345 is stamp 12 with 345 uses.
        int CountData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MONDAY_KACAO_COUNT);
        int CountDay = CountData / 1000;
        int CopyCount = TimeCheckHelp.CheckRefreshTime(CountDay, ERefreshType.ERT_OnNewDay_FiveOClock);
        int CopyCountData = 0;
        // When CheckRefreshTime returns the stored stamp, the count still applies; any other
        // result discards it as 0.
        if(CountDay  == CopyCount)
            CopyCountData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MONDAY_KACAO_COUNT) % 1000;
        else
            CopyCountData = 0;
        // Remaining is CSBonusTimes minus the used count, clamped at 0; with 1 allowed and 1 used
        // the label reads 0/1. The denominator is fixed text, not CSBonusTimes.
        int nSurplusCount = CopyTab.CSBonusTimes - CopyCountData;
        if(nSurplusCount < 0)
        {
            nSurplusCount = 0;
        }
        m_CountLabel.text = nSurplusCount + "/1";
        m_GiftGrid.Reposition();
        m_GiftScrollView.ResetPosition();
    }
    /// <summary>
    /// Checks the level first. A leader sends the enter request, a member only gets a tip, and a
    /// player without a team is asked to build one for the copy's team platform.
    /// </summary>
    public void TeamBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.Sound_ClickOpenUi);
        var CopyTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(MoDuoCopySceneId);
        if (null == CopyTab)
        {
            return;
        }
        var mainPlayer = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (CopyTab.MinLvl > mainPlayer)
        {
            MessageTipManager.ShowTips(1671018);
            return;
        }
        if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
        {
            if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
            {
                CG_RequestGoToCopyScene sendMsg = new CG_RequestGoToCopyScene();
                sendMsg.CopySceneId = MoDuoCopySceneId;
                UIManager.CloseUI((int)EUIID.UIID_MODUOACTIVITY);
                NetworkSystem.Instance.SendMessage(sendMsg);
            }
            else{
                MessageTipManager.ShowTips(1662069);
                UIManager.CloseUI((int)EUIID.UIID_MODUOACTIVITY);
            }
        }
        else
        {
            string content = StrDictionary.GetClientDictionaryString(24023);
            MessageBoxLogic.OpenOKCancelBox(content, onOkClick: BuildTeam);
        }
    }
    /// <summary>
    /// Without a team, the team root opens and its callback starts auto matching, then closes this
    /// panel. A leader opens the target panel for the copy's platform, and a member is asked to
    /// leave the team.
    /// </summary>
    public void AutoBtnOnClick()
    {
        var CopyTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(MoDuoCopySceneId);
        if (null == CopyTab)
        {
            return;
        }
        if (!Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
        {
            UIManager.ShowUI((int)EUIID.UIID_TEAMROOT, delegate (bool bSyncc, object[] vParams)
            {
                // vParams[0] must be a boxed int, or the cast throws.
                int nTeamPlatForm = (int)vParams[0];
                TeamRootUILogic.AutoMatch(bSyncc, nTeamPlatForm);
                UIManager.CloseUI((int)EUIID.UIID_MODUOACTIVITY);
            }, CopyTab.TeamPlatformId);
        }
        else
        {
            if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
            {
                UIManager.ShowUI((int)EUIID.UIID_TEAMROOT, MyTeamUILogic.ShowTargetPanel, CopyTab.TeamPlatformId);
                UIManager.CloseUI((int)EUIID.UIID_MODUOACTIVITY);
            }
            else
            {
                string content = StrDictionary.GetClientDictionaryString(24009);
                MessageBoxLogic.OpenOKCancelBox(content, onOkClick: LeaveTeam);
            }
        }
    }
    /// <summary>
    /// OK handler of the leave prompt; requests quitting for the main player's GUID.
    /// </summary>
    public void LeaveTeam()
    {
        GameManager.gameManager.TeamManager.RequestQuitTeam(Singleton<ObjManager>.Instance.MainPlayer.GUID);
    }
    /// <summary>
    /// OK handler of the build prompt: re-reads the copy row and requests a team on its platform,
    /// or does nothing if the row is missing.
    /// </summary>
    public void BuildTeam()
    {
        var CopyTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(MoDuoCopySceneId);
        if (null == CopyTab)
        {
            return;
        }
        GameManager.gameManager.TeamManager.RequestBuildTeam(CopyTab.TeamPlatformId);
    }
}
