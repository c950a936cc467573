/*
 * Runs a popup with four pages over a 3D scene that TheDestinyManager loads and owns. GetTabBtns
 * binds the widgets, hides other UI, and starts the scene load with LoadFinish as its callback.
 * LoadFinish picks the first page from the static jumpId and then resets it. Tab clicks go through
 * the Unlocking flag, a one-second camera throttle (timeMark/timeLimit) and, for some tabs, an
 * open check, then into SwitchPage. SwitchPage disables the other pages and their scene objects,
 * retargets the camera and records m_lastClickPoint. Registered events replay the entry tweens and
 * refresh red points, and OnDestroy unregisters them and restores the hidden UI.
 */
using UnityEngine;
using Shark;

public class DestinyUI : PopUIControl
{
    /// <summary>
    /// Serves as both the effect path and the effect key passed to CreateEffect on effectRoot in
    /// GetTabBtns.
    /// </summary>
    string effectName = "WSUIeffect/WS_UI_tianming_01";
    private GameObject tabObj;
    private GameObject closeObj;
    private GameObject effectRoot;
    /// <summary>
    /// The entry-animation methods play all five of these tweens forward together. tp1 sits on the
    /// same object as effectRoot.
    /// </summary>
    private TweenPosition tp1, tp2, tp3, tp4, tp6;

    /// <summary>
    /// These lock icons are shown while the galaxy or spirit page is still closed. SetLockState
    /// keeps them current.
    /// </summary>
    private UISprite m_SprLock;
    private UISprite m_SpiritSprLock;
    private UISprite m_TitleSprite;

    DestinyUI_NatalChart natalChart;
    DestinyUI_Blood blood;
    DestinyUI_Galaxy m_DestinyUI_Galaxy;
    DestinyUI_Spirit m_DestinyUI_Spirit;
    /// <summary>
    /// Stays 0 until the first SwitchPage call, which then sets it to 10001, 10003, 10005 or 10007
    /// depending on the page. Click handlers pass it to SetCameraPos, and SwitchPage compares it to
    /// choose between ChangeTarget mode 7 with FreeExtraSupplement and plain mode 0.
    /// </summary>
    private int m_lastClickPoint = 0;

    private UIButton m_MingPanBtn;
    private UIButton m_BloodBtn;
    private UIButton m_GalaxyBtn;
    private UIButton m_YuanShenBtn;

    protected override int SubPanelBaseId { get { return 1000; } }

