/*
 * Holds the copy scene stage view. Awake finds the mission/team panel, the evaluation panel and an
 * optional top-left menu among the child objects. Two bool events then show or move the evaluation
 * panel, and showing is refused unless the mission panel's CopySceneStagePanel is active.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using Common;
using GfxModule.Missions;
using Games.LogicObj;
using Games;

public class MissionCSStage : ComponentBase
{
    public override void Awake()
    {
        RightMissionPanel = this.CheckAndAddComp<SwitchMissionTeamUILogic>(transform.Find("MissionAndTeam").gameObject);
        CSEvaluetionPanel = this.CheckAndAddComp<CSEvaluetion>(transform.Find("CSEvaluetion").gameObject);
        CSEvaluetionPanel.gameObject.SetActive(true);

        var tran = this.transform.Find("TopLeftMenu");
        if(null != tran)
        {
            TopLeftMenuUILogic = this.CheckAndAddComp<TopLeftMenuUILogic>(tran.gameObject);
        }

        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool> (EEventType.Event_ShowCSEvaluetion, OpenCSEvaluetion);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_MoveCSEvaluetion, MoveCSEvaluetion);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowCSEvaluetion, OpenCSEvaluetion);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_MoveCSEvaluetion, MoveCSEvaluetion);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void OpenCSEvaluetion(bool bShow)
    {
        if (bShow && !RightMissionPanel.CopySceneStagePanel.gameObject.activeSelf)
            return;
        // Hiding always applies; showing also moves the panel back to its docked position.
        CSEvaluetionPanel.gameObject.SetActive(bShow);
        if (bShow)
        {
            MoveCSEvaluetion(false);
        }
    }

    public void MoveCSEvaluetion(bool bMove)
    {
        if(bMove)
        {
            // true parks the panel at x -1000; false returns it to 515, -15.
            CSEvaluetionPanel.transform.localPosition = new Vector3(-1000, 0, 0);
        }
        else
        {
            CSEvaluetionPanel.transform.localPosition = new Vector3(515, -15, 0);
        }
    }

    private SwitchMissionTeamUILogic RightMissionPanel = null;
    private CSEvaluetion CSEvaluetionPanel = null;

    TopLeftMenuUILogic TopLeftMenuUILogic = null;
}
