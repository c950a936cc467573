/*
 * Shows one racing mission row: a description of progress against the next stage target, a reward
 * icon, and a go-to, claim or completed state. InitInfo reads the mission's table row, works out
 * the next unclaimed stage from the server's list of claimed stages, and sets OrderNum, which the
 * task panel's grid comparer uses to sort rows. The go-to button jumps to the UI named in the
 * table row, and the claim button sends a reward request.
 */
using DG.Tweening.Core.Easing;
using Games.GlobeDefine;
using Games.Item;
using Games.Mission;
using Shark;
using UnityEngine;
using Random = UnityEngine.Random;

public class RacingTaskItemLogic : ComponentBase
{
    /// <summary>
    /// Sort key read by RacingTaskLogic.MissionCompareTo: the ID for claimable rows, 1000000 plus
    /// the ID for unfinished rows and 2000000 plus the ID for completed rows. Ascending order
    /// therefore puts claimable rows first, as long as IDs stay below 1000000. It stays -1 until an
    /// InitInfo call gets past its early returns.
    /// </summary>
    public int OrderNum = -1;
    
    private GameObject m_AwardItem;

    private GameObject m_GetIcon;

    private UILabel m_DescLabel;
    private GameObject m_GoToBtn;
    private GameObject m_GetBtn;

    private UIItemCtrl m_AwardItemCtrl;


    private Tab_XingYuTicketMission _XingYuTicketMission;
    private int m_BitNum;

    public override void Awake()
    {
        InitInspector();
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_AwardItem = attrList.m_lstGameObj[0];
        m_AwardItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AwardItem);
        m_GetIcon = attrList.m_lstGameObj[1];

        m_DescLabel = attrList.m_lstLabel[0];

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(GoToBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(GetBtnClick));
        m_GoToBtn = attrList.m_lstUIButton[0].gameObject;
        m_GetBtn = attrList.m_lstUIButton[1].gameObject;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(18002);
    }

    public void InitInfo(SMDStarCraftMissionData sMDStarCraftMission)
    {
        if (sMDStarCraftMission == null)
            return;
        Tab_XingYuTicketMission tabData =
            DataInstance<Tab_XingYuTicketMission>.Instance.GetDataById(sMDStarCraftMission.StarCraftMissionId);
        if (tabData == null)
            return;
        _XingYuTicketMission = tabData;
        int curStageIndex = -1;
        // The loop keeps only the last claimed stage index. With an empty list curStageIndex stays
        // -1, so the next stage is 0.
        for (int j = 0; j < sMDStarCraftMission.RewardStageIDs.Count; j++)
        {
            curStageIndex = sMDStarCraftMission.RewardStageIDs[j];
        }

        // All stages are claimed here, so the index steps back one and the +1 lookups below show
        // the final stage. For StageCount 3 and claimed stages 0, 1, 2, curStageIndex goes from 2
        // to 1 and StageList[2] is shown.
        if (curStageIndex == tabData.StageCount - 1)
        {
            curStageIndex--;
            if(m_GoToBtn.activeSelf)m_GoToBtn.SetActive(false);
            if(m_GetBtn.activeSelf)m_GetBtn.SetActive(false);
            if(!m_GetIcon.activeSelf)m_GetIcon.SetActive(true);
            OrderNum = 2000000 + tabData.ID;
        }
        else
        {
            if(m_GetIcon.activeSelf)m_GetIcon.SetActive(false);
            // The row becomes claimable once current progress reaches the next stage's target.
            if (sMDStarCraftMission.CurProgress >= tabData.StageList[curStageIndex+1])
            {
                if (m_GoToBtn.activeSelf) m_GoToBtn.SetActive(false);
                if(!m_GetBtn.activeSelf)m_GetBtn.SetActive(true);
                OrderNum = tabData.ID;
            }
            else
            {
                if(!m_GoToBtn.activeSelf)m_GoToBtn.SetActive(true);
                if(m_GetBtn.activeSelf)m_GetBtn.SetActive(false);
                //1000000
                OrderNum = 1000000 + tabData.ID;
            }
        }

        m_DescLabel.text = string.Format(tabData.MissionDesc, sMDStarCraftMission.CurProgress, tabData.StageList[curStageIndex+1]);
        
        int rate = GameManager.gameManager.XingYuRacingManager.MenPiaoRate;
        //奖励
        CItem cItem = m_AwardItemCtrl.Item;
        if (cItem == null)
        {
            cItem = new CItem();
        }

        cItem.CleanUp();
        cItem.ItemId = 160400001;
        // The reward count is the stage reward scaled by MenPiaoRate as a percent, then truncated:
        // 50 at rate 150 gives 75, and 33 at rate 150 gives 49.5, which becomes 49.
        float value = tabData.StageRewardList[curStageIndex + 1] * rate / 100f;
        cItem.ItemCount = (int)value;
        m_AwardItemCtrl.ChangeItem(cItem, m_BitNum);
        m_AwardItemCtrl.SetBtnOnClickNoneBtn();
    }

    private void GoToBtnClick()
    {
        // Closes the task panel first, then opens the target UI. The callback adds UiNum to the UI
        // cache and, for the three role panels, fires a tab-select event with it.
        UIManager.CloseUI(UINameConst.UIRacingTask);
        //Tab_XingYuTicketMission.UI 打开对应界面  星域远征界面需要额外打开活动界面
        UIManager.ShowUI((UINameConst) _XingYuTicketMission.UI, (arg1, arg2) =>
        {
            UIManager.AddCacheUIInfo(_XingYuTicketMission.UiNum);
            if (_XingYuTicketMission.UI == (int) UINameConst.UIRoleMountUpgrade ||
                _XingYuTicketMission.UI == (int) UINameConst.UIRoleStarPanel ||
                _XingYuTicketMission.UI == (int) UINameConst.UIRoleStarUpItem)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, _XingYuTicketMission.UiNum);
            }

            if (_XingYuTicketMission.UI == (int) UINameConst.UIActive)
            {
                Tab_ActivityBase tabData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(37);
                if (tabData != null)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_Exp,tabData);
                }
            }
        });
    }

    private void GetBtnClick()
    {
        CG_XingYuReward_Ask message = new CG_XingYuReward_Ask();
        message.RewardType = 1;
        // Claims by mission table ID with reward type 1; ticket bonus rows use type 2.
        message.Id = _XingYuTicketMission.ID;

        NetworkSystem.Instance.SendMessage(message);
    }
}
