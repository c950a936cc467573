/*
 * Abstract base for mission panels. On Awake it registers for Event_UpdateMissionList, attaches
 * the details view to the child "Right" and calls the subclass's UpdateMissionInfo, which runs
 * again on every list update. SetCurrentMission stores a unit, and ResetMission pushes the tab
 * type and that unit into the details view.
 */
using Shark;

public abstract class MissionLogic_Base : ComponentBase
{
    public MissionLogic_Infos m_MissionInfos;
    public MissionType MissionType;
    protected MissionUnit m_CurrentMissionUnit;
    public override void Awake()
    {
        OnEnable();
        m_MissionInfos = CheckAndAddComp<MissionLogic_Infos>(transform.Find("Right").gameObject, true);

        UpdateMissionInfo();
    }

    public override void OnEnable()
    {
        UIManager.CloseAllTipUI();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMissionList, UpdateMissionInfo);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMissionList, UpdateMissionInfo);
    }
    public void ResetMission()
    {
        m_MissionInfos.Init(MissionType, m_CurrentMissionUnit);
    }
    protected abstract void UpdateMissionInfo();
    public virtual void SetCurrentMission(MissionUnit vMissionUnit)
    {
        m_CurrentMissionUnit = vMissionUnit;
    }
}
