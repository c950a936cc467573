/*
 * Runs the artifact browsing window. Awake binds widgets by fixed slots in an attribute list,
 * subscribes to events, builds the class view and then routes in Start: it plays an activation
 * sequence, jumps to the first artifact with a red point, or opens a pending level-up target. A
 * scene-level camera logic moves between artifact models, and its move-start and move-end
 * callbacks lock input and then fill the center, left and right info panels. Tab buttons change
 * CurClassId and rebuild through InitPanel, and a unit button opens a child detail panel. Ladder
 * picks are sent to the server, and Update refreshes a gift-box purchase label once per second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.LogicObj;
using System.Text;

/// <summary>
/// Handlers that HandlerOnEnable registers are unregistered in OnDestroy, so the two lists must be
/// kept in step when events are added.
/// </summary>
class ArtifactUILogic : ComponentBase
{
    GameObject ArtifactPrefab = null;
    GameObject Left = null;
    GameObject Right = null;
    /// <summary>
    /// The three arrays each hold five entries, and entry i belongs to class id i + 1.
    /// </summary>
    GameObject[] TitleList = null;
    UIButton[] BtnList = null;
    GameObject[] BtnRedPoint = null;
    /// <summary>
    /// Played forward when an activation sequence starts and reversed in ActiveEnd.
    /// </summary>
    TweenAlpha AlphaStart = null;

    UIButton CloseBtn = null;
    UIButton CloseUnitBtn = null;

    GameObject MainPanel = null;
    GameObject Background = null;
    /// <summary>
    /// Played forward when the camera starts moving and reversed when it stops, so the info panel
    /// fades around each move.
    /// </summary>
    TweenAlpha InfoTween = null;
    GameObject UnitInfoPanel = null;
    //info
    UILabel Title = null;
    UILabel SubTitle = null;
    UILabel GetPathName = null;
    UILabel NameLabel = null;
    GameObject CenterLadder = null;
    GameObject CenterRedPoint = null;

    GameObject LeftPanel = null;
    UILabel LeftSubTitle = null;
    UILabel LeftGetPathName = null;
    UILabel LeftNameLabel = null;
    GameObject LeftRedPoint = null;
    GameObject LeftLadder = null;

    GameObject RightPanel = null;
    UILabel RightSubTitle = null;
    UILabel RightGetPathName = null;
    UILabel RightNameLabel = null;
    GameObject RightRedPoint = null;
    GameObject RightLadder = null;

    GameObject UnitLogicObj = null;

    GameObject ActiveEffectPrefab = null;
    Transform ActiveEffectParent = null;

    TweenAlpha MainTween = null;

    /// <summary>
    /// InitArtifactList clears this and only OnMoveEnd sets it; OnLeftBtnClick and OnRightBtnClick
    /// read its CurId, so they depend on a move having finished since the last rebuild.
    /// </summary>
    ArtifactMoveControl CurTarget = null;

    /// <summary>
    /// Pressed and IsDrag track one press-and-drag gesture; a release after a drag makes the camera
    /// snap in OnPress.
    /// </summary>
    bool Pressed = false;
    bool IsDrag = false;
    bool IsCameraMoving = false;
    /// <summary>
    /// While true, CanNotClick blocks every guarded button, OnPress does nothing and
    /// SetLevelUpPanel returns early; ActiveEnd clears it.
    /// </summary>
    bool IsActveArtifact = false;

    /// <summary>
    /// Tabs and titles use CurClassId - 1 as their index, so values 1 to 5 map onto the five
    /// arrays.
    /// </summary>
    int CurClassId = 2;
    /// <summary>
    /// Set by SetPanel and SetLevelUpPanel and not reset anywhere in this class, so a later call
    /// with an id that has no table row opens the previous one again.
    /// </summary>
    int CacheId = -1;
    int CurSelectId = -1;
    /// <summary>
    /// True from OnMoveStart to OnMoveEnd; during that time it blocks clicks and the start of new
    /// presses.
    /// </summary>
    private bool isClicked = false;
    /// <summary>
    /// A positive value names an artifact whose activation should be shown. It comes from
    /// ShowArtifactId or the UI cache, and ActiveEnd sets it back to -1.
    /// </summary>
    private int ActiveId = -1;

    /// <summary>
    /// Reads the player data pool on each access, so it always reflects the current ArtifactData.
    /// </summary>
    private ArtifactData ArtifactData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ArtifactData;
        }
    }

    private ArtifactUnitUILogic UnitLogic = null;

    /// <summary>
    /// Fetched from the active scene on the first InitArtifactList call and reused after that.
    /// </summary>
    private ArtifactUICameraLogic ArtifactCameraLogic = null;

    GameObject UnLockEffect = null;
    GameObject ActiveEffect = null;

    UIPanel BackPanel = null;

    /// <summary>
    /// InitAttr has to run first because every later step uses the fields it fills. The first
    /// InitPanel call also creates the camera logic. Combat displays are built before Start, since
    /// selection callbacks pass them to ResetLadderItem.
    /// </summary>
    public override void Awake()
    {
        InitAttr();

        IsActveArtifact = false;
        // A positive ShowArtifactId puts the window into activation mode, in which input stays
        // locked until ActiveEnd.
        ActiveId = ArtifactData.ShowArtifactId;
        if (ActiveId > 0)
        {
            IsActveArtifact = true;
        }

        Singleton<ArtifactManager>.Instance.InitDic();
        // The effect is created hidden under its parent; ShowActive turns it on and ActiveEnd and
        // OnDisable turn it off.
        ActiveEffect = GameObject.Instantiate(ActiveEffectPrefab, ActiveEffectParent);
        ActiveEffect.SetActive(false);
        InitPanel();

        isClicked = false;
        BackPanel = Background.GetComponent<UIPanel>();
        // The main close button is shown and the unit-panel close button is hidden.
        ShowCloseBtn(true);

        // One combat prefab is instantiated under each of the center, left and right roots, giving
        // each ladder slot its own CombatShow.
        GameObject centerCombatGo = NGUITools.AddChild(m_centerCombatRoot, m_combatPrefab);        
        m_centerCombatShow = CheckAndAddComp<CombatShow>(centerCombatGo);
        GameObject leftCombatGo = NGUITools.AddChild(m_leftCombatRoot, m_combatPrefab);
        m_leftCombatShow = CheckAndAddComp<CombatShow>(leftCombatGo);
        GameObject rightCombatGo = NGUITools.AddChild(m_rightCombatRoot, m_combatPrefab);
        m_rightCombatShow = CheckAndAddComp<CombatShow>(rightCombatGo);

        HandlerOnEnable();
        // Fills the purchase label right away, without waiting for the first one-second tick in
        // Update.
        UpdateShenBingBoxTime();
        // Start is called directly here and again on every Event_SwitchPanel.
        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Every index is a fixed slot in the prefab's attribute lists, so reordering the prefab lists
    /// would break these bindings. The fifth tab entries come from later slots (37, 38 and button
    /// 15) so that the three arrays stay aligned by class id minus one.
    /// </summary>
    private void InitAttr()
    {
        TitleList = new GameObject[5];
        BtnRedPoint = new GameObject[5];
        BtnList = new UIButton[5];
        AttributeList tAttrList = GetAttrList();
        ArtifactPrefab = tAttrList.m_lstGameObj[0];
        Left = tAttrList.m_lstGameObj[1];
        Right = tAttrList.m_lstGameObj[2];
        TitleList[0] = tAttrList.m_lstGameObj[3];
        TitleList[1] = tAttrList.m_lstGameObj[4];
        TitleList[2] = tAttrList.m_lstGameObj[5];
        TitleList[3] = tAttrList.m_lstGameObj[6];
        TitleList[4] = tAttrList.m_lstGameObj[37];
        BtnRedPoint[0] = tAttrList.m_lstGameObj[7];
        BtnRedPoint[1] = tAttrList.m_lstGameObj[8];
        BtnRedPoint[2] = tAttrList.m_lstGameObj[9];
        BtnRedPoint[3] = tAttrList.m_lstGameObj[10];
        BtnRedPoint[4] = tAttrList.m_lstGameObj[38];
        AlphaStart = tAttrList.m_lstGameObj[11].GetComponent<TweenAlpha>();
        MainPanel = tAttrList.m_lstGameObj[12];
        MainTween = MainPanel.GetComponent<TweenAlpha>();
        Background = tAttrList.m_lstGameObj[14];
        InfoTween = tAttrList.m_lstGameObj[16].GetComponent<TweenAlpha>();
        UnitInfoPanel = tAttrList.m_lstGameObj[17];

        CenterLadder = tAttrList.m_lstGameObj[18];
        CenterRedPoint = tAttrList.m_lstGameObj[19];

        LeftPanel = tAttrList.m_lstGameObj[20];
        LeftRedPoint = tAttrList.m_lstGameObj[21];
        LeftLadder = tAttrList.m_lstGameObj[22];

        RightPanel = tAttrList.m_lstGameObj[23];
        RightRedPoint = tAttrList.m_lstGameObj[24];
        RightLadder = tAttrList.m_lstGameObj[25];

        ActiveEffectPrefab = tAttrList.m_lstGameObj[26];
        ActiveEffectParent = tAttrList.m_lstGameObj[27].transform;
        UnitLogicObj = tAttrList.m_lstGameObj[28];
        UnitLogic = CheckAndAddComp<ArtifactUnitUILogic>(UnitLogicObj);

        m_centerCombatRoot = tAttrList.m_lstGameObj[32];
        m_leftCombatRoot = tAttrList.m_lstGameObj[33];
        m_rightCombatRoot = tAttrList.m_lstGameObj[34];
        m_combatPrefab = tAttrList.m_lstGameObj[35];

        m_buyShenBingBoxGo = tAttrList.m_lstGameObj[36];
        // Kept hidden until a class choice or ActiveEnd decides whether to show it.
        m_buyShenBingBoxGo.SetActive(false);

        //label
        Title = tAttrList.m_lstLabel[0];
        SubTitle = tAttrList.m_lstLabel[1];
        GetPathName = tAttrList.m_lstLabel[2];

        LeftSubTitle = tAttrList.m_lstLabel[3];
        LeftGetPathName = tAttrList.m_lstLabel[4];

        RightSubTitle = tAttrList.m_lstLabel[5];
        RightGetPathName = tAttrList.m_lstLabel[6];

        NameLabel = tAttrList.m_lstLabel[7];
        LeftNameLabel = tAttrList.m_lstLabel[8];
        RightNameLabel = tAttrList.m_lstLabel[9];

        m_shenBingBoxLimitDesc = tAttrList.m_lstLabel[10];
        m_shenBingBoxTiemLimit = tAttrList.m_lstLabel[11];

        //Btn
        BtnList[0] = tAttrList.m_lstUIButton[0];
        BtnList[1] = tAttrList.m_lstUIButton[1];
        BtnList[2] = tAttrList.m_lstUIButton[2];
        BtnList[3] = tAttrList.m_lstUIButton[3];
        BtnList[4] = tAttrList.m_lstUIButton[15];

        // All tab buttons share one handler, which reads the class id from the button GameObject's
        // name.
        for (int i = 0; i < BtnList.Length; i++)
        {
            UIEventListener.Get(BtnList[i].gameObject).onClick = OnArtifactBtnClick;
        }
        CloseBtn = tAttrList.m_lstUIButton[4];
        CloseBtn.onClick.Add(new EventDelegate(OnCloseBtnClick));
        // Buttons 5 and 6 both step left, and buttons 7 and 8 both step right.
        tAttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnLeftBtnClick));
        tAttrList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnLeftBtnClick));
        tAttrList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnRightBtnClick));
        tAttrList.m_lstUIButton[8].onClick.Add(new EventDelegate(OnRightBtnClick));
        tAttrList.m_lstUIButton[9].onClick.Add(new EventDelegate(OnSelectArtifactBtnClick));
        tAttrList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnLeftSelectArtifactBtnClick));
        tAttrList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnRightSelectArtifactBtnClick));
        tAttrList.m_lstUIButton[12].onClick.Add(new EventDelegate(OnArtifactUnitBtnClick));
        tAttrList.m_lstUIButton[14].onClick.Add(new EventDelegate(OnClickBuyShenBingBox));

        CloseUnitBtn = tAttrList.m_lstUIButton[13];
        CloseUnitBtn.onClick.Add(new EventDelegate(OnCloseUnitPanelBtnClick));


        //drag buttont
        UIEventListener uie = UIEventListener.Get(tAttrList.m_lstUIButton[5].gameObject);
        uie.onPress = OnPress;
        uie.onDrag = OnDrag;
        uie = UIEventListener.Get(tAttrList.m_lstUIButton[7].gameObject);
        uie.onPress = OnPress;
        uie.onDrag = OnDrag;
        uie = UIEventListener.Get(tAttrList.m_lstUIButton[12].gameObject);
        uie.onPress = OnPress;
        uie.onDrag = OnDrag;
    }

    /// <summary>
    /// OnDisable is called explicitly so the HP effect event fires and the activation effect is
    /// hidden during teardown.
    /// </summary>
    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SetPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowArtifactLevelUpPanel, SetLevelUpPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SelectArtifact, UpdateUnitInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, Start);

        OnDisable();

        if (ArtifactCameraLogic != null)
        {
            ArtifactCameraLogic.IsActive = false;
            ArtifactCameraLogic.ArtifactObj.SetActive(false);
        }

        if (UnitLogic != null)
        {
            UnitLogic.HideFakeObj(true);
        }

        RemoveCoroutine(ShowActive());

        // On the first close the flag is set and the artifact red points are checked again.
        if (!ArtifactData.FirstOpenArtifactUI)
        {
            ArtifactData.FirstOpenArtifactUI = true;
            GameManager.gameManager.UpAndRedPointManager.CheckArtifactRedPoint();
        }
    }

    /// <summary>
    /// Routing follows a fixed priority. An activation id or a cached UI id goes to
    /// ShowActiveEffect; otherwise, if the unit panel is closed, the camera jumps to the first
    /// artifact with a red point. After that, any pending return jump opens its level-up panel.
    /// </summary>
    void Start()
    {
        Background.SetActive(true);
        MainPanel.SetActive(true);

        if (ActiveId <= 0)
        {
            // A cached id is shown without the activation sequence, because IsActveArtifact is
            // cleared and ShowActiveEffect then only quick-moves.
            int tmpId = UIManager.GetCacheUIInfo();
            if (tmpId>0)
            {
                ActiveId = tmpId;
                IsActveArtifact = false;
            }
        }

        if (ActiveId > 0)//直接跳到激活界面，略过介绍
        {
            ShowActiveEffect();
        }
        else
        {
            // The automatic jump is skipped while the unit panel is open, so that panel is not
            // disturbed.
            if (!UnitLogic.gameObject.activeSelf)
            {
                int jumpItemId = -1;
                int itemClassId = CurClassId;
                // Rows are checked in table order and the first red-pointed row wins; its class
                // replaces CurClassId. With no match, the view built in Awake stays as it is.
                List<Tab_ArtifactBase> resultList = DataInstance<Tab_ArtifactBase>.Instance.ListData;
                for (int i = 0; i < resultList.Count; i++)
                {
                    if (GameManager.gameManager.PlayerDataPool.ArtifactData.CanShowRedPoint(resultList[i].Id))
                    {
                        jumpItemId = resultList[i].Id;
                        itemClassId = resultList[i].Class;
                        break;
                    }
                }

                if (jumpItemId > 0)
                {
                    CurClassId = itemClassId;    //设置当前的Class
                    // For class 3 the buy button is shown only when the function bit is set; if
                    // the bit is clear, the button keeps its current state.
                    if (CurClassId == 3)
                    {  
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EFO_BuySbBoxUI))
                            m_buyShenBingBoxGo.SetActive(true);
                    }
                    else
                    {
                        m_buyShenBingBoxGo.SetActive(false);
                    }

                
                    InitPanel();              //加载界面
                    ArtifactCameraLogic.QuickMoveTo(jumpItemId);
                }
            }
        }

        //如果是从其他系统跳转的神兵界面，则需要跳转到相应的计数值
        int jumpCountId = Singleton<ArtifactManager>.Instance.JumpIdForReturn;
        // The return id is used only once: it is set back to -1 right after SetLevelUpPanel
        // consumes it.
        if (jumpCountId > 0)
        {
            SetLevelUpPanel(jumpCountId);
            Singleton<ArtifactManager>.Instance.JumpIdForReturn = -1;     //事件确认使用未要再次使用，所以必须在确定完成后设置为默认值Invalid
        }        
    }

    /// <summary>
    /// The Event_SwitchPanel handler is Start itself, so each such event reruns the whole routing.
    /// Event_CloseHpEffect is fired here and paired with Event_ShowHpEffect in OnDisable.
    /// </summary>
    public void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SetPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseHpEffect);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowArtifactLevelUpPanel, SetLevelUpPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SelectArtifact, UpdateUnitInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, Start);
    }

    /// <summary>
    /// The HP effect is restored only when a main player exists; the activation effect is hidden
    /// either way.
    /// </summary>
    public override void OnDisable()
    {
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowHpEffect);
        }
        ActiveEffect.SetActive(false);
    }

    /// <summary>
    /// The background panel is moved onto the high-top layer whenever its layer differs. The timer
    /// compares whole-second buckets: with an old value of 5999 and a new value of 6001, 5 differs
    /// from 6 and the label refreshes.
    /// </summary>
    public override void Update()
    {
        if (null != BackPanel)
        {
            if (BackPanel.gameObject.layer != (int)EUIChildLayerDefine.UIChild_HighTopLayer)
            {
                BackPanel.gameObject.layer = (int)EUIChildLayerDefine.UIChild_HighTopLayer;
                BackPanel.sortingLayerName = LayerMask.LayerToName((int)EUIChildLayerDefine.UIChild_HighTopLayer);
            }
        }

        // 实现每秒走一次的计时器
        long thisNewTime = ServerTimeHelper.CurServerTime;
        // The starting value of -1 gives -1 / 1000 = 0 under C# truncation, so the first frame
        // whose server time is at least 1000 triggers a refresh.
        if (lThisOldTime / 1000 != thisNewTime / 1000)
        {
            lThisOldTime = (long)thisNewTime;
            UpdateShenBingBoxTime();
        }
    }

    /// <summary>
    /// The sound plays before the click lock is checked, so it is heard even when the click is
    /// ignored. A button name that does not parse, a class the manager lacks, or a closed function
    /// bit stops the switch before CurClassId changes.
    /// </summary>
    public void OnArtifactBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);//音效-选择类别
        if (CanNotClick())
        {
            return;
        }

        int nId = -1;
        if (!int.TryParse(go.name, out nId))
        {
            return;
        }

        if (!Singleton<ArtifactManager>.Instance.HasThisClass(nId)) //服务器未传该类型数据
        {
            return;
        }

        if (nId == (int)EArtifactClass.TaoYuan)
        {
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EFO_ShenQi))
            {
                //该功能未开启
                MessageTipManager.ShowTips(2002336);
                return;
            }
            //购买神兵宝箱的Icon
            m_buyShenBingBoxGo.SetActive(false);
        }
        else if (nId == (int)EArtifactClass.HuoBanShenBin)
        {
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EFO_BuySbBoxUI))
            {
                //该功能未开启
                MessageTipManager.ShowTips(2459);
                return;
            }
            //购买神兵宝箱的Icon
            m_buyShenBingBoxGo.SetActive(true);
        }
        else if (nId == (int)EArtifactClass.JueXingShenBin)
        {
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EFO_GarmentAwaken))
            {
                //该功能未开启
                MessageTipManager.ShowTips(2002345);
                return;
            }
            //购买神兵宝箱的Icon
            m_buyShenBingBoxGo.SetActive(false);
        }
        else
        {        
            m_buyShenBingBoxGo.SetActive(false);
        }

        CurClassId = nId;
        InitPanel();
    }

    /// <summary>
    /// Registered through SetDel on the camera logic, and runs when a move begins.
    /// </summary>
    private void OnMoveStart(ArtifactMoveControl target)
    {
        InfoTween.PlayForward();
        isClicked = true;
    }

    /// <summary>
    /// Stores the reached target and fills the panels before fading the info back in and unlocking
    /// clicks.
    /// </summary>
    private void OnMoveEnd(ArtifactMoveControl target)
    {
        CurTarget = target;
        SelectArtifact(target);

        InfoTween.PlayReverse();
        isClicked = false;
    }
    
    /// <summary>
    /// Left and Right must be set before UpdateUnitInfo, because that method reads their activeSelf
    /// to decide which side panels to fill.
    /// </summary>
    private void SelectArtifact(ArtifactMoveControl target)
    {
        CurSelectId = target.CurId;

        bool isLeft = false;
        bool isRight = false;
        Utils.GetArtifactLeftAndRightActive(CurSelectId, false, out isLeft, out isRight);
        Left.SetActive(isLeft);
        Right.SetActive(isRight);
        UpdateUnitInfo();
    }

    /// <summary>
    /// Also handles Event_SelectArtifact, so a selection change refreshes red points and arrows. An
    /// unknown CurSelectId returns early and leaves the previous labels in place. The path label is
    /// hidden for the TaoYuan class.
    /// </summary>
    private void UpdateUnitInfo()
    {
        Tab_ArtifactBase curArtifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurSelectId);//信息
        if (curArtifact == null)
        {
            return;
        }

        UIManager.SetLabel(Title, curArtifact.Title);
        UIManager.SetLabel(NameLabel, curArtifact.Name);
        UIManager.SetLabel(SubTitle, curArtifact.SubTitle);
        GetPathName.gameObject.SetActive(curArtifact.Class != (int)EArtifactClass.TaoYuan);
        UIManager.SetLabel(GetPathName, curArtifact.GetpathName);
        CenterRedPoint.SetActive(ArtifactData.CanShowRedPoint(CurSelectId, true));

        CenterLadder.gameObject.SetActive(curArtifact.Class == (int)EArtifactClass.TaoYuan);
        if (curArtifact.Class == (int)EArtifactClass.TaoYuan)
        {
            ResetLadderItem(CenterLadder.transform, m_centerCombatShow, CurSelectId);
        }

        // These values come from SelectArtifact, so the side panels follow the arrows computed
        // there.
        bool bLeft = Left.activeSelf;
        bool bRight = Right.activeSelf;
        LeftPanel.SetActive(bLeft);
        if (bLeft)//左图信息
        {
            Tab_ArtifactBase curLeftArtifact = GetLeftArtifactData(CurSelectId);
            if (curLeftArtifact != null)
            {
                UIManager.SetLabel(LeftNameLabel, curLeftArtifact.Name);
                UIManager.SetLabel(LeftSubTitle, curLeftArtifact.SubTitle);
                LeftGetPathName.gameObject.SetActive(curLeftArtifact.Class != (int)EArtifactClass.TaoYuan);
                UIManager.SetLabel(LeftGetPathName, curLeftArtifact.GetpathName);
                LeftRedPoint.SetActive(ArtifactData.CanShowRedPoint(curLeftArtifact.Id, true));

                LeftLadder.gameObject.SetActive(curArtifact.Class == (int)EArtifactClass.TaoYuan);
                if (curLeftArtifact.Class == (int)EArtifactClass.TaoYuan)
                {
                    ResetLadderItem(LeftLadder.transform, m_leftCombatShow, curLeftArtifact.Id);
                }
            }
        }

        RightPanel.SetActive(bRight);
        if (bRight)//右图信息
        {
            Tab_ArtifactBase curRightArtifact = GetRightArtifactData(CurSelectId);
            if (curRightArtifact != null)
            {
                UIManager.SetLabel(RightNameLabel, curRightArtifact.Name);
                UIManager.SetLabel(RightSubTitle, curRightArtifact.SubTitle);
                RightGetPathName.gameObject.SetActive(curRightArtifact.Class != (int)EArtifactClass.TaoYuan);
                UIManager.SetLabel(RightGetPathName, curRightArtifact.GetpathName);
                RightRedPoint.SetActive(ArtifactData.CanShowRedPoint(curRightArtifact.Id, true));

                RightLadder.gameObject.SetActive(curArtifact.Class == (int)EArtifactClass.TaoYuan);
                if (curRightArtifact.Class == (int)EArtifactClass.TaoYuan)
                {
                    ResetLadderItem(RightLadder.transform, m_rightCombatShow, curRightArtifact.Id);
                }
            }
        }

        // The tab red points are refreshed after the panels so they match the same data.
        UpdateBtnRedPoint();
    }

    /// <summary>
    /// Steps back one place in the same-type list, stopping at the start. For the list [101, 102,
    /// 103], id 103 returns 102 and id 101 returns 101 itself. Null comes back when the id has no
    /// row, the list is null or the id is missing from the list.
    /// </summary>
    private Tab_ArtifactBase GetLeftArtifactData(int nId)
    {
        Tab_ArtifactBase tmpArtifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (tmpArtifact == null)
        {
            return null;
        }

        int curIndex = -1;
        Tab_ArtifactBase lastArtifactData = null;
        List<int> sameTypeList = Singleton<ArtifactManager>.Instance.GetSameTypeArtifactListById(nId);
        if (sameTypeList != null)
        {
            for (int i = 0; i < sameTypeList.Count; i++)
            {
                if (nId == sameTypeList[i])
                {
                    curIndex = i;
                    curIndex = (curIndex <= 0) ? 0 : curIndex - 1;
                    lastArtifactData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(sameTypeList[curIndex]);
                    break;
                }
            }
        }

        return lastArtifactData;
    }

    /// <summary>
    /// Steps forward one place, stopping at the end. For the list [101, 102, 103], id 101 returns
    /// 102 and id 103 returns 103 itself.
    /// </summary>
    private Tab_ArtifactBase GetRightArtifactData(int nId)
    {
        Tab_ArtifactBase tmpArtifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (tmpArtifact == null)
        {
            return null;
        }

        int curIndex = -1;
        Tab_ArtifactBase nextArtifactData = null;
        List<int> sameTypeList = Singleton<ArtifactManager>.Instance.GetSameTypeArtifactListById(nId);
        if (sameTypeList != null)
        {
            for (int i = 0; i < sameTypeList.Count; i++)
            {
                if (nId == sameTypeList[i])
                {
                    curIndex = i;
                    curIndex = (curIndex >= sameTypeList.Count - 1) ? sameTypeList.Count - 1 : curIndex + 1;
                    nextArtifactData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(sameTypeList[curIndex]);
                    break;
                }
            }
        }

        return nextArtifactData;
    }

    /// <summary>
    /// Hides the main view, swaps the close buttons and opens the unit panel. Class 1 is passed
    /// when CurSelectId has no table row.
    /// </summary>
    public void OnArtifactUnitBtnClick()
    {
        if (CanNotClick())
        {
            return;
        }
        MainTween.gameObject.SetActive(false);

        ShowCloseBtn(false);
        UnitLogic.gameObject.SetActive(true);
        UnitLogic.PlayRightPanelTween();

        int classId = 1;
        Tab_ArtifactBase curArtifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurSelectId);//信息
        if (curArtifact != null)
            classId = curArtifact.Class;
        UnitLogic.Init(CurSelectId, false, classId);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22001);//音效-进入神兵界面（总入口）
    }

    /// <summary>
    /// Walks ListData in order and keeps the last same-class id lower than the current one,
    /// stopping at the current row. For same-class ids in the order 5, 8, 12 with 12 current, it
    /// moves to 8.
    /// </summary>
    public void OnLeftBtnClick() 
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//音效-左右切换
        if (CanNotClick())
        {
            return;
        }

        Tab_ArtifactBase artifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurTarget.CurId);
        if (artifact == null)
        {
            return;
        }

        int nId = -1;
        List<Tab_ArtifactBase> list = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Class == artifact.Class)
            {
                if (list[i].Id < artifact.Id)
                {
                    nId = list[i].Id;
                }
                if (list[i].Id == artifact.Id)
                {
                    break;
                }
            }
        }
        ArtifactCameraLogic.CameraMoveTo(nId);
    }

    /// <summary>
    /// Rows of the ladder-begin class whose Index is past the begin row's Index are skipped, so
    /// navigation cannot step beyond that point. The first same-class row after the current one is
    /// used; if there is none, the method returns without moving.
    /// </summary>
    public void OnRightBtnClick() 
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//音效-左右切换
        if (CanNotClick())
        {
            return;
        }

        Tab_ArtifactBase artifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurTarget.CurId);
        if (artifact == null)
        {
            return;
        }

        Tab_ArtifactBase svrData = Utils.GetLadderBeginData();

        bool bFind = false;
        int nId = -1;
        List<Tab_ArtifactBase> list = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (svrData!=null && svrData.Class==list[i].Class && list[i].Index>svrData.Index)
            {
                continue;
            }

            if (list[i].Class == artifact.Class)
            {
                if (list[i].Id == artifact.Id)
                {
                    bFind = true;
                }
                else if (bFind)
                {
                    nId = list[i].Id;
                    break;
                }
            }
        }
        if (nId < 0) //无
        {
            return;
        }
        ArtifactCameraLogic.CameraMoveTo(nId);
    }

    /// <summary>
    /// Clearing ShowArtifactId stops the next opening of the window from replaying the activation.
    /// </summary>
    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(EUIID.UI_Artifact);//关闭神兵UI
        ArtifactData.ShowArtifactId = -1;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);//音效-关闭神兵UI
    }

    /// <summary>
    /// Does nothing while the unit panel reports IsClock. Otherwise it returns to the main view: if
    /// ShowArtifactId became positive in the meantime, the activation plays; if not, the camera
    /// snaps to the artifact the unit panel was showing.
    /// </summary>
    public void OnCloseUnitPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);//音效-关闭神兵UI
        if (UnitLogic.IsClock)
        {
            return;
        }
        ShowCloseBtn(true);
        MainTween.gameObject.SetActive(true);
        UnitLogic.PlayerTween(false);

        ActiveId = ArtifactData.ShowArtifactId;
        if (ActiveId > 0)
        {
            GetNewShenbingEffect();
        }
        else
        {
            ArtifactCameraLogic.QuickMoveTo(UnitLogic.CurShowId);
        }
    }

    public void OnSelectArtifactBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//音效-左右切换
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurSelectId);
        if (data != null)
        {
            SelectArtifact(data);
        }
    }
    public void OnLeftSelectArtifactBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//音效-左右切换
        SelectArtifact(GetLeftArtifactData(CurSelectId));
    }
    public void OnRightSelectArtifactBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//音效-左右切换
        SelectArtifact(GetRightArtifactData(CurSelectId));
    }

    /// <summary>
    /// The checks run in a fixed order: the two-selection limit (deselecting is always allowed),
    /// then TaoYuan class only, then activated only. The only result is a toggle request to the
    /// server; no local state changes here.
    /// </summary>
    private void SelectArtifact(Tab_ArtifactBase data)
    {
        if (data == null)
        {
            return;
        }
        bool bSelect = ArtifactData.IsSelectArtifact(data.Id);
        if (!bSelect && ArtifactData.SelectList.Count >= 2) //超过两个不能选
        {
            MessageTipManager.ShowTips(71017);
            return;
        }
        if (data.Class != (int)EArtifactClass.TaoYuan)
        {
            return;
        }
        if (!ArtifactData.IsArtifactActivated(data.Id))
        {
            return;
        }

        //发起选择或取消请求
        CG_SelectArtifact_Ask SelectAsk = new CG_SelectArtifact_Ask();
        SelectAsk.Id = data.Id;
        SelectAsk.IsSelect = !bSelect;
        NetworkSystem.Instance.SendMessage(SelectAsk);
    }

    /// <summary>
    /// Presses are ignored while activation plays. A new press during a camera move is dropped, but
    /// releases still get through so a drag can end. Releasing after a drag makes the camera snap.
    /// </summary>
    public void OnPress(GameObject go, bool bPress)
    {
        if (IsCameraMoving)
        {
            //NOTHING TO DO
        }
        else
        {
            if (IsActveArtifact) 
            {
                return;
            }

            if (isClicked && bPress)         //防止菜单边缘误触为拖拽操作
            {
                return;
            }
            Pressed = bPress;
            if (!Pressed && IsDrag)
            {
                ArtifactCameraLogic.AutoMoveCamera();
                IsDrag = false;
            }
        }
    }

    /// <summary>
    /// Only horizontal movement is passed on. IsDrag is set so that the matching release in OnPress
    /// snaps the camera.
    /// </summary>
    public void OnDrag(GameObject go, Vector2 delta)
    {
        //引导状态下自己不拖动摄像机
        if (GameManager.gameManager.GuideManager.ActiveGuide != null)
            return;

        if (!Pressed)
            return;
        if (IsCameraMoving)
            return;
        if (ArtifactCameraLogic != null)
        {
            ArtifactCameraLogic.SetCameraPosX(delta.x);
            IsDrag = true;
        }
    }

    /// <summary>
    /// Tabs, titles and the camera model set all follow CurClassId.
    /// </summary>
    private void InitPanel()
    {
        SetButtonUnEnable(CurClassId - 1);    
        InitArtifactList(CurClassId);
    }

    /// <summary>
    /// The first call gets the camera logic, initializes it and registers the move callbacks. Later
    /// calls only reload the class, passing whether an activation is pending.
    /// </summary>
    private void InitArtifactList(int nClassId)
    {
        if (ArtifactCameraLogic == null)
        {
            ArtifactCameraLogic = GameManager.gameManager.ActiveScene.ArtifactCameraLogic;
            ArtifactCameraLogic.Init(true);
            ArtifactCameraLogic.SetDel(OnMoveStart, OnMoveEnd);
            ArtifactCameraLogic.SetObjActive();
        }

        CurTarget = null;
        SetButtonUnEnable(nClassId - 1);
        SetTitleTrue(nClassId - 1);
              
        ArtifactCameraLogic.Init(nClassId, (ActiveId > 0));
    }

    private bool m_isOpenCurBtn = true;
    /// <summary>
    /// The current tab is disabled and shows its "Height" child, while the other tabs show
    /// "Normal". "NoOpen" appears when the tab's function bit is clear, and such tabs never show
    /// "Height". Locked tabs stay enabled, so clicks reach OnArtifactBtnClick, which shows the tip.
    /// </summary>
    private void SetButtonUnEnable(int nIndex)
    {
        for (int i = 0; i < BtnList.Length; i++)
        {
            m_isOpenCurBtn = true;
            int tmpId = i + 1;
            if (tmpId == (int)EArtifactClass.TaoYuan)
            {
                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EFO_ShenQi))
                {
                    m_isOpenCurBtn = false;
                }
            }
            else if (tmpId == (int)EArtifactClass.JueXingShenBin )
            {
                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EFO_GarmentAwaken))
                {
                    m_isOpenCurBtn = false;
                }
            }
            else if (tmpId == (int)EArtifactClass.HuoBanShenBin)
            {
                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EFO_BuySbBoxUI))
                {
                    m_isOpenCurBtn = false;
                }
            }

            bool isEnabled = (i != nIndex);
            BtnList[i].isEnabled = isEnabled;
            Transform highlightTransform = BtnList[i].transform.Find("Normal");
            if (highlightTransform != null)
            {
                highlightTransform.gameObject.SetActive(isEnabled);
            }

            highlightTransform = BtnList[i].transform.Find("NoOpen");
            if (highlightTransform != null)
            {
                highlightTransform.gameObject.SetActive(!m_isOpenCurBtn);
            }

            highlightTransform = BtnList[i].transform.Find("Height");
            if (highlightTransform != null)
            {
                if (m_isOpenCurBtn)
                {
                    highlightTransform.gameObject.SetActive(!isEnabled);
                }
                else
                {
                    highlightTransform.gameObject.SetActive(false);
                }             
            }
        }
    }

    /// <summary>
    /// Exactly one title, the one at nIndex, stays visible; with an out-of-range index all titles
    /// are hidden.
    /// </summary>
    private void SetTitleTrue(int nIndex)
    {
        for (int i = 0; i < TitleList.Length; i++)
        {
            TitleList[i].SetActive(i == nIndex);
        }
    }

    /// <summary>
    /// Handles Event_IntegralItemBtnClick, which OnOpenUI fires. An unknown id keeps the current
    /// class. When CacheId is positive, the unit panel opens for that id.
    /// </summary>
    private void SetPanel(int nId)
    {
        Tab_ArtifactBase artifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (artifact != null)
        {
            CurClassId = artifact.Class;
            CacheId = nId;
        }

        if (CurClassId == 3)
        {
            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EFO_BuySbBoxUI))
                m_buyShenBingBoxGo.SetActive(true);
        }
        else
        {
            m_buyShenBingBoxGo.SetActive(false);
        }

        InitPanel();
        if (CacheId > 0)
        {
            OnSwitchUnit(CacheId);//Direction to the UnitInfoPanel
        }
    }

    /// <summary>
    /// Ignored while activation plays. For a ShenQi-class artifact that the player owns, the
    /// level-up tab of the unit panel opens after the panel switch.
    /// </summary>
    private void SetLevelUpPanel(int nId)
    {
        if (IsActveArtifact)
        {
            return;
        }
        Tab_ArtifactBase artifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (artifact != null)
        {
            CurClassId = artifact.Class;
            CacheId = nId;
        }
        InitPanel();
        if (CacheId > 0)
        {
            OnSwitchUnit(CacheId);//Direction to the UnitInfoPanel
            if (artifact != null)
            {
                if (artifact.Class == (int)EArtifactClass.ShenQi)
                {
                    SMDArtifactUnit dataUnit = ArtifactData.GetArtifactUnitById(CacheId);
                    if (dataUnit != null)
                    {
                        UnitLogic.OnLevelUpTabBtnClick();//强化界面
                    }
                }            
            }
        }
    }

    /// <summary>
    /// Sets child objects by name. "Select" is shown when the artifact is owned and its "Arrow"
    /// when it is selected. "CombatRoot" is hidden. "Begin" marks the ladder start id, and "End"
    /// marks an unowned id other than the start.
    /// </summary>
    private void ResetLadderItem(Transform trans, CombatShow m_CombatShow, int nId)
    {
        Tab_ArtifactBase curArtifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);//信息
        if (curArtifact == null)
        {
            return;
        }

        SMDArtifactUnit artifactUnit = ArtifactData.GetArtifactUnitById(nId);
        int beginId = ArtifactData.GetLadderBeginArtifactId();

        Transform tmp = trans.Find("Select");
        if (tmp != null)
        {
            tmp.gameObject.SetActive(artifactUnit != null);
            if (artifactUnit != null)
            {
                Transform tmp2 = tmp.Find("Arrow");
                if (tmp2 != null)
                {
                    tmp2.gameObject.SetActive(ArtifactData.IsSelectArtifact(nId));
                }
            }
        }

        tmp = trans.Find("CombatRoot");
        if (tmp != null)
        {
            tmp.gameObject.SetActive(false);//默认隐藏战斗力
        }

        tmp = trans.Find("Begin");
        if (tmp != null)
        {
            tmp.gameObject.SetActive(beginId == nId);
        }
        tmp = trans.Find("End");
        if (tmp != null)
        {
            tmp.gameObject.SetActive(artifactUnit == null && beginId != nId);
        }
    }

    

    /// <summary>
    /// Goes through OnArtifactUnitBtnClick, so the click lock still applies.
    /// </summary>
    private void OnSwitchUnit(int nId)
    {
        CurSelectId = nId;
        OnArtifactUnitBtnClick();
    }

    private bool CanNotClick()
    {
        return (isClicked || IsActveArtifact);
    }

    /// <summary>
    /// Switches to the artifact's class and rebuilds the view, then either plays the full sequence
    /// or snaps the camera straight to the artifact.
    /// </summary>
    private void ShowActiveEffect()
    {
        Tab_ArtifactBase curArtifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(ActiveId);//信息
        if (curArtifact == null)
        {
            return;
        }

        CurClassId = curArtifact.Class;
        InitPanel();
        if (IsActveArtifact)
        {
            AddAndProcessCoroutine(ShowActive());   //直接跳转到激活界面
        }
        else
        {
            ArtifactCameraLogic.QuickMoveTo(ActiveId);//略过激活的效果
        }
    }
    //激活神兵效果
    IEnumerator ShowActive()
    {
        m_buyShenBingBoxGo.SetActive(false);

        AlphaStart.PlayForward();
        AlphaStart.ResetToBeginning();
        ArtifactCameraLogic.SetModelDisappear(ActiveId, true);
        ArtifactCameraLogic.ActiveMoveTo(ActiveId);

        yield return new WaitForSeconds(1.0f);
        ArtifactCameraLogic.SetModelActive(ActiveId);

        yield return new WaitForSeconds(0.8f);

        if (ActiveEffect != null)
            ActiveEffect.SetActive(true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22020);//音效-激活时爆炸

        yield return new WaitForSeconds(1.0f);
        ArtifactCameraLogic.SetGray(false);

        yield return new WaitForSeconds(1.0f);

        ActiveEnd();
    }

    /// <summary>
    /// Undoes the sequence and clears ActiveId, IsActveArtifact and ShowArtifactId, so input opens
    /// up again and the activation will not replay.
    /// </summary>
    void ActiveEnd()
    {
        ActiveEffect.SetActive(false);
        AlphaStart.PlayReverse();
        AlphaStart.ResetToBeginning();

        ArtifactCameraLogic.SetModelDisappear(ActiveId, false);

        IsActveArtifact = false;
        ActiveId = -1;
        ArtifactData.ShowArtifactId = -1;

        if (CurClassId == 3)
        {
            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EFO_BuySbBoxUI))
                m_buyShenBingBoxGo.SetActive(true);
        }
        else
        {
            m_buyShenBingBoxGo.SetActive(false);
        }
    }

    /// <summary>
    /// BtnRedPoint[i] shows whether class i + 1 has any red point.
    /// </summary>
    private void UpdateBtnRedPoint()
    {
        for (int i = 0; i < BtnRedPoint.Length; i++)
        {
            BtnRedPoint[i].SetActive(ArtifactData.CanClassShowRedPoint(i + 1));
        }
    }

    /// <summary>
    /// 回调函数 - 打开UI界面
    /// </summary>
    public static void OnOpenUI(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)param[0]);
    }

    /// <summary>
    /// Unboxes param[0] the same way and routes it to SetLevelUpPanel.
    /// </summary>
    public static void ShowLevelUpPanel(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowArtifactLevelUpPanel, (int)param[0]);
    }

    /// <summary>
    /// Sets the lock before ShowActiveEffect so that the full sequence plays instead of a quick
    /// move.
    /// </summary>
    private void GetNewShenbingEffect()
    {
        IsActveArtifact = true;
        //显示激活目标的效果
        ShowActiveEffect();
    }

    /// <summary>
    /// Exactly one of the two close buttons is visible at any time.
    /// </summary>
    private void ShowCloseBtn(bool bShow)
    {
        CloseBtn.gameObject.SetActive(bShow);
        CloseUnitBtn.gameObject.SetActive(!bShow);
    }

    GameObject m_centerCombatRoot = null;
    GameObject m_leftCombatRoot = null;
    GameObject m_rightCombatRoot = null;
    GameObject m_combatPrefab = null;
    CombatShow m_centerCombatShow = null;
    CombatShow m_leftCombatShow = null;
    CombatShow m_rightCombatShow = null;

    UILabel m_shenBingBoxLimitDesc = null;//剩余购买次数
    UILabel m_shenBingBoxTiemLimit = null;//剩余刷新时间

    /// <summary>
    /// Kept up to date by UpdateShenBingBoxTime and read by OnClickBuyShenBingBox.
    /// </summary>
    bool m_canShowShenBingBuyPanel = true;//显示购买神兵礼包界面
    /// <summary>
    /// The Tab_RMB row id that UpdateShenBingBoxTime reads.
    /// </summary>
    int m_BuyGiftBoxRMBID = 1800;
    GameObject m_buyShenBingBoxGo = null;//购买神兵宝箱的按钮

    /// <summary>
    /// Does nothing when Utils.IsInOtherWorld is true. Otherwise it opens the buy UI when purchases
    /// remain, or shows a tip when they do not.
    /// </summary>
    private void OnClickBuyShenBingBox()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//音效-左右切换

        if (Utils.IsInOtherWorld())
            return;

        if (m_canShowShenBingBuyPanel)
            UIManager.ShowUI(EUIID.UI_BuyGiftBox);
        else
            MessageTipManager.ShowTips(2002343);

    }

    long lThisOldTime = -1; //计时器
    /// <summary>
    /// Shows one of two labels. When no purchase is possible, a countdown to the next midnight is
    /// shown; otherwise the current and maximum counts are shown.
    /// </summary>
    private void UpdateShenBingBoxTime()
    {
        Tab_RMB tmpCurRMB = DataInstance<Tab_RMB>.Instance.GetDataById(m_BuyGiftBoxRMBID);
        if (null == tmpCurRMB) return;

        int iMaxNum = -1;
        int iNowNum = -1;
        if (!CanBuyItemByRefresh(tmpCurRMB, out iMaxNum, out iNowNum))
        {//时间剩余
            m_canShowShenBingBuyPanel = false;
            UIChecker.SetActive(m_shenBingBoxTiemLimit.gameObject, true);
            UIChecker.SetActive(m_shenBingBoxLimitDesc.gameObject, false);

            DateTime curTime = ServerTimeHelper.GetCurDateTime();
            TimeSpan curTimeSpan = curTime - curTime;
            // Countdown = next midnight minus now; at 22:15:30 this gives 1:44:30.
            curTimeSpan = GetNextDayDate() - curTime;
            SetTimeByLabel(m_shenBingBoxTiemLimit.GetComponent<UILabel>(), curTimeSpan);
        }
        else
        {//数量剩余
            m_canShowShenBingBuyPanel = true;
            UIChecker.SetActive(m_shenBingBoxTiemLimit.gameObject, false);
            UIChecker.SetActive(m_shenBingBoxLimitDesc.gameObject, true);

            string tmpStr = "";
            // One of two markup prefixes is put before the current count, depending on whether it
            // is below the maximum.
            if (iNowNum < iMaxNum)
                tmpStr = "[34BA45]";
            else
                tmpStr = "[F93F4C]";

            m_shenBingBoxLimitDesc.text = StrDictionary.GetClientDictionaryString(2002342,
                                                                                    tmpStr + iNowNum, iMaxNum);
        }
    }

    /// <summary>
    /// Removes the minutes, hours and seconds of the current server time and then adds one day;
    /// 22:15:30 becomes the following midnight.
    /// </summary>
    private DateTime GetNextDayDate()
    {
        DateTime tmpCurTime = ServerTimeHelper.GetCurDateTime();
        tmpCurTime = tmpCurTime.AddMinutes(-tmpCurTime.Minute);
        tmpCurTime = tmpCurTime.AddHours(-tmpCurTime.Hour);
        tmpCurTime = tmpCurTime.AddSeconds(-tmpCurTime.Second);
        return tmpCurTime.AddDays(1);
    }

    /// <summary>
    /// A span of one day or more is shown through a dictionary string with the day count; a shorter
    /// span is shown as zero-padded HH:MM:SS, so 1 h 44 m 30 s becomes "01:44:30". The pooled
    /// builder is recycled after ToString.
    /// </summary>
    private void SetTimeByLabel(UILabel vLabel, TimeSpan vTimeSpan)
    {
        if (vTimeSpan.Days >= 1)
        {
            vLabel.text = StrDictionary.GetClientDictionaryString(64004, vTimeSpan.Days);
        }
        else
        {
            StringBuilder tmpBui = MyStrBuilder.Get();
            tmpBui.Append(vTimeSpan.Hours.ToString("00"));
            tmpBui.Append(":");
            tmpBui.Append(vTimeSpan.Minutes.ToString("00"));
            tmpBui.Append(":");
            tmpBui.Append(vTimeSpan.Seconds.ToString("00"));
            string tmpStr = tmpBui.ToString();
            MyStrBuilder.Recycle(tmpBui);
            vLabel.text = tmpStr;
        }
    }
    //刷新时候判断是否能购买
    private bool CanBuyItemByRefresh(Tab_RMB vCurRMB, out int MaxNum, out int NowNum)
    {
        int curCountNum = -1;
        int curServerTimeNum = -1;
        MaxNum = 0;
        NowNum = 0;

        // A negative MDId returns false with both outputs at 0, so the caller shows the countdown.
        if (vCurRMB.MDId < 0)   //无限购
        {
            return false;
        }

        MaxNum = vCurRMB.LimitValue;
        curCountNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
        curServerTimeNum = TimeCheckHelp.CheckRefreshTime(curCountNum / 1000, ERefreshType.EDay);
        if (curCountNum / 100 == curServerTimeNum)  //同一次
        {
            NowNum = curCountNum % 100;
            if (curCountNum % 100 >= vCurRMB.LimitValue)
            {
                return false;
            }
        }
        return true;
    }

}
