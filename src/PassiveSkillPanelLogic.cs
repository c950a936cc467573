/*
 * Shows a short tip each time a new passive skill arrives. The event handler looks the skill up,
 * fills icon and name, shows the tip and restarts the hide timer, whose callback hides the tip
 * again.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 主界面中部的被动技能提示：获得新的被动技能（Event_AddNewPassiveSkill 带技能编号）时显示其图标
/// 与名字（Tab_PassiveSkillBase），ShowTime 秒后收起；主界面通过 SetRootObjActive 显示或隐藏
/// 整个面板。AttributeList：物体 0 提示节点；精灵 0 技能图标；标签 0 技能名。
/// </summary>
public class PassiveSkillPanelLogic : ComponentBase
{
    public const float ShowTime = 3f;

    private GameObject m_TipObj;
    private UISprite m_SkillIcon;
    private UILabel m_SkillName;
    /// <summary>
    /// Id of the pending hide timer, or -1 when none is pending.
    /// </summary>
    private int m_HideTimer = -1;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_TipObj = attrList.m_lstGameObj[0];
        m_SkillIcon = attrList.m_lstSprite[0];
        m_SkillName = attrList.m_lstLabel[0];
        m_TipObj.SetActive(false);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_AddNewPassiveSkill, ShowNewPassiveSkill);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_AddNewPassiveSkill, ShowNewPassiveSkill);
    }

    private void ShowNewPassiveSkill(int nSkillId)
    {
        Tab_PassiveSkillBase tab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nSkillId);
        // An id missing from the table is ignored, leaving any tip already on screen and its timer
        // as they were.
        if (tab == null)
        {
            return;
        }
        m_SkillIcon.spriteName = tab.Icon;
        UIManager.SetLabel(m_SkillName, tab.Name);
        m_TipObj.SetActive(true);
        // The earlier timer is dropped first, so a second skill gained inside ShowTime stays up
        // for its own full time instead of vanishing when the first timer fires.
        RemoveTimer(m_HideTimer);
        m_HideTimer = CreateAndAddTimer(ShowTime, 0f, 1, false, OnHideTime);
    }

    private void OnHideTime(object o)
    {
        m_HideTimer = -1;
        m_TipObj.SetActive(false);
    }
}
