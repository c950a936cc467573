/*
 * Tip popup for a change-job skill. It fills its labels, icon and position whenever
 * Event_ChangeJobSkillTip fires with five values. It starts listening in OnEnable and stops in
 * OnDestroy. The close button closes the popup through UIManager.
 */
using Shark;
using UnityEngine;
using UnityEngine.UI;


public class ChangeJobSkillTip : ComponentBase
  {
    public UILabel m_SkillName;
    public UILabel m_SkillDesc;
    public UILabel m_Condition;
    public UISprite m_Icon;
    /// <summary>
    /// Binds labels 0 to 2 (name, description, condition), sprite 0 and close button 0. It then
    /// calls OnEnable directly so the listener is registered from Awake.
    /// </summary>
    public override void Awake()
    {
      AttributeList attrList = GetAttrList();
      m_SkillName = attrList.m_lstLabel[0];
      m_SkillDesc = attrList.m_lstLabel[1];
      m_Condition = attrList.m_lstLabel[2];
      m_Icon = attrList.m_lstSprite[0];
      attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseTip));
      OnEnable();
    }

    public override void OnEnable()
    {
      CEventManager.Instance.RegisterEvent<string, string, string, string, Vector3>(EEventType.Event_ChangeJobSkillTip, Init);
    }

    /// <summary>
    /// The handler is removed only on destroy, not when the popup is disabled.
    /// </summary>
    public override void OnDestroy()
    {
      CEventManager.Instance.UnRegisterEvent<string, string, string,string,Vector3>(EEventType.Event_ChangeJobSkillTip, Init);
    }

    void CloseTip()
    {
      UIManager.CloseUI(UIInfo.ChangeJobSkillTip);
    }

    /// <summary>
    /// Applies values in parameter order: name, description, condition, icon, then position. The
    /// position is assigned as the world position.
    /// </summary>
    public void Init(string vSkillName, string vDesc, string vCondition, string vIcon,Vector3 pos)
    {
      m_SkillName.text = vSkillName;
      m_SkillDesc.text = vDesc;
      m_Condition.text = vCondition;
      m_Icon.spriteName = vIcon;
      transform.position = pos;

    }
  }
