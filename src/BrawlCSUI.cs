/*
 * Fills an activity panel from two table rows and the player's mission data, then handles its
 * reward, close and enter buttons. Awake wires widgets and buttons by attribute-list index. It
 * shows the time text, open-time type and up to three reward icons from activity row 9. From
 * scene-limit row 60 it shows the level, the description and the remaining attempts, and it
 * chooses which of the two enter buttons is visible; that visible button later decides how
 * EnterBtnOnClick reacts. A reward-state event, registered in OnEnable and removed in OnDisable,
 * toggles a UI effect through RefreshRewardState.
 */
using UnityEngine;
using System.Text;
using Shark;
using System.Collections.Generic;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Item;
using UnityEngine.UI;

/// <summary>
/// 乱斗场UI
/// </summary>
public class BrawlCSUI : ComponentBase
{
    private UILabel m_TimeLabel = null;
    private UILabel m_CountLabel = null;
    private UILabel m_TypeLabel = null;
    private UILabel m_LevelLabel = null;
    private UILabel m_DescLabel = null;
    private UIItemCtrl m_itemCtrl1 = null;
    private UIItemCtrl m_itemCtrl2 = null;
    private UIItemCtrl m_itemCtrl3 = null;
    private GameObject m_BtnEnable = null;
    private GameObject m_BtnDisable = null;
    private GameObject m_RewardEffect = null;
    /// <summary>
    /// Used both as the effect asset name under WSUIeffect/ and as the group name that OnDisable
    /// passes to RemoveByGroupName, so the two uses must stay the same string.
    /// </summary>
    private string RewardEffectName = "WS_ui_canyujiang_01";
    /// <summary>
    /// Computed once in Awake and passed unchanged to each ChangeItem call for the three reward
    /// icons.
    /// </summary>
    private int m_bitNum = 0;

    private void SetAttributes()
    {
    }

