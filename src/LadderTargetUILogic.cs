/*
 * Keeps the ladder versus bar in step with two HP sources: the local player's attribute data in
 * the player data pool, and the main player's selected target. Awake binds the widgets by fixed
 * index and subscribes to three events, which OnDestroy removes with the same signatures. The
 * event handlers push fresh values at once, and the per-second Update re-reads both sides, so a
 * missed event or a changed selection is still caught.
 */
using Games.LogicObj;
using Shark;
using UnityEngine;

/// <summary>
/// 天梯对战时主界面顶部的对阵栏：己方（主角）与对手（主角选中的目标）的名字、等级和血量，
/// Event_ShowLadderMainUI 时初始化，血量在主角血量变化（Event_UpdateMainPlayerHp）、对手血量变化
/// （Event_UpdateTargetHp_Other）时刷新，并每秒校正一次。
/// AttributeList：标签 0 我的名字，1 我的等级，2 我的血量，3 对手名字，4 对手等级，5 对手血量；
/// 精灵 0 我的血条，1 对手血条。
/// </summary>
public class LadderTargetUILogic : ComponentBase
{
    private UILabel m_MyName;
    private UILabel m_MyLevel;
    private UILabel m_MyHp;
    private UILabel m_TargetName;
    private UILabel m_TargetLevel;
    private UILabel m_TargetHp;
    private UISprite m_MyHpBar;
    private UISprite m_TargetHpBar;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_MyName = attrList.m_lstLabel[0];
        m_MyLevel = attrList.m_lstLabel[1];
        m_MyHp = attrList.m_lstLabel[2];
        m_TargetName = attrList.m_lstLabel[3];
        m_TargetLevel = attrList.m_lstLabel[4];
        m_TargetHp = attrList.m_lstLabel[5];
        m_MyHpBar = attrList.m_lstSprite[0];
        m_TargetHpBar = attrList.m_lstSprite[1];
        // Drives Update once per second, so a newly selected target's HP shows within a second.
        // Its name and level change only on the next InitPanel.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowLadderMainUI, InitPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerHp, UpdateMyHp);
        // OnDestroy unregisters with the same type arguments and handler.
        CEventManager.Instance.RegisterEvent<int, long, long>(EEventType.Event_UpdateTargetHp_Other, OnTargetHp);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowLadderMainUI, InitPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerHp, UpdateMyHp);
        CEventManager.Instance.UnRegisterEvent<int, long, long>(EEventType.Event_UpdateTargetHp_Other, OnTargetHp);
    }

    public override void Update()
    {
        // Own HP comes from the player data pool's AttrData, not from the main player object.
        UpdateMyHp();
        Obj_Character target = GetTarget();
        if (target != null && target.BaseAttr != null)
        {
            SetHp(m_TargetHp, m_TargetHpBar, target.BaseAttr.CurHp, target.BaseAttr.HpMax);
        }
    }

    private Obj_Character GetTarget()
    {
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        return player != null ? player.SelectTarget : null;
    }

    private void InitPanel()
    {
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player != null && player.BaseAttr != null)
        {
            UIManager.SetLabel(m_MyName, player.BaseAttr.RoleName);
            UIManager.SetLabel(m_MyLevel, player.BaseAttr.Level.ToString());
        }
        UpdateMyHp();
        // Without a selected target, the target labels keep whatever they showed before.
        Obj_Character target = GetTarget();
        if (target != null && target.BaseAttr != null)
        {
            UIManager.SetLabel(m_TargetName, target.BaseAttr.RoleName);
            UIManager.SetLabel(m_TargetLevel, target.BaseAttr.Level.ToString());
            SetHp(m_TargetHp, m_TargetHpBar, target.BaseAttr.CurHp, target.BaseAttr.HpMax);
        }
    }

    private void UpdateMyHp()
    {
        RoleAttrData attr = GameManager.gameManager.PlayerDataPool.AttrData;
        if (attr != null)
        {
            SetHp(m_MyHp, m_MyHpBar, attr.CurHp, attr.MaxHP);
        }
    }

    private void OnTargetHp(int nServerId, long nCurHp, long nMaxHp)
    {
        Obj_Character target = GetTarget();
        // Only the currently selected target's HP is shown; events for other objects are ignored
        // by ServerID.
        if (target != null && target.ServerID == nServerId)
        {
            SetHp(m_TargetHp, m_TargetHpBar, nCurHp, nMaxHp);
        }
    }

    private static void SetHp(UILabel label, UISprite bar, long nCur, long nMax)
    {
        // Both numbers are formatted by Utils.GetHpString with its second argument true, and the
        // label is set even when the maximum is zero.
        UIManager.SetLabel(label, Utils.GetHpString(nCur, true) + "/" + Utils.GetHpString(nMax, true));
        // A zero or negative maximum leaves the bar as it was instead of dividing by it. Otherwise
        // the ratio is clamped: 7500 of 10000 fills 0.75, and 12000 of 10000 fills 1.
        if (nMax > 0)
        {
            bar.fillAmount = Mathf.Clamp01((float)nCur / nMax);
        }
    }
}
