using Games.LogicObj;
using UnityEngine;

/// <summary>
/// The target panel of a selected monster or boss on the main UI: its name (label 0), level
/// (label 1) and HP as current/max (label 2), refreshed every frame (its own update timer) while a target is selected.
/// </summary>
public class TargerInfoBossLogic : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private UILabel m_HpLabel;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_NameLabel = attr.m_lstLabel[0];
        m_LevelLabel = attr.m_lstLabel[1];
        m_HpLabel = attr.m_lstLabel[2];
        // The main UI runs on an update timer and does not update its parts, so the panel has its own.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        Obj_Character target = mainPlayer != null ? mainPlayer.SelectTarget : null;
        if (target == null || target.BaseAttr == null)
        {
            return;
        }
        UIManager.SetLabel(m_NameLabel, target.BaseAttr.RoleName);
        UIManager.SetLabel(m_LevelLabel, target.BaseAttr.Level.ToString());
        UIManager.SetLabel(m_HpLabel, target.BaseAttr.CurHp + "/" + target.BaseAttr.HpMax);
    }
}
