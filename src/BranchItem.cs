/*
 * Shows one branch mission entry in a list: a label with the mission name, a selected or
 * unselected background, and one of four state markers. Init binds the entry to a mission logic
 * and a mission unit. A click makes that unit the current mission, turns off auto-select and
 * highlights this entry. SetSelect refreshes both the highlight and the state markers, so it is
 * also the way to redraw the state.
 */
using Shark;
using UnityEngine;

public class BranchItem : ComponentBase
{
    public UILabel m_Label;
    private GameObject m_Select;
    private GameObject m_Bg;

    private GameObject m_Invalid;
    private GameObject m_Accepted;
    private GameObject m_Completed;
    private GameObject m_Failed;

    private MissionLogic_Other m_MissionLogic;
    private MissionUnit m_MissionUnit;

    /// <summary>
    /// Reports -1 while no unit is bound, for example before Init or after Init with null.
    /// </summary>
    public int MissionId => m_MissionUnit == null ? -1 : m_MissionUnit.MissionId;

    public override void Awake()
    {
        InitAttr();
    }

    private void InitAttr()
    {
        // Reads the entry's own AttributeList. Label slot 0 and object slots 0 to 5 must follow
        // the order below.
        var attr = gameObject.GetComponent<AttributeList>();
        m_Label = attr.m_lstLabel[0];
        m_Select = attr.m_lstGameObj[0];
        m_Bg = attr.m_lstGameObj[1];

        m_Invalid = attr.m_lstGameObj[2];
        m_Accepted = attr.m_lstGameObj[3];
        m_Completed = attr.m_lstGameObj[4];
        m_Failed = attr.m_lstGameObj[5];

        // The whole entry is the click target, through the UIButton on the same object.
        gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnBranchClick));
    }

    /// <summary>
    /// The unit may be null, leaving the label and the state markers as they were.
    /// </summary>
    public void Init(MissionLogic_Other vMissionLogic, MissionUnit vMissionUnit)
    {
        m_MissionLogic = vMissionLogic;
        m_MissionUnit = vMissionUnit;

        if (m_MissionUnit != null)
        {
            var MissionCfg = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(m_MissionUnit.MissionId);
            if (MissionCfg != null)
            {
                // If the dictionary has no row for the mission id, the label keeps its previous
                // text.
                m_Label.text = MissionCfg.MissionName;
            }
        }
        // Every Init resets the entry to unselected, which also redraws the state markers for the
        // new unit.
        SetSelect(false);
    }

    /// <summary>
    /// Clicking an empty entry does nothing. This entry only selects itself; other entries are not
    /// deselected here.
    /// </summary>
    public void OnBranchClick()
    {
        if (m_MissionUnit != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);

            m_MissionLogic.SetCurrentMission(m_MissionUnit);
            m_MissionLogic.m_bAutoSelect = false;
            SetSelect(true);
        }
    }

    public void SetSelect(bool bSelect)
    {
        // The selected highlight and the plain background are mutually exclusive. The label colour
        // switches between two NGUI colour tags.
        m_Select.SetActive(bSelect);
        m_Bg.SetActive(!bSelect);
        UIManager.SetLabelColor(m_Label, bSelect ? "[2D303Cff]" : "[B8D7FFff]");

        // 更新展示状态
        if (m_MissionUnit == null)
        {
            return;
        }
        // Each of the four listed states shows exactly its own marker. Any other state leaves the
        // markers as they were.
        switch (m_MissionUnit.State)
        {
            case EMission_State.eMissionState_Invalid:
                m_Accepted.SetActive(false);
                m_Invalid.SetActive(true);
                m_Completed.SetActive(false);
                m_Failed.SetActive(false);
                break;
            case EMission_State.eMissionState_Accepted:
                m_Accepted.SetActive(true);
                m_Invalid.SetActive(false);
                m_Completed.SetActive(false);
                m_Failed.SetActive(false);
                break;
            case EMission_State.eMissionState_Completed:
                m_Accepted.SetActive(false);
                m_Invalid.SetActive(false);
                m_Completed.SetActive(true);
                m_Failed.SetActive(false);
                break;
            case EMission_State.eMissionState_Failed:
                m_Accepted.SetActive(false);
                m_Invalid.SetActive(false);
                m_Completed.SetActive(false);
                m_Failed.SetActive(true);
                break;
        }
    }
}
