/*
 * Manages the take-off button on the ground layout. Clicking it toggles the player's flight mode.
 * Event_IsOpenlyBtn shows or hides it, subject to the fly function being unlocked.
 * Event_FlyShowLandUI restores the ground HUD by showing or closing the skill, joystick and fly
 * roots.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;

public class FlyTakeOffLogic : ComponentBase
{
    GameObject m_FlyBtn = null;
    public override void Awake()
    {
        m_FlyBtn = transform.Find("TakeoffButton").gameObject;
        if (m_FlyBtn)
        {
            this.CheckAndAddComp<FunctionOpen>(m_FlyBtn);
        }
        UIButton btn = m_FlyBtn.GetComponent<UIButton>();
        btn.onClick.Add(new EventDelegate(OnBtnClick));
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_IsOpenlyBtn, IsCloseFlyBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_FlyShowLandUI, ShowLandUI);
        // Enabling while on the ground applies the ground layout at once instead of waiting for
        // the event.
        if (!Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ShowLandUI();
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_FlyShowLandUI, ShowLandUI);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_IsOpenlyBtn, IsCloseFlyBtn);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    void ShowLandUI()
    {
        if (!GameManager.gameManager.GuideManager.ShowNeedUI())
        {
            if(!Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
                CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillRoot);
        }
        // Scene 57 hides the skill and joystick roots; any other scene shows the joystick. The
        // skill root above is shown only when the guide does not claim the UI and the player is
        // not flying.
        if (GameManager.gameManager.RunningScene == 57)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseSkillRoot);
            CEventManager.Instance.FireEvent(EEventType.Event_CloseJoyStickRoot);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowJoyStickRoot);
        }
        if(!Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
            CEventManager.Instance.FireEvent(EEventType.Event_CloseFlyRoot);
    }

    public void IsCloseFlyBtn(bool IsOpen)
    {
        // IsOpen is honored only when the fly bit is set in the function-open flags; otherwise the
        // button stays hidden whatever is asked.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)ESystemOpenFlag.ESOF_FLY))
        {
            m_FlyBtn.SetActive(IsOpen);
        }
        else
        {
            m_FlyBtn.SetActive(false);
        }
    }

    public void OnBtnClick()
    {
        Obj_MainPlayer player = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (player != null)
        {
            player.ChangeFlyModelClick();
        }
    }
}