    public override void Awake()
    {
        SetAttributes();
        AttributeList tAttrList = GetAttrList();
        // Widget slots are fixed by index in the attribute list: labels 0 to 4, game objects 3 to
        // 5 for reward items, 6 and 7 for the two enter buttons and 8 for the effect anchor, so
        // reordering the prefab's lists breaks these lookups.
        m_TimeLabel = tAttrList.m_lstLabel[0];
        m_CountLabel = tAttrList.m_lstLabel[1];
        m_TypeLabel = tAttrList.m_lstLabel[2];
        m_LevelLabel = tAttrList.m_lstLabel[3];
        m_DescLabel = tAttrList.m_lstLabel[4];
        m_BtnEnable = tAttrList.m_lstGameObj[6];
        m_BtnDisable = tAttrList.m_lstGameObj[7];
        m_RewardEffect = tAttrList.m_lstGameObj[8];

        m_itemCtrl1 = CheckAndAddComp<UIItemCtrl>(tAttrList.m_lstGameObj[3].gameObject);
        m_itemCtrl2 = CheckAndAddComp<UIItemCtrl>(tAttrList.m_lstGameObj[4].gameObject);
        m_itemCtrl3 = CheckAndAddComp<UIItemCtrl>(tAttrList.m_lstGameObj[5].gameObject);

        List<UIButton> tempBtnList = tAttrList.m_lstUIButton;
        // Button 0 requests the reward, button 1 closes the panel and button 2 tries to enter.
        tempBtnList[0].onClick.Add(new EventDelegate(RewardBtnOnClick));
        tempBtnList[1].onClick.Add(new EventDelegate(CloseBtnOnClick));
        tempBtnList[2].onClick.Add(new EventDelegate(EnterBtnOnClick));

        //加载道具
        m_bitNum = Utils.GetBitNumOfItemShowTypeList(10002);

        tAttrList.m_lstGameObj[0].GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(42005);
        tAttrList.m_lstGameObj[1].SetActive(false);

        //时间字符串
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(9);
        if(null != tab)
        {
            m_TimeLabel.text = tab.TxtTips;
            // OpenTimeType 0 selects one dictionary string and any other value selects the other.
            m_TypeLabel.text = tab.OpenTimeType == 0 ? StrDictionary.GetClientDictionaryString(2003210) : StrDictionary.GetClientDictionaryString(2003211);

            // Reads the first three reward ids, so RewardIDList must hold at least three entries;
            // a missing item row leaves that icon unchanged, and each CItem carries only the item
            // id.
            Tab_CommonItem tabItem1 = DataInstance<Tab_CommonItem>.Instance.GetDataById(tab.RewardIDList[0]);
            if (tabItem1!=null)
            {
                CItem tempItem = new CItem();
                tempItem.ItemId = tabItem1.Id;
                m_itemCtrl1.ChangeItem(tempItem, m_bitNum);
                m_itemCtrl1.SetBtnOnClickNoneBtnAndNoneGetPath();
            }

            Tab_CommonItem tabItem2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(tab.RewardIDList[1]);
            if (tabItem2 != null)
            {
                CItem tempItem = new CItem();
                tempItem.ItemId = tabItem2.Id;
                m_itemCtrl2.ChangeItem(tempItem, m_bitNum);
                m_itemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
            }

            Tab_CommonItem tabItem3 = DataInstance<Tab_CommonItem>.Instance.GetDataById(tab.RewardIDList[2]);
            if (tabItem3 != null)
            {
                CItem tempItem = new CItem();
                tempItem.ItemId = tabItem3.Id;
                m_itemCtrl3.ChangeItem(tempItem, m_bitNum);
                m_itemCtrl3.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }

        //场景限制表格
        Tab_CopySceneLimit limitTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(60);
        if(null != limitTab)
        {
            m_LevelLabel.text = limitTab.MinLvl.ToString();
            m_DescLabel.text = StrDictionary.GetClientDictionaryString(limitTab.IntroduceId);

            // Both buttons are hidden first so that the branch below shows exactly one of them.
            m_BtnEnable.SetActive(false);
            m_BtnDisable.SetActive(false);

            // The mission value packs a stamp and a count: value / 100 is the stamp and value %
            // 100 the attempts used, e.g. 1234503 gives stamp 12345 and 3 attempts.
            int onceMissionTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)limitTab.MDId);
            int tempTimes = onceMissionTimes % 100;

            // If CheckRefreshTime returns something other than the stored stamp, the stored count
            // is treated as 0.
            int nowDate = TimeCheckHelp.CheckRefreshTime(onceMissionTimes / 100, ERefreshType.ERefreshType_Day);
            if (onceMissionTimes / 100 != nowDate)
                tempTimes = 0;

            StringBuilder sb = MyStrBuilder.Get();
            // The text uses NGUI color tags; with AttendTimes 3 and 3 attempts used the label
            // reads 0/3 with the 0 in red and the disabled button shown, while 1 used gives 2/3
            // and the enabled button.
            if (tempTimes >= limitTab.AttendTimes)
            {
                sb.Append("[FF0A0A]");
                sb.Append(limitTab.AttendTimes-tempTimes);
                sb.Append("[-][CCD5E5]/");
                sb.Append(limitTab.AttendTimes);
                sb.Append("[-]");
                m_BtnDisable.SetActive(true);
            }
            else
            {
                sb.Append("[CCD5E5]");
                sb.Append(limitTab.AttendTimes - tempTimes);
                sb.Append("/");
                sb.Append(limitTab.AttendTimes);
                sb.Append("[-]");
                m_BtnEnable.SetActive(true);
            }

            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_CountLabel.text = str;

            // false makes the effect follow the mission flag rather than being forced off; this
            // only runs when row 60 exists.
            RefreshRewardState(false);
        }
        // Registers the refresh listener directly from Awake.
        OnEnable();
    }

    public override void OnDestroy()
    {
        // Unregisters the event and removes the effect group before the references are cleared.
        OnDisable();
        m_TimeLabel = null;
        m_CountLabel = null;
        m_TypeLabel = null;
        m_LevelLabel = null;
        m_DescLabel = null;

        m_itemCtrl1 = null;
        m_itemCtrl2 = null;
        m_itemCtrl3 = null;

        m_BtnEnable = null;
        m_BtnDisable = null;
        m_RewardEffect = null;
    }

    public void RewardBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The request sets no fields, so only the message type identifies it.
        CG_GetBrawlReward cg_GetBrawlReward = new CG_GetBrawlReward();
        NetworkSystem.Instance.SendMessage(cg_GetBrawlReward);
    }

    public void CloseBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.BrawlCSUI);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void EnterBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // Checks run in order: attempts used up (read from which button Awake showed), membership
        // in a team, RunningScene equal to 54, then the activity time window; only the last path
        // sends the enter request.
        if (m_BtnDisable.activeSelf)
        {
            MessageTipManager.ShowTips(42004);
        }
        else if (GameManager.gameManager.TeamManager.TeamId > 0)
        {
            // OK calls RequestQuitTeam; no enter request is sent from this branch.
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1062), "", GameManager.gameManager.TeamManager.RequestQuitTeam, null, 54);
        }
        else if (GameManager.gameManager.RunningScene == 54)
        {
            MessageTipManager.ShowTips(24021);
        }
        else
        {
            if (!IsInActivityTime())
            {
                MessageTipManager.ShowTips(3369);
                return;
            }

            CG_EnterBrawlCS cg_EnterBrawlCS = new CG_EnterBrawlCS();
            NetworkSystem.Instance.SendMessage(cg_EnterBrawlCS);
        }
    }

    private bool IsInActivityTime()
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(9);
        if (tab == null)
        {
            return false;
        }

        // Begin and end lists are paired by index, so EndTimeList needs at least as many entries
        // as OpenTimeList; any pair whose begin and end checks both pass returns true, and an
        // empty list returns false.
        for (int i = 0; i < tab.OpenTimeList.Count; i++)
        {
            bool r1 = TimeCheckHelp.Instance.IsTrigger_BeginTime((ETimeType)tab.OpenTimeType, tab.OpenTimeList[i]);
            bool r2 = TimeCheckHelp.Instance.IsTrigger_EndTime((ETimeType)tab.OpenTimeType, tab.EndTimeList[i]);
            if (r1 && r2)
            {
                return true;
            }
        }

        return false;
    }

    public void RefreshRewardState(bool force)
    {
        // force true hides the effect without reading mission data.
        if(force)
        {
            m_RewardEffect.SetActive(false);
            return;
        }

        // Only a mission value of exactly 1 shows the effect; any other value hides it.
        if(1 == GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_CSSJJ))
        {
            StringBuilder str = MyStrBuilder.Get();
            str.Append("WSUIeffect/");
            str.Append(RewardEffectName);
            string effectPath = str.ToString();
            MyStrBuilder.Recycle(str);
            // Creates the effect under m_RewardEffect in the group RewardEffectName, the group
            // that OnDisable later removes.
            EffectManager.Instance.CreateEffect(effectPath, m_RewardEffect, 0, RewardEffectName);

            m_RewardEffect.SetActive(true);
        }
        else
        {
            m_RewardEffect.SetActive(false);
        }
    }

    public override void OnEnable()
    {
        // The bool listener type matches the force parameter of RefreshRewardState.
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_RefreshBrawlRewardState, RefreshRewardState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_RefreshBrawlRewardState, RefreshRewardState);
        EffectManager.Instance.RemoveByGroupName(RewardEffectName);
    }
}