    /// <summary>
    /// Depends on the prefab's attribute list order: game objects 0–5 and 7, sprites 0–1, and
    /// buttons 0–5. Reordering that list silently rebinds the wrong widgets.
    /// </summary>
    protected override void GetTabBtns()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBigSkilEffect);

        MainPanel = transform.Find("Panel");
        RightTabButtons = transform.Find("Right/RightTabs");
        AttributeList _alist = GetAttrList();

        tabObj = _alist.m_lstGameObj[0];
        closeObj = _alist.m_lstGameObj[1];
        effectRoot = _alist.m_lstGameObj[2];
        m_TitleSprite = effectRoot.GetComponent<UISprite>();
        m_SprLock = _alist.m_lstSprite[0];
        m_SpiritSprLock = _alist.m_lstSprite[1];

        // Reads index 2 again, so tp1 animates the same object whose sprite is swapped by
        // SetBloodModel.
        tp1 = _alist.m_lstGameObj[2].GetComponent<TweenPosition>();
        tp2 = _alist.m_lstGameObj[3].GetComponent<TweenPosition>();
        tp3 = _alist.m_lstGameObj[4].GetComponent<TweenPosition>();
        tp4 = _alist.m_lstGameObj[5].GetComponent<TweenPosition>();
        tp6 = _alist.m_lstGameObj[7].GetComponent<TweenPosition>();

        // Button slots are 0 close, 1 natal chart, 2 blood, 3 help, 4 galaxy and 5 spirit. Only
        // the four page buttons are kept in fields, because SetBloodModel toggles their parents.
        _alist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        m_MingPanBtn = _alist.m_lstUIButton[1];
        m_MingPanBtn.onClick.Add(new EventDelegate(OnClickNatalChart));
        m_BloodBtn = _alist.m_lstUIButton[2];
        m_BloodBtn.onClick.Add(new EventDelegate(OnClickBlood));
        _alist.m_lstUIButton[3].onClick.Add(new EventDelegate(ClickHelp));
        m_GalaxyBtn = _alist.m_lstUIButton[4];
        m_GalaxyBtn.onClick.Add(new EventDelegate(OnClickGalaxy));
        m_YuanShenBtn = _alist.m_lstUIButton[5];
        m_YuanShenBtn.onClick.Add(new EventDelegate(OnClickSpirit));

        GameManager.gameManager.SoundManager.PlaySoundEffect(23026, 1.0f);
        // These three events hide the NPC bubble root, the other UI and the HP effect. OnDestroy
        // fires the matching reverse events.
        CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, false);
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideOtherUI, true);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseHpEffect);
        EffectManager.Instance.CreateEffect(effectName, effectRoot, 0, effectName);

        // Page selection is deferred to LoadFinish, so no page or camera target is set until the
        // scene load reports back.
        GameManager.gameManager.TheDestinyManager.LoadModelScene(LoadFinish);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowArtifactUIEffect, false);

        // Setting timeMark to the open time means a tab click within timeLimit of opening still
        // switches page but skips SetCameraPos.
        timeMark = Time.time;

        // 播放入口特效
        PlayEnterAni();
        // Each entry animation checks its own open and unlocking state. Whichever passes plays the
        // same five tweens.
        PlayGalaxyEnterAni();
        PlaySpiritEnterAni();
    }

    /// <summary>
    /// Each registration must be matched in UnRegisterEvent with the same delegate.
    /// InitRedPointFunc is bound to two different events.
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyBloodRedPoint, UpdateBloodRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyNatalChartRedPoint, UpdateNatalChartRedPoint);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyHideTab, SetTabState);

        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyStoryEnd, PlayEnterAni);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyGalaxyStoryEnd, PlayGalaxyStoryEnd);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyGalaxyUnlock, PlayGalaxyEnterAni);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyUpdateRedPoint, InitRedPointFunc);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyInitRedPointFunc, InitRedPointFunc);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyNatalUnLock, SetLockState);

        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinySpiritUnlock, PlaySpiritEnterAni);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinySpiritStoryEnd, PlaySpiritStoryEnd);
    }
    
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyBloodRedPoint, UpdateBloodRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyNatalChartRedPoint, UpdateNatalChartRedPoint);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyHideTab, SetTabState);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyStoryEnd, PlayEnterAni);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyGalaxyStoryEnd, PlayGalaxyStoryEnd);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyGalaxyUnlock, PlayGalaxyEnterAni);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyUpdateRedPoint, InitRedPointFunc);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyInitRedPointFunc, InitRedPointFunc);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyNatalUnLock, SetLockState);
        // This fires on every unregistration, including the one in OnDestroy, so the progress bar
        // alpha is restored to 1.0 when the popup goes away.
        CEventManager.Instance.FireEvent(EEventType.Event_SetProgressBarAlpha, 1.0f);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinySpiritUnlock, PlaySpiritEnterAni);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinySpiritStoryEnd, PlaySpiritStoryEnd);
    }

    /// <summary>
    /// The base class calls this with page indices 1–4, matching eDestinyPageType. Each case stores
    /// its component in a field so SwitchPage can disable it later. These fields stay null until
    /// their page has been built, which is why SwitchPage null-checks them.
    /// </summary>
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        // A null page returns before any component is attached, so the matching field remains
        // null.
        if (page == null) return;

        switch (nIndex)
        {
            case 1:
                {
                    // OnEnable is called by hand right after the component is added to the list,
                    // so the page starts its own setup immediately.
                    natalChart = CheckAndAddComp<DestinyUI_NatalChart>(go, true);

                    page.InitControl(go);
                    AddCompentList(natalChart);
                    natalChart.OnEnable();
                }
                break;
            case 2:
                {
                    blood = CheckAndAddComp<DestinyUI_Blood>(go, true);

                    page.InitControl(go);
                    AddCompentList(blood);
                    blood.OnEnable();
                }
                break;
            case 3:
                {
                    m_DestinyUI_Galaxy = CheckAndAddComp<DestinyUI_Galaxy>(go, true);

                    page.InitControl(go);
                    AddCompentList(m_DestinyUI_Galaxy);
                    m_DestinyUI_Galaxy.OnEnable();
                }
                break;
            case 4:
                {
                    m_DestinyUI_Spirit = CheckAndAddComp<DestinyUI_Spirit>(go, true);

                    page.InitControl(go);
                    AddCompentList(m_DestinyUI_Spirit);
                    m_DestinyUI_Spirit.OnEnable();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The values 1–4 match the InitPage indices and the LastLoadTabIndex checks in ClickHelp.
    /// SwitchPage casts them to int for SetPanel.
    /// </summary>
    private enum eDestinyPageType
    {
        MingPan = 1,
        Blood,
        Galaxy,
        YuanShen,
    }

    /// <summary>
    /// Set from outside before opening, read by LoadFinish and PlayEnterAni, and reset to 0 at the
    /// end of LoadFinish. For example, jumpId 2 gives SetCameraPos(10003, 2), the Blood page and
    /// blood mode.
    /// </summary>
    public static int jumpId = 0;

    private void LoadFinish()
    {
        // Case 0 differs from case 1 only in skipping SetCameraPos. An unknown id switches no
        // page, but the id is still reset and the lock icons are still refreshed.
        switch (jumpId)
        {
            case 0:
                SwitchPage(eDestinyPageType.MingPan);
                SetBloodModel(false);
                break;
            case 1:
                GameManager.gameManager.TheDestinyManager.SetCameraPos(10001, 2);
                SwitchPage(eDestinyPageType.MingPan);
                SetBloodModel(false);
                break;
            case 2:
                GameManager.gameManager.TheDestinyManager.SetCameraPos(10003, 2);
                SwitchPage(eDestinyPageType.Blood);
                SetBloodModel(true);
                break;
            case 3:
                GameManager.gameManager.TheDestinyManager.SetCameraPos(10001, 2);
                SwitchPage(eDestinyPageType.Galaxy);
                SetBloodModel(false);
                break;
            case 4:
                GameManager.gameManager.TheDestinyManager.SetCameraPos(10007, 2);
                SwitchPage(eDestinyPageType.YuanShen);
                SetBloodModel(false);
                break;
            default:
                break;
        }

        // Resetting here makes the next opening start on the natal chart unless a caller sets
        // jumpId again. It also ends the jumpId == 2 exception in PlayEnterAni.
        jumpId = 0;

        // 界面打开时，显示银河星云 是否开启的解锁状态
        SetLockState();
    }

    /// <summary>
    /// 切换视角时，根据视角 设置显示顶部标题及 界面标题特效切换
    /// </summary>
    /// <param name="isBlood"></param>
    private void SetBloodModel(bool isBlood)
    {
        // In blood mode only the blood tab's parent stays visible; otherwise that parent is hidden
        // and the other three are shown. The title sprite follows the same flag.
        m_MingPanBtn.transform.parent.gameObject.SetActive(!isBlood);
        m_BloodBtn.transform.parent.gameObject.SetActive(isBlood);
        m_GalaxyBtn.transform.parent.gameObject.SetActive(!isBlood);
        m_YuanShenBtn.transform.parent.gameObject.SetActive(!isBlood);
        if (isBlood)
        {
            m_TitleSprite.spriteName = "Title_02";
        }
        else
        {
            m_TitleSprite.spriteName = "Title_01";
        }
    }

    /// <summary>
    /// The click sound plays before the Unlocking check, so it is heard even when the click is
    /// ignored.
    /// </summary>
    private void OnClickNatalChart()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23039, 1.0f);

        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }

        if (Time.time - timeMark > timeLimit)
        {
            timeMark = Time.time;

            // This passes the point of the page being left. SwitchPage then moves the camera on to
            // the new page's point with ChangeTarget.
            GameManager.gameManager.TheDestinyManager.SetCameraPos(m_lastClickPoint, 0);
        }
        SwitchPage(eDestinyPageType.MingPan);
    }
    private void OnClickBlood()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23039, 1.0f);

        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }

        // The page opens only if bit 519 of the player's FunctionOpen flags is set. Otherwise the
        // locked tip from Tab_FunctionBase row 519 is shown and the page is not switched.
        byte[] open = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        if (!BitOperator.GetBitFlag(open, 519))
        {
            Tab_FunctionBase _data = DataInstance<Tab_FunctionBase>.Instance.GetDataById(519);
            string tips = StrDictionary.GetClientDictionaryString(_data.LockedTipsID);
            MessageTipManager.ShowTips(tips);
            return;
        }


        if (Time.time - timeMark > timeLimit)
        {
            timeMark = Time.time;
            GameManager.gameManager.TheDestinyManager.SetCameraPos(m_lastClickPoint, 0);
        }
        SwitchPage(eDestinyPageType.Blood);
    }

    private void OnClickGalaxy()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23039, 1.0f);

        // When this check is true, no page switch happens. The camera goes to 10005 (throttled),
        // the blood and natal chart components and objects are disabled, and the method returns
        // before RemoveActiveEffect.
        if (GameManager.gameManager.TheDestinyManager.CheckGalaxyPlayMov())
        {
            if (Time.time - timeMark > timeLimit)
            {
                timeMark = Time.time;

                GameManager.gameManager.TheDestinyManager.SetCameraPos(10005, 0);
            }
            if (blood != null) blood.OnDisable();
            GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(false);
            if (natalChart != null) natalChart.OnDisable();
            GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(false);
            return;
        }

        // Unlike the other tabs, Unlocking does not return early here. The code falls through so
        // RemoveActiveEffect still runs when unlocking or when the galaxy is closed.
        if (!GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            // IsOpenGalaxy is passed true here, while SetLockState and the story-end handler pass
            // false.
            if (GameManager.gameManager.TheDestinyManager.IsOpenGalaxy(true))
            {
                if (Time.time - timeMark > timeLimit)
                {
                    timeMark = Time.time;
                    GameManager.gameManager.TheDestinyManager.SetCameraPos(m_lastClickPoint, 0);
                }
                SwitchPage(eDestinyPageType.Galaxy);
            }
        }

        GameManager.gameManager.TheDestinyManager.RemoveActiveEffect();
    }


    private void OnClickSpirit()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23039, 1.0f);

        // Same pattern as the galaxy tab, but this branch also disables the galaxy component and
        // object and targets 10007.
        if (GameManager.gameManager.TheDestinyManager.CheckSpiritPlayMov())
        {
            if (Time.time - timeMark > timeLimit)
            {
                timeMark = Time.time;

                GameManager.gameManager.TheDestinyManager.SetCameraPos(10007, 0);
            }
            if (blood != null) blood.OnDisable();
            GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(false);
            if (natalChart != null) natalChart.OnDisable();
            GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(false);
            if (m_DestinyUI_Galaxy != null) m_DestinyUI_Galaxy.OnDisable();
            GameManager.gameManager.TheDestinyManager.SetGalaxyObjActive(false);

            return;
        }

        // The Unlocking check comes after the movie branch, so that branch still runs during an
        // unlock.
        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }

        if (GameManager.gameManager.TheDestinyManager.IsOpenSpirit(true))
        {
            if (Time.time - timeMark > timeLimit)
            {
                timeMark = Time.time;

                GameManager.gameManager.TheDestinyManager.SetCameraPos(m_lastClickPoint, 0);
            }
            SwitchPage(eDestinyPageType.YuanShen);
        }
    }

    /// <summary>
    /// SetPanel runs first, and then the case for the target page runs. Each case disables the
    /// other three page components (when built) and their scene objects, retargets the camera,
    /// activates its own object and records m_lastClickPoint. Every call ends by setting the camera
    /// state to Default and calling SelectTarget(false), even for an unknown value.
    /// </summary>
    private void SwitchPage(eDestinyPageType page)
    {
        SetPanel((int)page);
        switch (page)
        {
            case eDestinyPageType.MingPan:
                if (blood != null) blood.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(false);
                if (m_DestinyUI_Galaxy != null) m_DestinyUI_Galaxy.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetGalaxyObjActive(false);
                if (m_DestinyUI_Spirit != null) m_DestinyUI_Spirit.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetSpiritObjActive(false);

                // For example, coming from galaxy (10005) or spirit (10007) uses
                // FreeExtraSupplement and ChangeTarget(10001, 7). Coming from blood (10003) or on
                // first open (0) uses ChangeTarget(10001, 0).
                if (m_lastClickPoint == 10005 || m_lastClickPoint == 10007)
                {
                    GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.FreeExtraSupplement);
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10001, 7);
                }
                else
                {
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10001, 0);
                }


                GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(true);
                m_lastClickPoint = 10001;

                // TemperRedPoint is fired for the natal chart, galaxy and spirit pages, but not
                // for the blood page.
                CEventManager.Instance.FireEvent(EEventType.Event_DestinyTemperRedPoint);
                break;
            case eDestinyPageType.Blood:
                if (natalChart != null) natalChart.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(false);
                if (m_DestinyUI_Galaxy != null) m_DestinyUI_Galaxy.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetGalaxyObjActive(false);
                if (m_DestinyUI_Spirit != null) m_DestinyUI_Spirit.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetSpiritObjActive(false);

                // The blood case always uses mode 0, whichever page was left.
                GameManager.gameManager.TheDestinyManager.ChangeTarget(10003, 0);


                GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(true);
                m_lastClickPoint = 10003;
                break;
            case eDestinyPageType.Galaxy:
                if (blood != null) blood.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(false);
                if (natalChart != null) natalChart.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(false);
                if (m_DestinyUI_Spirit != null) m_DestinyUI_Spirit.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetSpiritObjActive(false);

                // For example, switching from the natal chart (10001) to galaxy uses mode 7, while
                // switching from blood (10003) uses mode 0.
                if (m_lastClickPoint == 10001 || m_lastClickPoint == 10007)
                {
                    GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.FreeExtraSupplement);
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10005, 7);
                }
                else
                {
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10005, 0);
                }


                GameManager.gameManager.TheDestinyManager.SetGalaxyObjActive(true);
                m_lastClickPoint = 10005;

                CEventManager.Instance.FireEvent(EEventType.Event_DestinyTemperRedPoint);
                break;
            case eDestinyPageType.YuanShen:
                if (blood != null) blood.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(false);
                if (natalChart != null) natalChart.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(false);
                if (m_DestinyUI_Galaxy != null) m_DestinyUI_Galaxy.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetGalaxyObjActive(false);

                if (m_lastClickPoint == 10001 || m_lastClickPoint == 10005)
                {
                    // In this case ChangeTarget is called before ChangeState, which is the reverse
                    // of the natal chart and galaxy cases.
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10007, 7);
                    GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.FreeExtraSupplement);
                }
                else
                {
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10007, 0);
                }


                // This static flag on DestinyUI_NatalChartItem is set only when entering the
                // spirit page.
                DestinyUI_NatalChartItem.select = true;
                GameManager.gameManager.TheDestinyManager.SetSpiritObjActive(true);

                m_lastClickPoint = 10007;

                CEventManager.Instance.FireEvent(EEventType.Event_DestinyTemperRedPoint);
                break;
            default:
                break;
        }

        // Whatever state a case set above, Default replaces it once the case has run.
        GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.Default);
        GameManager.gameManager.TheDestinyManager.SelectTarget(false);
    }

    //强制关闭界面
    private void SetTabState(bool state)
    {
        // Bound to the DestinyHideTab event. The tab root and the close button are hidden and
        // shown together.
        tabObj.SetActive(state);
        closeObj.SetActive(state);
    }

    // 设置银河星云页签上加上 是否解锁上锁的图标
    private void SetLockState()
    {
        // An enabled icon means the page is still locked. It is refreshed after the first load and
        // on the DestinyNatalUnLock event.
        if (null != m_SprLock)
        {
            m_SprLock.enabled = !GameManager.gameManager.TheDestinyManager.IsOpenGalaxy(false);
        }

        if(null != m_SpiritSprLock)
        {
            m_SpiritSprLock.enabled = !GameManager.gameManager.TheDestinyManager.IsOpenSpirit(false);
        }

    }

    //帮助
    private void ClickHelp()
    {
        // Does nothing while unlocking. It picks a dictionary string pair by LastLoadTabIndex, and
        // any index outside 1–4 shows no help.
        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }

        if (LastLoadTabIndex == 1)
        {
            string tab = StrDictionary.GetClientDictionaryString(160004);
            string updateText = StrDictionary.GetClientDictionaryString(160005);
            // The second string of each pair is passed as the first argument of OpenWaitBox, and
            // the first string as the second.
            HelpTipsUI.OpenWaitBox(updateText, tab, NGUIText.Alignment.Left);
        }
        else if (LastLoadTabIndex == 2)
        {
            string tab = StrDictionary.GetClientDictionaryString(161001);
            string updateText = StrDictionary.GetClientDictionaryString(161002);
            HelpTipsUI.OpenWaitBox(updateText, tab, NGUIText.Alignment.Left);
        }
        // 显示银河引脉的帮助提示信息
        else if (LastLoadTabIndex == 3)
        {
            string tab = StrDictionary.GetClientDictionaryString(160209);
            string updateText = StrDictionary.GetClientDictionaryString(160210);
            HelpTipsUI.OpenWaitBox(updateText, tab, NGUIText.Alignment.Left);
        }
        // 显示元神的帮助提示信息
        else if (LastLoadTabIndex == 4)
        {
            string tab = StrDictionary.GetClientDictionaryString(164001);
            string updateText = StrDictionary.GetClientDictionaryString(164002);
            HelpTipsUI.OpenWaitBox(updateText, tab, NGUIText.Alignment.Left);
        }
    }
    /// <summary>
    /// Runs at open and on DestinyStoryEnd. Type 1 is checked here. jumpId 2 bypasses the unlocking
    /// check, and that exception holds until LoadFinish resets jumpId.
    /// </summary>
    void PlayEnterAni()
    {
        bool isOpend = GameManager.gameManager.TheDestinyManager.GetMovOpenState();
        bool isOnUnlocking = GameManager.gameManager.TheDestinyManager.IsUnlockingByType(1);

        if (isOpend && (!isOnUnlocking || jumpId == 2))
        {
            tp1.PlayForward();
            tp2.PlayForward();
            tp3.PlayForward();
            tp4.PlayForward();
            tp6.PlayForward();
        }
    }

    /// <summary>
    /// Runs at open and on DestinyGalaxyUnlock, checking unlock type 2.
    /// </summary>
    void PlayGalaxyEnterAni()
    {
        bool isOpend = GameManager.gameManager.TheDestinyManager.GetGalaxyMovOpenState();
        bool isOnUnlocking = GameManager.gameManager.TheDestinyManager.IsUnlockingByType(2);
        if (isOpend && !isOnUnlocking)
        {
            tp1.PlayForward();
            tp2.PlayForward();
            tp3.PlayForward();
            tp4.PlayForward();
            tp6.PlayForward();
        }
    }

    /// <summary>
    /// Plays the tweens and, when not unlocking and the galaxy is open, switches to it. The return
    /// inside that branch is the only path that skips the log below.
    /// </summary>
    void PlayGalaxyStoryEnd()
    {
        bool isOpend = GameManager.gameManager.TheDestinyManager.GetGalaxyMovOpenState();
        bool isOnUnlocking = GameManager.gameManager.TheDestinyManager.IsUnlockingByType(2);
        if (isOpend && !isOnUnlocking)
        {
            tp1.PlayForward();
            tp2.PlayForward();
            tp3.PlayForward();
            tp4.PlayForward();
            tp6.PlayForward();
            if (!GameManager.gameManager.TheDestinyManager.Unlocking)
            {
                if (GameManager.gameManager.TheDestinyManager.IsOpenGalaxy(false))
                {
                    SwitchPage(eDestinyPageType.Galaxy);
                    return;
                }
            }
        }
        // In the editor or a development build, this warning is logged whenever no switch
        // happened, including when the tweens played but the galaxy is still closed.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD())
        {
            LogModule.WarningLog($"PlayGalaxyStoryEnd,but playing tween lose>>>>>>>>>>>>>>>>  isOpend:{isOpend.ToString()}   unlockId    {GameManager.gameManager.TheDestinyManager.UnlockId}   TheDestinyManager.Unlocking {GameManager.gameManager.TheDestinyManager.Unlocking.ToString()}  IsOpenGalaxy  {GameManager.gameManager.TheDestinyManager.IsOpenGalaxy(false).ToString()} isunlock   {isOnUnlocking.ToString()}");
        }
    }

    /// <summary>
    /// Runs at open and on DestinySpiritUnlock, checking unlock type 3.
    /// </summary>
    void PlaySpiritEnterAni()
    {
        bool isOpend = GameManager.gameManager.TheDestinyManager.GetSpiritMovOpenState();
        bool isOnUnlocking = GameManager.gameManager.TheDestinyManager.IsUnlockingByType(3);
        if (isOpend && !isOnUnlocking)
        {
            tp1.PlayForward();
            tp2.PlayForward();
            tp3.PlayForward();
            tp4.PlayForward();
            tp6.PlayForward();
        }
    }
    /// <summary>
    /// If the movie is not open or type 3 is still unlocking, this returns silently without playing
    /// the tweens or switching page.
    /// </summary>
    void PlaySpiritStoryEnd()
    {
        bool isOpend = GameManager.gameManager.TheDestinyManager.GetSpiritMovOpenState();
        bool isOnUnlocking = GameManager.gameManager.TheDestinyManager.IsUnlockingByType(3);
        if (isOpend && !isOnUnlocking)
        {
            tp1.PlayForward();
            tp2.PlayForward();
            tp3.PlayForward();
            tp4.PlayForward();
            tp6.PlayForward();
        }
        else
        {
            return;
        }
        if (!GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            if (GameManager.gameManager.TheDestinyManager.IsOpenSpirit(false))
            {
                SwitchPage(eDestinyPageType.YuanShen);
            }
        }
    }

    /// <summary>
    /// Page numbers here match eDestinyPageType. This runs on both the UpdateRedPoint and
    /// InitRedPointFunc events.
    /// </summary>
    protected override void InitRedPointFunc()
    {
        // 初始化星座天赋红点方法
        SetPageRedPoint(1, NatalChartRedPoint);
        // 初始化灵纹融练红点方法
        SetPageRedPoint(2, BloodRedPoint);
        // 初始化银河引脉星心荧蚀是否开启
        SetPageRedPoint(3, GalaxyRedPoint);
        //初始化元神星心荧蚀是否开启
        SetPageRedPoint(4, SpiritRedPoint);
    }

    /// <summary>
    /// The NatalChart, Galaxy and Spirit conditions return a count, and a red point is shown when
    /// that count is above 0. The Blood condition returns a bool directly.
    /// </summary>
    bool NatalChartRedPoint()
    {
        int count = DestinyUI_NatalChart.IsMeetCondition();
        return count > 0;
    }

    bool BloodRedPoint()
    {
        bool meet = DestinyUI_Blood.IsMeetCondition();
        return meet;
    }

    bool GalaxyRedPoint()
    {
        int count = DestinyUI_Galaxy.IsMeetCondition();
        return count > 0;
    }
    bool SpiritRedPoint()
    {
        int count = DestinyUI_Spirit.IsMeetCondition();

        return count > 0;
    }


    /// <summary>
    /// RefreshRedPoint takes a zero-based slot, so page 1 maps to slot 0 and page 3 to slot 2. On
    /// any other page this event refreshes nothing.
    /// </summary>
    void UpdateNatalChartRedPoint()
    {
        if (LastLoadTabIndex == 1)
        {
            RefreshRedPoint(0);
        }
        else if (LastLoadTabIndex == 3)
        {
            RefreshRedPoint(2);
        }
    }
    void UpdateBloodRedPoint()
    {
        // Refreshes slot 1 regardless of which page is showing.
        RefreshRedPoint(1);
    }


    void OnClickClose()
    {
        // The close sound plays even when the close is then refused because an unlock is in
        // progress.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);

        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }
        UIManager.CloseUI(UIInfo.DestinyUI, true, false, null);
    }


    /// <summary>
    /// Throttles camera moves in the click handlers. For example, a popup opened at t=5.0 skips
    /// SetCameraPos for a click at 5.8. A click at 6.2 performs it and moves the mark to 6.2.
    /// </summary>
    float timeMark = 0;
    const int timeLimit = 1;

    /// <summary>
    /// Unregisters the events, clears the renderer lists and destroys the scene. It resets
    /// Unlocking so the next opening's clicks are not blocked, then reverses the UI hiding done in
    /// GetTabBtns.
    /// </summary>
    public override void OnDestroy()
    {
        UnRegisterEvent();
        GameManager.gameManager.TheDestinyManager.ClearMeshRendererList();
        GameManager.gameManager.TheDestinyManager.ClearSkinnedMeshRendererList();
        GameManager.gameManager.TheDestinyManager.DestroyScene();
        GameManager.gameManager.TheDestinyManager.Unlocking = false;
        CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, true);
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideOtherUI, false);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowHpEffect);
    }
}
