/*
 * Drives the in-flight HUD: speed-up toggle, land buttons, hold-to-rise and hold-to-sink buttons
 * and a wing-power bar. Button handlers check the main player's flying state and blocking
 * conditions before acting. Press state set in OnPress is read each frame by Update, which keeps
 * calling FlyUpDown until release. The power bar refreshes only when the current-to-max ratio
 * changes and switches to low-power sprites below 20 percent. Events open the sky layout, update
 * the speed buttons and close the bar; their handlers are registered in OnEnable, which Awake also
 * calls directly.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;

public class FlyRootLogic : ComponentBase
{

    /// <summary>
    /// isUpPressing and isDownPressing are set by OnPress and read every frame; up wins when both
    /// are set.
    /// </summary>
    bool isSelect = false;
    bool isUpPressing = false;
    bool isDownPressing = false;
    private string DICTSTR_CANNOT_FLY_INCOMBAT;
    private string DICTSTR_CANNOT_LAND;
    private string DICTSTR_CANNOT_FLY_INSCENE;
    private float BLUR_SPEED;

    Transform land;
	UIButton speedUpButton;
	UIButton speedDownButton;
	UIButton landButton;
    UIButton landDownButton;
    UIButton upButton;
    UIButton downButton;

    UISlider ProgresSlider;
    UILabel pointLabel;

    UISprite headSprite;
    UISprite bodySprite;
    UISprite trailSprite;

    UISprite m_BodySpriteLow;
    UISprite m_TrailSpriteLow;

    UISprite m_UpSprite;
    UISprite m_DownSprite;

    UISprite m_SpeedupDescSprite;
    public override void Awake()
	{
        // InitAttr must run first, since the listeners below use the buttons it assigns.
        InitAttr();
        EventDelegate.Add(speedUpButton.onClick, OnFlySpeedupClick);
        // Both speed buttons share one toggle handler; UpdateSpeedUp keeps only one of them
        // visible.
        EventDelegate.Add(speedDownButton.onClick, OnFlySpeedupClick);
        EventDelegate.Add(landButton.onClick, OnFlyClick);
        EventDelegate.Add(landDownButton.onClick, OnFlyDownClick);
        UIEventListener.Get(upButton.gameObject).onPress += OnPress;
        UIEventListener.Get(downButton.gameObject).onPress += OnPress;
        ProgresSlider.gameObject.SetActive(false);
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    void InitAttr()
    {
        DICTSTR_CANNOT_FLY_INCOMBAT = "#{11203}";  //战斗中无法飞行
        DICTSTR_CANNOT_LAND = "#{11204}";            //无法降落
        DICTSTR_CANNOT_FLY_INSCENE = "#{11206}";
        BLUR_SPEED = 10;
        AttributeList attr = GetAttrList();
        
        List<UIButton> mList = attr.m_lstUIButton;
        land = attr.m_lstGameObj[0].transform;
        speedUpButton = mList[0];
        speedDownButton = mList[1];
        landButton = mList[2];
        // Button slots are not in field order: 2 is land, 5 is land-down, and 3 and 4 are up and
        // down.
        landDownButton = mList[5];
        upButton = mList[3];
        downButton = mList[4];

        ProgresSlider = attr.m_lstGameObj[1].GetComponent<UISlider>();

        pointLabel = attr.m_lstLabel[0];
        List<UISprite> mSpriteList = attr.m_lstSprite;
        // Sprite slots: 0 and 1 are the normal body and trail, 2 and 3 their low-power versions, 4
        // and 5 the press highlights, and 6 the speed-up description.
        bodySprite = mSpriteList[0];
        trailSprite = mSpriteList[1];

        m_BodySpriteLow = mSpriteList[2];
        m_TrailSpriteLow = mSpriteList[3];
        m_UpSprite = mSpriteList[4];
        m_DownSprite = mSpriteList[5];
        m_SpeedupDescSprite = mSpriteList[6];
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_FlyShowSkyUI, ShowSkyUI);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateFlySpeedup, UpdateSpeedUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseProgresSlider, CloseProgresSlider);
        // Enabling mid-flight applies the sky layout at once, so it matches a flight already in
        // progress instead of waiting for the next event.
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ShowSkyUI();
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_FlyShowSkyUI, ShowSkyUI);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateFlySpeedup, UpdateSpeedUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseProgresSlider, CloseProgresSlider);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void ShowSkyUI()
    {
        landButton.gameObject.SetActive(true);
        landDownButton.gameObject.SetActive(false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseFlyTakeOff);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseSkillRoot);
        UpdateSpeedUp(Singleton<ObjManager>.GetInstance().MainPlayer.IsSpeedup);
        // Dropping any held press here keeps a rise or sink held before the layout switch from
        // carrying on.
        ClearPress();//清空按压
    }

    void OnFlySpeedupClick()
	{
		// Outside the editor, speed-up toggles only while the player is moving in flight; in the
		// editor this check is skipped.
		if(!EnvUtils.IsUnity_Editor())
		{
			if(!Singleton<ObjManager>.GetInstance().MainPlayer.IsFlyMoving)
				return;
		}

		Obj_MainPlayer mActor = Singleton<ObjManager>.GetInstance().MainPlayer;
		if(mActor == null)
			return;
		// Each guard returns silently. The toggle runs only for a player who is flying, allowed to
		// operate flight, not held by the team-ship condition and not bound.
		if(!mActor.IsFlying || !mActor.IsCanFlyOperate)
			return;

        if (mActor.IsInTeamShipCanNotMove())
        {
            return;
        }

        if (mActor.IsInBind)
        {
            return;
        }

        Singleton<ObjManager>.GetInstance().MainPlayer.SetSpeedUp(!Singleton<ObjManager>.GetInstance().MainPlayer.IsSpeedup);
	}

	public void UpdateSpeedUp(bool isSpeedUp)
	{
		if(isSpeedUp)
		{
			speedUpButton.gameObject.SetActive(false);
			speedDownButton.gameObject.SetActive(true);
            m_SpeedupDescSprite.gameObject.SetActive(true);
        }
		else
		{
			speedUpButton.gameObject.SetActive(true);
			speedDownButton.gameObject.SetActive(false);
            m_SpeedupDescSprite.gameObject.SetActive(false);
            // Turning speed-up off also stops the sound of animation row 216 when that row exists.
            Shark.Tab_Animation tSound = Shark.DataInstance<Shark.Tab_Animation>.Instance.GetDataById(216);
            if (tSound != null)
            {
                GameManager.gameManager.SoundManager.StopSoundEffect(tSound.SoundID);
            }
		}
	}

    void OnFlyClick()
    {
        Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (player != null)
        {
            // Landing is offered only from the idle or moving flight states; other states ignore
            // the click.
            if (player.CurFlyState == GameDefine_Globe.FLY_STATE.STATE_IDLE || player.CurFlyState == GameDefine_Globe.FLY_STATE.STATE_MOVE)
            {
                if (player.IsCanLand)
                {
                    // Swaps to landDownButton before the mode change; ShowSkyUI swaps it back.
                    landButton.gameObject.SetActive(false);
                    landDownButton.gameObject.SetActive(true);
                    player.ChangeFlyModelClick();
                }
                else
                {
                    MessageTipManager.ShowTips(11204);//无法降落
                }
            }
        }

    }

    void OnFlyDownClick()
    {
        Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (player != null)
        {
            // Unlike OnFlyClick, this has no state checks and calls the same mode change directly.
            player.ChangeFlyModelClick();
        }
    }

    void ClearPress()
    {
        // Unity's bool conversion is false for missing or destroyed sprites, so a flag is reset
        // only when its sprite is present.
        if(m_UpSprite)
        {
            isUpPressing = false;
            m_UpSprite.gameObject.SetActive(false);
        }
        if (m_DownSprite)
        {
            isDownPressing = false;
            m_DownSprite.gameObject.SetActive(false);
        }
    }

    void OnPress(GameObject go, bool flag)
    {
        Games.LogicObj.Obj_MainPlayer mActor = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (!mActor.IsFlying || !mActor.IsCanFlyOperate)
        {
            // When flight control is unavailable, a release still clears both presses so no stale
            // hold keeps driving FlyUpDown; a press is ignored.
            if (!flag)
            {
                ClearPress();
            }
            return;
        }

        if(mActor.IsInTeamShipCanNotMove())
        {
            return;
        }

        if (mActor.IsInBind)
        {
            return;
        }

        // Any object other than the up button is treated as down, since only these two buttons
        // register this handler.
        if (go.Equals(upButton.gameObject))
        {
            isUpPressing = flag;
            m_UpSprite.gameObject.SetActive(flag);
        }
        else
        {
            isDownPressing = flag;
            m_DownSprite.gameObject.SetActive(flag);
        }

        if (flag == false) {
            mActor.StopFlyUpDown();//抬起时组织角色继续移动
        }
    }

    public override void Update()
    {
        UpdatePressUpDown();
        // In scene 100, the root fires its own close event whenever its local X differs from 400.
        if(GameManager.gameManager.RunningScene == 100)
        {
            if(transform.localPosition.x != 400f)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseFlyRoot);
            }
        }
        UpdateProgressBar();
    }

    private void UpdatePressUpDown()
    {
        // Runs once per frame, so FlyUpDown is issued every frame while a button is held.
        if (isUpPressing)
        {
            Singleton<ObjManager>.GetInstance().MainPlayer.FlyUpDown(true);
        }
        else if (isDownPressing)
        {
            Singleton<ObjManager>.GetInstance().MainPlayer.FlyUpDown(false);
        }
    }

    private float m_CachedProgressValue = 0.0f;

    private void UpdateProgressBar()
    {
        Games.LogicObj.Obj_MainPlayer mActor = Singleton<ObjManager>.GetInstance().MainPlayer;

        if (mActor == null)
            return;

        float maxWingPower = mActor.MaxWingPower;

        float wingPower = mActor.CurWingPower;
        // Outside controllable flight, the bar is hidden and nothing else is updated.
        if (!mActor.IsFlying || !mActor.IsCanFlyOperate)
        {
            if (ProgresSlider.gameObject.activeSelf)
            {
                ProgresSlider.gameObject.SetActive(false);
            }
            return;
        }


        // Work runs only when the ratio changes. Example: 45 of 60 power gives 0.75, so the slider
        // shows 0.75 and the label "45". A power of 0.2 shows "0" because values under 0.3 read as
        // empty, and 12.1 shows "13" by rounding up.
        if (m_CachedProgressValue != (wingPower / maxWingPower))
        {
            m_CachedProgressValue = (wingPower / maxWingPower);

            ProgresSlider.value = wingPower / maxWingPower;

            if (wingPower < 0.3)
                pointLabel.text = "0";
            else
                pointLabel.text = Mathf.Ceil(wingPower).ToString();
            // A full bar hides itself; a partial one reappears only while the main UI is not
            // closed.
            if (ProgresSlider.value >= 1f)
            {
                ProgresSlider.gameObject.SetActive(false);
            }
            else
            {
                if (!ProgresSlider.gameObject.activeSelf)
                {
                    if (!NewMianUIControlLogic.Instance.m_bIsClose)//ui没有被关闭,再显示
                    {
                        ProgresSlider.gameObject.SetActive(true);
                    }
                }
            }
            SetPowerColor();
        }
    }

    void CloseProgresSlider()
    {
        if (ProgresSlider.gameObject.activeSelf)
        {
            ProgresSlider.gameObject.SetActive(false);
        }
    }

    bool m_bPowerIsLow = false;

    void SetPowerColor()
    {
        float curWingPower = Singleton<ObjManager>.GetInstance().MainPlayer.CurWingPower;
        float maxWingPower = Singleton<ObjManager>.GetInstance().MainPlayer.MaxWingPower;
        // m_bPowerIsLow makes each swap happen once per crossing of the 20 percent line. Example:
        // with max 100, power 19 switches to the low sprites and makes the low body the slider
        // foreground, and rising to 20 switches back.
        if (curWingPower / maxWingPower < 0.2f && m_bPowerIsLow == false)
        {
            bodySprite.gameObject.SetActive(false);
            trailSprite.gameObject.SetActive(false);
            m_BodySpriteLow.gameObject.SetActive(true);
            m_TrailSpriteLow.gameObject.SetActive(true);
            ProgresSlider.foregroundWidget = m_BodySpriteLow;
            m_bPowerIsLow = true;
        }
        if (curWingPower / maxWingPower >= 0.2f && m_bPowerIsLow == true)
        {
            bodySprite.gameObject.SetActive(true);
            trailSprite.gameObject.SetActive(true);
            m_BodySpriteLow.gameObject.SetActive(false);
            m_TrailSpriteLow.gameObject.SetActive(false);
            ProgresSlider.foregroundWidget = bodySprite;
            m_bPowerIsLow = false;
        }
    }
}
