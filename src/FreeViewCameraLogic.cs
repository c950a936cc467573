/*
 * Runs a free-camera photo screen: the player sets camera distance with a slider and zoom buttons,
 * shows or hides groups of world objects, applies photo effects (color grading, overlay textures,
 * character effects), takes a snapshot, then saves or shares it. Awake binds widgets from the
 * attribute list by index, forces 3D mode and prepares the pre-photo state. Update keeps the
 * slider in step with the camera and dismisses popups on stray presses. A shot runs
 * TakePhotoBtnClick, then TakePhotoConnector, then SnapShotFinished, while the flash arrives
 * through Event_PlaySnapShotEffect and ends by opening the result panel. PhotoEffectManager caches
 * one effect id per type, which the effect methods read to undo the previous choice.
 */
using UnityEngine;
using System;
using Games.LogicObj;
using Games.GlobeDefine;
using System.Collections.Generic;
using System.Linq;
using Shark;
using Games.FakeObject;
using UnityEngine.Rendering.PostProcessing;

public class FreeViewCameraLogic : ComponentBase
{
    public GameObject m_prePhotoPanel;
    public GameObject m_phoneResultPanel;
    public GameObject m_phoneResultPanelScale;

    public GameObject m_PhotoEffectMainItem;
    public GameObject m_PhotoEffectItem;
    public UIScrollView m_effectScrollView;
    public UIGrid m_BaseEffectGrid;
    public Transform m_BaseEffectGridTr;
    public GameObject m_effectPanel;
    public GameObject m_showFilterPanel;
    public GameObject m_effectBg;
    public GameObject m_showFilterBg;
    public UIToggle m_showSelfToggleBtn;
    public UIToggle m_showOtherPlayerToggleBtn;
    public UIToggle m_showNpcToggleBtn;
    public UIToggle m_showNameBoardBtn;
    public UIToggle m_showPetBtn;
    public UIToggle m_showShouHuBtn;
    public UISprite m_returnBtn;
    public GameObject m_snapShotEffect;
    public GameObject m_myInfoPanel;
    public UILabel m_myLevelLabel;
    public UILabel m_myNameLabel;
    public UILabel m_myServerLabel;
    public UITexture m_snapShotTexture;
    public TweenAlpha m_snapShotTweenAlpha;
    public TweenPosition m_photoTweenPosition;
    public TweenScale m_photoTweenScale;
    public TweenRotation m_photoTweenRotation;
    public UISlider m_slider;
    public GameObject m_sharePanel;
    public GameObject m_shareBtn;
    public GameObject m_effectBtnSelected;
    public GameObject m_showFilterBtnSelected;
    public GameObject m_LvTelvarelBtnSelected;
    public GameObject m_LvTelvarelBtn;
    public GameObject effectBtn;
    public UISprite m_backgroundSprite;
    public GameObject m_resultBottomContainer;
    public UISprite m_frameSprite;
    public GameObject itemRoot01;
    public UIGrid m_MainEffectGrid;
    public UITexture TextureEffect;
    


    public GameObject m_TopObj;
    public GameObject m_RightObj;
    public GameObject m_LeftObj;
    public GameObject m_BottomObj;
    public GameObject m_thumb;

    /// <summary>
    /// Stays false until the first OnSliderValueChange call, so that first change plays no slider
    /// sound and every later change does.
    /// </summary>
    private bool m_CanDrag = false;
    private TweenPosition m_TopTween;
    private TweenPosition m_RightTween;
    private TweenPosition m_LeftTween;
    private TweenPosition m_BottomTween;
    private GameObject m_LeftPos;
    private GameObject m_RightPos;
    /// <summary>
    /// Slider value last applied to the camera. OnSliderValueChange and the zoom buttons turn the
    /// difference between the slider and this value into a distance change. CheckSliderValue
    /// updates it while animating, so the animation is not fed back into the camera as a drag.
    /// </summary>
    private float m_lastSliderValue = 0f;
    /// <summary>
    /// Camera distance read in PrePhotoInit; BtnOnClick writes it back as the desired distance when
    /// the screen closes.
    /// </summary>
    private float m_savedCameraDistance = 0f;
    /// <summary>
    /// 3D mode in effect before Awake forced it on; BtnOnClick restores it.
    /// </summary>
    private bool m_Cached3D = false;
    /// <summary>
    /// Guard for ClearTakePhotoState, so its reset runs at most once even though both BtnOnClick
    /// and OnDestroy call it.
    /// </summary>
    public bool bClearState = false;
    /// <summary>
    /// 及时刷新滑动条的回弹状态
    /// </summary>
    private float m_fCacheDetaDis = -1f;
    /// <summary>
    /// True while the slider is still springing toward detaValue.
    /// </summary>
    private bool bChangeDis = false;
    /// <summary>
    /// Target slider value in 0..1 that the slider springs toward.
    /// </summary>
    private float detaValue = -1f;
    #region 左下角按钮功能
    /// <summary>
    /// Set once the effect grid has been filled for this session; DestroyEffectGridItem clears it
    /// so the next opening fills the grid again.
    /// </summary>
    private bool m_bInitedEffectGrid = false;

    /// <summary>
    /// PNG bytes of the last snapshot, used by saving and checked by the share handlers; cleared on
    /// reset.
    /// </summary>
    private byte[] m_snapShotPngBytes;
    private byte[] m_snapShotRawBytes;
    /// <summary>
    /// 是否已经拍照
    /// </summary>
    private bool m_isTakePhoto = false;

    #endregion
    /// <summary>
    /// 结果界面文字高
    /// </summary>
    private int m_orgTextHeight = 0;

    /// <summary>
    /// 当前选中特效页签
    /// </summary>
    private UIButton curButton;
    /// <summary>
    /// Selected item in the effect grid; EffectBaseTabOnClick deselects it before selecting
    /// another.
    /// </summary>
    private PhotoEffectItem curEffectItem = null;
    /// <summary>
    /// Effect type of the last tab whose name parsed as a number; it picks the tip text when an
    /// effect is refused.
    /// </summary>
    private PhotoEffectType CurEffectType;
    public bool IsTakePhoto
    {
        get { return m_isTakePhoto; }
        set
        {
            m_isTakePhoto = value;
        }
    }
    void ChangeToPrePhotoState()
    {
        m_prePhotoPanel.SetActive(true);
        m_phoneResultPanel.SetActive(false);
    }
    /// <summary>
    /// Return button handler. The state is cleared first in every case. Only outside a fitting
    /// session is the screen closed, the saved distance written back as the desired distance, and
    /// the earlier 3D mode restored.
    /// </summary>
    public void BtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_CLOSE);
        ClearTakePhotoState();
        //如果是角色试妆则不关闭UI
        if (!Singleton<FittingManager>.Instance.IsFitting)
        {
            //关闭拍照UI，并重置相机距离
            UIManager.CloseUI(UIInfo.FreeViewCamera);
            CameraLogic.Instance.m_fDesiredDistance = m_savedCameraDistance;
            //拍照逻辑1.3——拍照时开启3D模式
            CameraLogic.Is3DMode = m_Cached3D;
        }
    }
    /// <summary>
    /// Order matters here. SetAttributes must bind the widgets before PrePhotoInit touches them,
    /// and the 3D mode is cached before it is forced on so BtnOnClick can restore it. OnEnable is
    /// called directly to register the flash handler, and a per-frame update timer drives Update.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        m_Cached3D = CameraLogic.Is3DMode;
        //拍照逻辑1.3——拍照时开启3D模式
        CameraLogic.Is3DMode = true;
        Singleton<PhotoEffectManager>.Instance.Init();
        PrePhotoInit();
        UIManager.Instance().ShowNoLimitUI(false);
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Paired with OnDisable, which OnDestroy calls before clearing state.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_PlaySnapShotEffect, PlaySnapShotEffect);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_PlaySnapShotEffect, PlaySnapShotEffect);
    }
    /// <summary>
    /// Binds widgets by fixed position in the attribute list, so the list's order in the prefab
    /// must match these indices. A shifted entry binds the wrong widget or fails to find the
    /// component. Click handlers are wired here too, so this must run before any input arrives.
    /// </summary>
    void SetAttributes()
    {
        AttributeList uiAttrList = GetAttrList();        
        m_prePhotoPanel = uiAttrList.m_lstGameObj[0];
        m_phoneResultPanel = uiAttrList.m_lstGameObj[1];
        m_phoneResultPanelScale = uiAttrList.m_lstGameObj[2];
        m_PhotoEffectMainItem = uiAttrList.m_lstGameObj[3];
        m_PhotoEffectItem = uiAttrList.m_lstGameObj[4];
        m_effectScrollView = uiAttrList.m_lstGameObj[5].GetComponent<UIScrollView>();
        m_BaseEffectGrid = uiAttrList.m_lstGameObj[6].GetComponent<UIGrid>();
        m_BaseEffectGridTr = m_BaseEffectGrid.transform;
        m_effectBg = uiAttrList.m_lstGameObj[7];
        m_showFilterBg = uiAttrList.m_lstGameObj[8];
        m_effectPanel = uiAttrList.m_lstGameObj[9];
        m_showFilterPanel = uiAttrList.m_lstGameObj[11];
        m_showSelfToggleBtn = uiAttrList.m_lstGameObj[12].GetComponent<UIToggle>();
        m_showOtherPlayerToggleBtn = uiAttrList.m_lstGameObj[13].GetComponent<UIToggle>();
        m_showNpcToggleBtn = uiAttrList.m_lstGameObj[14].GetComponent<UIToggle>();
        m_showNameBoardBtn = uiAttrList.m_lstGameObj[15].GetComponent<UIToggle>();
        m_showPetBtn = uiAttrList.m_lstGameObj[16].GetComponent<UIToggle>();
        m_showShouHuBtn = uiAttrList.m_lstGameObj[17].GetComponent<UIToggle>();
        m_returnBtn = uiAttrList.m_lstGameObj[18].GetComponent<UISprite>();
        m_snapShotEffect = uiAttrList.m_lstGameObj[19];
        m_myInfoPanel = uiAttrList.m_lstGameObj[20];
        m_myLevelLabel = uiAttrList.m_lstGameObj[21].GetComponent<UILabel>();
        m_myNameLabel = uiAttrList.m_lstGameObj[22].GetComponent<UILabel>();
        m_myServerLabel = uiAttrList.m_lstGameObj[23].GetComponent<UILabel>();
        m_snapShotTexture = uiAttrList.m_lstGameObj[24].GetComponent<UITexture>();
        m_snapShotTweenAlpha = uiAttrList.m_lstGameObj[25].GetComponent<TweenAlpha>();
        m_photoTweenPosition = uiAttrList.m_lstGameObj[26].GetComponent<TweenPosition>();
        m_photoTweenScale = uiAttrList.m_lstGameObj[27].GetComponent<TweenScale>();
        m_photoTweenRotation = uiAttrList.m_lstGameObj[28].GetComponent<TweenRotation>();
        m_slider = uiAttrList.m_lstGameObj[29].GetComponent<UISlider>();
        m_sharePanel = uiAttrList.m_lstGameObj[30];
        m_shareBtn = uiAttrList.m_lstGameObj[31];
        m_effectBtnSelected = uiAttrList.m_lstGameObj[32];
        m_showFilterBtnSelected = uiAttrList.m_lstGameObj[33];
        m_backgroundSprite = uiAttrList.m_lstGameObj[34].GetComponent<UISprite>();
        m_resultBottomContainer = uiAttrList.m_lstGameObj[35];
        m_frameSprite = uiAttrList.m_lstGameObj[36].GetComponent<UISprite>();
        effectBtn = uiAttrList.m_lstGameObj[37];
        m_LvTelvarelBtnSelected = uiAttrList.m_lstGameObj[38];
        GameObject SpecialEffectBtn = uiAttrList.m_lstGameObj[39];

        m_LeftPos = uiAttrList.m_lstGameObj[59];
        m_RightPos = uiAttrList.m_lstGameObj[60];
        #region  角色试妆隐藏不需要的按钮
        // In a fitting session the button at index 39 is hidden and effectBtn takes its place.
        if (Singleton<FittingManager>.Instance.IsFitting)
        {

            SpecialEffectBtn.SetActive(false);
            effectBtn.transform.localPosition = SpecialEffectBtn.transform.localPosition;

        }
        #endregion
        // effectBtn and m_LvTelvarelBtn share one handler. It tells them apart by the clicked
        // object and, through EffectMainTabOnClick, by the number in the object's name.
        UIEventListener.Get(effectBtn).onClick = SpecialEffectBtnOnClick;

        m_LvTelvarelBtn = uiAttrList.m_lstGameObj[57];
        UIEventListener.Get(m_LvTelvarelBtn).onClick = SpecialEffectBtnOnClick;
        // The button at index 39 opens the filter panel, not the effect panel.
        SpecialEffectBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(ShowFilterBtnOnClick));
        uiAttrList.m_lstGameObj[40].GetComponent<UIButton>().onClick.Add(new EventDelegate(TakePhotoBtnClick));
        uiAttrList.m_lstGameObj[41].GetComponent<UIButton>().onClick.Add(new EventDelegate(RePhotoBtnOnClick));
        uiAttrList.m_lstGameObj[42].GetComponent<UIButton>().onClick.Add(new EventDelegate(RePhotoBtnOnClick));
        uiAttrList.m_lstGameObj[43].GetComponent<UIButton>().onClick.Add(new EventDelegate(SavePhotoBtnOnClick));
        uiAttrList.m_lstGameObj[44].GetComponent<UIButton>().onClick.Add(new EventDelegate(PopPanelMaskOnClick));
        uiAttrList.m_lstGameObj[46].GetComponent<UIButton>().onClick.Add(new EventDelegate(PopPanelMaskOnClick));
        uiAttrList.m_lstGameObj[47].GetComponent<UIButton>().onClick.Add(new EventDelegate(ShareToWeiXinFriends));
        uiAttrList.m_lstGameObj[48].GetComponent<UIButton>().onClick.Add(new EventDelegate(ShareToWeiXinMoments));
        m_returnBtn.gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(BtnOnClick));
        m_shareBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(ShareBtnOnClick));
        m_slider.onChange.Add(new EventDelegate(OnSliderValueChange));
        m_showSelfToggleBtn.onChange.Add(new EventDelegate(OnShowSelfBtnValueChange));
        m_showOtherPlayerToggleBtn.onChange.Add(new EventDelegate(OnShowOtherPlayerBtnValueChange));
        m_showNpcToggleBtn.onChange.Add(new EventDelegate(OnShowNpcBtnValueChange));
        m_showNameBoardBtn.onChange.Add(new EventDelegate(OnShowNameBoardBtnValueChange));
        m_showPetBtn.onChange.Add(new EventDelegate(OnShowPetBtnValueChange));
        m_showShouHuBtn.onChange.Add(new EventDelegate(OnShowShouHuBtnValueChange));
        m_MainEffectGrid = uiAttrList.m_lstGameObj[49].GetComponent<UIGrid>();
        TextureEffect = uiAttrList.m_lstGameObj[50].GetComponent<UITexture>();
        uiAttrList.m_lstGameObj[51].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnAddBtnOnClick));
        uiAttrList.m_lstGameObj[52].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnSubBtnOnClick));
        m_TopObj = uiAttrList.m_lstGameObj[53];
        m_RightObj = uiAttrList.m_lstGameObj[54];
        m_LeftObj = uiAttrList.m_lstGameObj[55];
        m_BottomObj = uiAttrList.m_lstGameObj[56];
        // A node is created only when none has been assigned.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        uiAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseSharePanel));
    }
    /// <summary>
    /// Clicking the tab that is already open, with its panel visible, closes the panel and both
    /// selection markers. Any other click opens the effect panel (closing the filter panel),
    /// switches the grid to the clicked tab and marks which of the two buttons is active. The grid
    /// is filled only on the first opening of a session.
    /// </summary>
    public void SpecialEffectBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN);
        if (m_effectPanel.activeSelf && go.GetComponent<UIButton>() == curButton)
        {
            m_effectPanel.SetActive(false);
            m_effectBg.SetActive(false);
            m_effectBtnSelected.SetActive(false);
            m_LvTelvarelBtnSelected.SetActive(false);

        }
        else
        {
            SetPanelState(true, false);

            EffectMainTabOnClick(go);

            m_showFilterBtnSelected.SetActive(false);
            if (go == m_LvTelvarelBtn)
            {
                m_LvTelvarelBtnSelected.SetActive(true);
            }
            else if (go == effectBtn)
            {
                m_effectBtnSelected.SetActive(true);
            }

            if (!m_bInitedEffectGrid)
            {
                m_bInitedEffectGrid = true;
                FillEffectScrollView();
            }

        }
    }

    /// <summary>
    /// Runs every frame through the update timer created in Awake.
    /// </summary>
    public override void Update()
    {
        CheckSliderValue();
        CheckToClose();
    }
    /// <summary>
    /// Maps the camera's desired distance to a slider value and eases the slider there. Example:
    /// MIN_DISTANCE 2, MAX_DISTANCE 12 and desired 7 give (7 - 2) / 10 = 0.5. A value outside the
    /// range is clamped to 0 or 1. Each frame the spring step moves the slider part of the way. It
    /// snaps to the target once within 0.01, which ends the animation.
    /// </summary>
    void CheckSliderValue()
    {
        float detaDis = CameraLogic.Instance.m_fDesiredDistance;
        if (m_fCacheDetaDis != detaDis)
        {
            m_fCacheDetaDis = detaDis;
            float Value = (detaDis - CameraLogic.Instance.MIN_DISTANCE) / (CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE);
            detaValue = Mathf.Clamp01(Value);
            bChangeDis = true;
        }
        if (bChangeDis)
        {

            float curValue = m_slider.value;
            float lastValue = NGUIMath.SpringLerp(curValue,detaValue, 10f, RealTime.deltaTime);
            if (Mathf.Abs(lastValue-detaValue) < 0.01f)
            {
                lastValue = detaValue;
                bChangeDis = false;
            }
            // m_lastSliderValue is set before the slider. If the slider reports the change,
            // OnSliderValueChange then sees no difference and returns without moving the camera
            // again.
            m_lastSliderValue = lastValue;
            m_slider.value = lastValue;
        }
    }

    void FillEffectScrollView()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);
        InitEffectMainTab();

    }


    /// <summary>
    /// Opens the default filter tab only when no tab button is current yet. The tab is found as the
    /// child of the main grid named by the numeric value of LvTelvarel_Type, and its cached id is
    /// preset to InvaildID.
    /// </summary>
    void InitEffectMainTab()
    {
        if (curButton == null)
        {
            var maintabGO = m_MainEffectGrid.transform.Find("" + (int)PhotoEffectType.LvTelvarel_Type).gameObject;
            Singleton<PhotoEffectManager>.Instance.SetCaheEffectID(PhotoEffectType.LvTelvarel_Type, PhotoEffectManager.InvaildID);
            EffectMainTabOnClick(maintabGO);
        }
    }

    /// <summary>
    /// Shows the effects of one type in the shared base grid. The type comes from the clicked
    /// object's name parsed as an integer; a name that does not parse gives Invalid_Type and leaves
    /// CurEffectType unchanged. Clicking the current tab again does nothing. Ids are sorted by
    /// table SortId. Existing grid children are reused, extra ones are created from
    /// m_PhotoEffectItem when the list is longer, and surplus children are hidden.
    /// </summary>
    void EffectMainTabOnClick(GameObject go)
    {
        var curType = PhotoEffectType.Invalid_Type;
        int curValue = -1;
        if (int.TryParse(go.name, out curValue))
        {
            curType = (PhotoEffectType)curValue;
            CurEffectType = curType;
        }

        var curraButton = go.GetComponent<UIButton>();
        if (curButton == curraButton)
            return;
        curButton = curraButton;

        var effectList = new List<int>();
        effectList = Singleton<PhotoEffectManager>.Instance.GetEffectListId(curType);
        effectList.Sort((x, y) => { return PhotoEffectSortComparer(x, y); });

        // A cache of -1 for this type is replaced with InvaildID. ShowLvTelvarelEffect's clearing
        // branch acts only when the cache is not -1.
        if (Singleton<PhotoEffectManager>.Instance.GetCaheEffectID(curType) == -1)
        {
            Singleton<PhotoEffectManager>.Instance.SetCaheEffectID(curType, PhotoEffectManager.InvaildID);
        }
        PhotoEffectItem effectItem = null;
        // Rebuilt from the items' BSelect flags below, so the selection follows whichever item
        // Init marks as selected.
        curEffectItem = null;
        // All current children are reused first and only then are new ones appended. New children
        // get the click handler and a drag component here; reused ones keep what they already
        // have.
        if (effectList.Count > m_BaseEffectGridTr.childCount)
        {
            var count = m_BaseEffectGridTr.childCount;
            for (int i = 0; i < count; i++)
            {
                var tmpGO = m_BaseEffectGrid.GetChild(i).gameObject;
                tmpGO.SetActive(true);
                effectItem = this.CheckAndAddComp<PhotoEffectItem>(tmpGO);
                effectItem.Init(curType, effectList[i]);
                if (effectItem.BSelect)
                {
                    curEffectItem = effectItem;
                }
            }
            for (int i = count; i < effectList.Count; i++)
            {
                var id = effectList[i];
                var itemGO = NGUITools.AddChild(m_BaseEffectGrid.gameObject, m_PhotoEffectItem);
                effectItem = this.CheckAndAddComp<PhotoEffectItem>(itemGO);
                UIEventListener.Get(effectItem.gameObject).onClick = EffectBaseTabOnClick;
                effectItem.Init(curType, effectList[i]);
                itemGO.AddComponent<UIDragScrollView>().scrollView = m_effectScrollView;
                if (effectItem.BSelect)
                {
                    curEffectItem = effectItem;
                }
            }

        }
        else
        {
            // With fewer ids than children, the first count children are reused and the rest are
            // hidden, not destroyed, so a later, longer list can reuse them.
            var count = effectList.Count;
            for (int i = 0; i < count; i++)
            {
                var tmpGO = m_BaseEffectGrid.GetChild(i).gameObject;
                tmpGO.SetActive(true);
                effectItem = this.CheckAndAddComp<PhotoEffectItem>(tmpGO);
                effectItem.Init(curType, effectList[i]);
                if (effectItem.BSelect)
                {
                    curEffectItem = effectItem;
                }
            }
            for (int i = count; i < m_BaseEffectGridTr.childCount; i++)
            {
                m_BaseEffectGrid.GetChild(i).gameObject.SetActive(false);
            }
        }


        // The clip width is the distance between two marker objects; the clip height is fixed at
        // 85.
        float width = m_RightPos.transform.localPosition.x - m_LeftPos.transform.localPosition.x;
        var panel = m_effectScrollView.GetComponent<UIPanel>();
        panel.baseClipRegion = new Vector4(0, 0, width, 85);


        int visibleChildCount = 0;
        for (int i = 0; i < m_BaseEffectGridTr.childCount; i++)
        {
            if (m_BaseEffectGridTr.GetChild(i).gameObject.activeSelf) visibleChildCount++;
        }

        // Each visible item is taken as 140 units wide. Example: a width of 600 with 5 visible
        // items needs 700, so dragging is enabled. With 4 items (560) the drag components are
        // removed, so the row cannot be dragged.
        if (visibleChildCount * 140 > width)
        {
            // 需要拖动，所有需要添加拖动组件
            for (int i = 0; i < m_BaseEffectGridTr.childCount; i++)
            {
                Transform child = m_BaseEffectGridTr.GetChild(i);
                if (child.gameObject.GetComponent<UIDragScrollView>() == null) NGUITools.GetAndAddComponent<UIDragScrollView>(child.gameObject).scrollView = m_effectScrollView;
            }
        }
        else
        {
            // 不需要拖动，所有需要删除拖动组件
            for (int i = 0; i < m_BaseEffectGridTr.childCount; i++)
            {
                Transform child = m_BaseEffectGridTr.GetChild(i);
                if (child.gameObject.GetComponent<UIDragScrollView>() != null) Destroy(child.gameObject.GetComponent<UIDragScrollView>());
            }
        }
        
        // The clip offset and scroll view position are reset before Reposition and ResetPosition,
        // so a new tab always starts scrolled to its beginning.
        panel.clipOffset = Vector2.zero;
        m_effectScrollView.transform.localPosition = Vector3.zero;
        m_BaseEffectGrid.Reposition();
        m_effectScrollView.ResetPosition();
    }
    /// <summary>
    /// Dismisses the popups and returns to the pre-photo state on a press that hits no blocking
    /// collider. A hit blocks when its object has a BoxCollider, is not named "Mask" and is not on
    /// layer 21. In the editor or standalone builds this checks the left mouse press. On devices it
    /// acts only while every touch is in a phase other than Moved, Ended or Stationary, so drags,
    /// held fingers and releases never dismiss anything.
    /// </summary>
    private void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool bFlag = true;
                Vector3 pos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(pos);
                // The ray starts from the UI camera through the press point and collects every
                // collider along it, not only the nearest.
                RaycastHit[] rchs = Physics.RaycastAll(ray);
                for(int i = 0; i < rchs.Length;i ++)
                {
                    RaycastHit rch = rchs[i];
                    if (rch.collider.gameObject.GetComponent<BoxCollider>() != null && rch.collider.gameObject.name != "Mask" && rch.collider.gameObject.layer != 21)
                    {
                        bFlag = false;
                        break;
                    }
                }
                if (bFlag)
                {
                    PopPanelMaskOnClick();
                    RePhotoBtnOnClick();
                }
            }

        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool bFlag = true;
                for(int i = 0; i < Input.touchCount; i ++)
                {
                    Touch touch = Input.GetTouch(i);
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                    {
                        bFlag = false;
                        break;
                    }
                    RaycastHit[] rchs = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position));
                    for(int j = 0; j < rchs.Length;j ++)
                    {
                        RaycastHit rch = rchs[j];
                        if(rch.collider.gameObject.GetComponent<BoxCollider>() != null && rch.collider.gameObject.name != "Mask" && rch.collider.gameObject.layer != 21)
                        {
                            bFlag = false;
                            break;
                        }
                    }
                    if(!bFlag)
                    {
                        break;
                    }
                }
                if (bFlag)
                {
                    PopPanelMaskOnClick();
                    RePhotoBtnOnClick();
                }
            }
        }
    }

    /// <summary>
    /// Orders effect ids by ascending SortId. An id with no table row goes after one that has a
    /// row. Equal SortIds compare as equal, so List.Sort may leave them in any order.
    /// </summary>
    int PhotoEffectSortComparer(int x, int y)
    {
        var effectXData = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(x);
        var effectYData = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(y);
        if (effectXData == null || effectYData == null)
            return effectXData == null ? 1 : -1;

        if (effectXData.SortId != effectYData.SortId)
            return effectXData.SortId > effectYData.SortId ? 1 : -1;

        return 0;
    }


    #region 处理特效选择
    /// <summary>
    /// Applies a clicked effect item. During fitting it is refused with a tip when the fake object
    /// is hidden. Outside fitting it is refused when the main player is invisible or in a team ship
    /// that cannot move. The tip depends on whether the filter type is current. Clicking the
    /// selected item again does nothing; otherwise the old item is deselected, the new one is
    /// selected and applied by its type, and only then is its id cached.
    /// </summary>
    void EffectBaseTabOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN);
        if (go == null)
            return;
        //拍照特效系1.5——当玩家为骑乘状态时，只能添加滤镜
        if (Singleton<FittingManager>.Instance.IsFitting)
        {
            if (Singleton<FittingManager>.Instance.Fakeobj.bShowFakeObj == false)
            {
                if (CurEffectType == PhotoEffectType.LvTelvarel_Type)
                {
                    MessageTipManager.ShowTips(15011); //"试妆状态中,不可以设置播放动作的效果!"
                }
                else
                    MessageTipManager.ShowTips(15007); //"试妆状态中,不可以设置特效"
                return;
            }

        }
        else
        {
            if (MainPlayer.IsVisibleChar() == false || MainPlayer.IsInTeamShipCanNotMove())
            {
                if (CurEffectType == PhotoEffectType.LvTelvarel_Type)
                {
                    MessageTipManager.ShowTips(15011); //"骑乘状态中,不可以设置播放动作的效果!"
                }
                else
                {
                    MessageTipManager.ShowTips(15007); //"骑乘状态中,不可以设置特效"
                }
                return;
            }
        }
        var itemChildInfo = this.CheckAndAddComp<PhotoEffectItem>(go);
        if (curEffectItem == itemChildInfo)
            return;
        if (curEffectItem != null)
        {
            curEffectItem.SetSelect(false);
        }
        curEffectItem = itemChildInfo;
        curEffectItem.SetSelect(true);

        var curEffectId = itemChildInfo.CurEffectId;
        switch (itemChildInfo.EffectType)
        {
            case PhotoEffectType.LvTelvarel_Type:

                ShowLvTelvarelEffect(curEffectId);
                break;
            case PhotoEffectType.BianKuang_Type:
                ShowBianKuangEffect(curEffectId);
                break;
            case PhotoEffectType.TeXiao_Type:
                ShowTeXiaoEffect(curEffectId);
                break;
            case PhotoEffectType.WenZi_Type:
                ShowWenZiEffect(curEffectId);
                break;
        }
        // Caching after the apply step matters. ShowTeXiaoEffect reads the cached id to stop the
        // previous effect, so caching first would leave the old effect playing.
        Singleton<PhotoEffectManager>.Instance.SetCaheEffectID(itemChildInfo.EffectType, curEffectId);
    }



    //清除当前特效状态
    void ClearAllEffect()
    {
        ShowLvTelvarelEffect(-1);
        ShowBianKuangEffect(-1);
        ShowTeXiaoEffect(-1);
        ShowWenZiEffect(-1);
    }
    //显示滤镜效果
    void ShowLvTelvarelEffect(int effectId)
    {
        // Applies or removes a color-grading filter on the active scene's post-process volume. -1
        // and InvaildID mean remove; grading is deactivated only when this type's cache is not -1
        // and a main camera exists. Otherwise ShowPostPrccess is called and the row's temperature,
        // tint, hue shift, saturation, brightness, contrast and color filter are copied into the
        // ColorGrading settings. An id without a table row changes nothing.
        Tab_PhotoEffect data;
        if (effectId == -1 || effectId == PhotoEffectManager.InvaildID)
        {
            var cacheEffectID = Singleton<PhotoEffectManager>.Instance.GetCaheEffectID(PhotoEffectType.LvTelvarel_Type);
            if (cacheEffectID != -1 && UnityEngine.Camera.main)
            {
                var currVolume = GameManager.gameManager.ActiveScene.PostProcess.GetComponent<PostProcessVolume>();
                PostProcessProfile _profile = currVolume.profile;
                ColorGrading colorGrading = null;
                if (_profile.TryGetSettings<ColorGrading>(out colorGrading))
                {
                    (colorGrading as PostProcessEffectSettings).active = false;
                }
            }
        }
        else
        {
            data = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(effectId);
            if (data != null)
            {
                if (UnityEngine.Camera.main)
                {
                    GameManager.gameManager.ActiveScene.ShowPostPrccess();
                    var currVolume = GameManager.gameManager.ActiveScene.PostProcess.GetComponent<PostProcessVolume>();
                    PostProcessProfile _profile = currVolume.profile;
                    ColorGrading colorGrading = null;
                    if (_profile.TryGetSettings<ColorGrading>(out colorGrading))
                    {
                        (colorGrading as PostProcessEffectSettings).active = true;
                        colorGrading.temperature.value = data.Temperature;
                        colorGrading.tint.value = data.Tint;
                        colorGrading.hueShift.value = data.HueShift;
                        colorGrading.saturation.value = data.Saturation;
                        colorGrading.brightness.value = data.Brightness;
                        colorGrading.contrast.value = data.Contrast;
                        // The color filter is parsed from the row's BtnLabelColor string.
                        colorGrading.colorFilter.value = Utils.GetColorByString(data.BtnLabelColor, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows an overlay texture named by the row's PhotoEffectName. The shared TextureEffect is
    /// activated, hidden again for -1 or InvaildID, and otherwise filled through an asset-bundle
    /// load task. ShowWenZiEffect uses the same TextureEffect, so the two types replace each
    /// other's texture rather than stacking.
    /// </summary>
    void ShowBianKuangEffect(int effectId)
    {
        TextureEffect.gameObject.SetActive(true);
        if (effectId == -1 || effectId == PhotoEffectManager.InvaildID)
        {
            TextureEffect.gameObject.SetActive(false);
        }
        else
        {
            var data = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(effectId);
            if (data != null)
            {
                GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(data.PhotoEffectName, TextureEffect, null));
            }
        }
    }

    /// <summary>
    /// Swaps the character effect. First it stops the effect of the id cached for this type, then
    /// it plays the new id's effect. During fitting the target is the fake object, skipped when
    /// that object is null; outside fitting it is the main player. With -1, or any id without a
    /// table row, only the stop step runs, which is how ClearAllEffect removes it.
    /// </summary>
    void ShowTeXiaoEffect(int effectId)
    {
        var cacheEffectID = Singleton<PhotoEffectManager>.Instance.GetCaheEffectID(PhotoEffectType.TeXiao_Type);
        var data = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(cacheEffectID);
        if (cacheEffectID != -1 && data != null)
        {
            if (Singleton<FittingManager>.Instance.IsFitting)
            {
                if (FakeObj != null)
                {
                    FakeObj.ObjAnim.m_EffectLogic.StopEffect(data.EffectID, true, false);
                }
            }
            else
            {
                MainPlayer.StopEffect(data.EffectID);
            }
        }

        data = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(effectId);
        if (data != null)
        {
            if (Singleton<FittingManager>.Instance.IsFitting)
            {
                if (FakeObj != null)
                {
                    FakeObj.ObjAnim.m_EffectLogic.PlayEffect(data.EffectID, null);
                }
            }
            else
            {
                MainPlayer.PlayEffect(data.EffectID, null);
            }
        }
    }

    /// <summary>
    /// Same steps as ShowBianKuangEffect, on the same TextureEffect.
    /// </summary>
    void ShowWenZiEffect(int effectId)
    {
        TextureEffect.gameObject.SetActive(true);
        if (effectId == -1 || effectId == PhotoEffectManager.InvaildID)
        {
            TextureEffect.gameObject.SetActive(false);
        }
        else
        {
            var data = DataInstance<Tab_PhotoEffect>.Instance.GetDataById(effectId);
            if (data != null)
            {
                GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(data.PhotoEffectName, TextureEffect, null));
            }
        }
    }

    #endregion
    /// <summary>
    /// Only clears the filled flag; the grid children stay and are reused by the next fill.
    /// </summary>
    void DestroyEffectGridItem()
    {
        m_bInitedEffectGrid = false;
    }
    //点击“调整修饰效果”按钮
    public void ShowFilterBtnOnClick()
    {

        // Toggles the filter panel. When open, it closes the panel and its marker. When closed, it
        // opens it through SetPanelState, which also closes the effect panel and clears the other
        // markers.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);
        if (m_showFilterPanel.activeSelf)
        {
            m_showFilterPanel.SetActive(false);
            m_showFilterBtnSelected.SetActive(false);
        }
        else
        {
            SetPanelState(false, true);
            m_showFilterBtnSelected.SetActive(true);
        }
    }
    //拍照成功
    void SnapShotFinished(byte[] rawBytes, byte[] pngBytes, Texture2D vTexture)
    {
        // Callback from TakePhotoConnector.SnapShot; it turns the click effect hidden by
        // TakePhotoBtnClick back on before showing the texture.
        UIManager.Instance().ClickEffect.SetActive(true);
        m_snapShotTexture.mainTexture = vTexture;
        m_snapShotTexture.enabled = false;
        m_snapShotTexture.enabled = true;
        //截图一般为9：16，也有可能为9：18，取得比例高的，确保不变形
        m_snapShotTexture.height = (int)(((float)Screen.height / Screen.width) * m_snapShotTexture.width);
        // With a 1080x1920 screen and a texture width of 540, the height is 1920 / 1080 * 540 =
        // 960. The collider takes that size and its center moves down by half the height.
        m_snapShotTexture.GetComponent<BoxCollider>().size = new Vector3(m_snapShotTexture.width, m_snapShotTexture.height);
        m_snapShotTexture.GetComponent<BoxCollider>().center = new Vector3(m_snapShotTexture.GetComponent<BoxCollider>().center.x, -(m_snapShotTexture.height/2));
        // The background is 24 units taller than the photo.
        m_backgroundSprite.height = m_snapShotTexture.height + 24;
        // Layout is measured from m_orgTextHeight. With 400 there and a new height of 960, the
        // bottom container moves to y = -560 and the result panel moves up by half the growth,
        // (960 - 400) / 2 = 280, using integer division.
        m_resultBottomContainer.transform.localPosition = new Vector3(0, m_orgTextHeight - m_snapShotTexture.height);
        m_phoneResultPanel.transform.localPosition = new Vector3(0, (m_snapShotTexture.height - m_orgTextHeight) / 2);
        m_snapShotPngBytes = pngBytes;
        m_snapShotRawBytes = rawBytes;
        // Sent with true to undo the false sent when the shot started.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowHideGongGao, true);
    }
    //播放闪光照片动画
    public void PlaySnapShotEffect(bool bPlay)
    {
        // Handler for Event_PlaySnapShotEffect. True starts the flash: the sprite is shown at full
        // alpha and the alpha tween restarts, calling SnapShotEffectPlayFinished when done. False
        // hides the return button and the pre-photo panel and shows the player info panel.
        if (bPlay)
        {
            m_snapShotEffect.SetActive(true);
            m_snapShotEffect.GetComponent<UISprite>().alpha = 1;
            m_snapShotTweenAlpha.ResetToBeginning();
            m_snapShotTweenAlpha.PlayForward();
            m_snapShotTweenAlpha.SetOnFinished(SnapShotEffectPlayFinished);
        }
        else
        {
            m_returnBtn.gameObject.SetActive(false);
            m_prePhotoPanel.SetActive(false);
            m_myInfoPanel.SetActive(true);
        }
    }
    /// <summary>
    /// Ends the flash by blurring the camera view and opening the result panel with the share
    /// button hidden. The scale root's transform and all three tweens are reset before the tweens
    /// play, so each shot animates from the same start.
    /// </summary>
    void SnapShotEffectPlayFinished()
    {
        if (CameraEffectManager.instance != null) CameraEffectManager.instance.ShowBoxBlur();
        m_snapShotEffect.SetActive(false);
        m_returnBtn.gameObject.SetActive(true);
        m_myInfoPanel.SetActive(false);
        m_phoneResultPanel.SetActive(true);
        m_shareBtn.SetActive(false);
        Transform trans = m_phoneResultPanelScale.transform;
        trans.localPosition = Vector3.zero;
        trans.localScale = Vector3.one;
        trans.localRotation = Quaternion.identity;
        m_photoTweenRotation.ResetToBeginning();
        m_photoTweenPosition.ResetToBeginning();
        m_photoTweenScale.ResetToBeginning();
        m_phoneResultPanelScale.SetActive(true);
        m_photoTweenScale.PlayForward();
        m_photoTweenPosition.PlayForward();
        m_photoTweenRotation.PlayForward();
    }
    public void RecoverPrePhotoUI()
    {
    }
    #region 预拍照主按钮响应函数
    /// <summary>
    /// Starts a shot. It closes the share panel and every popup, hides the click effect, sends
    /// Event_ShowHideGongGao with false and asks TakePhotoConnector for a snapshot with
    /// SnapShotFinished as the callback; SnapShotFinished reverses both the hidden click effect and
    /// the event.
    /// </summary>
    public void TakePhotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);
        m_sharePanel.SetActive(false);
        //拍照按钮响应函数
        SetPanelState();
        UIManager.Instance().ClickEffect.SetActive(false);
        //隐藏公告
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowHideGongGao, false);
        TakePhotoConnector.Instance.SnapShot(SnapShotFinished);
    }
    //点击自己
    public void OnShowSelfBtnValueChange()
    {
        // During fitting the toggle shows or hides the fake model. Outside fitting, a main player
        // in a team ship that cannot move cannot be shown, so the toggle is forced off and tip
        // 15008 appears. Otherwise the MainPlayer hide mask is set to the inverse of the toggle,
        // because a checked toggle means visible.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN);
        if (Singleton<FittingManager>.Instance.IsFitting)
        {
                Singleton<FittingManager>.Instance.Fakeobj.ShowFakeObjModel(m_showSelfToggleBtn.value);
        }
        else
        {
            //拍照特效系1.5——当玩家为骑乘状态时，当此选项开启的时候，不允许关闭隐藏自己，当没有开启的时候，不允许开启
            if (MainPlayer.IsInTeamShipCanNotMove())
            {
                if (m_showSelfToggleBtn.value == true)
                {
                    m_showSelfToggleBtn.value = false;
                }
                MessageTipManager.ShowTips(15008);
            }
            else
            Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.MainPlayer, !m_showSelfToggleBtn.value, true);
        }
    }
    //镜头前后
    public void OnSliderValueChange()
    {

        if (m_CanDrag)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.SLIDER);
        }
        else
        {
            m_CanDrag = true;
        }


        if (CameraLogic.Instance == null) return;
        // Equal values return early; CheckSliderValue relies on this to move the slider without
        // moving the camera.
        if (m_lastSliderValue == m_slider.value) return;
        float deltaDis = -1;
  
            deltaDis = CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE;
    
        // The change is the slider difference times the distance range. Example: a range of 10 and
        // a move from 0.3 to 0.5 pass +2 to updateDistanceByPinch; moving back down passes a
        // negative amount.
        float deltaDistance = (m_slider.value - m_lastSliderValue) * deltaDis;
        m_lastSliderValue = m_slider.value;
        CameraLogic.Instance.updateDistanceByPinch(deltaDistance);
        m_fCacheDetaDis = CameraLogic.Instance.m_fDesiredDistance;
        //按住拖动滑块时只刷新m_fDistance距离  而 m_fDesiredDistance没有变 所以调整比例的下一帧会回弹 这时让m_fCacheDetaDis = CameraLogic.Instance.m_fDesiredDistance就不会回弹
    }

    //镜头缩小
    public void OnSubBtnOnClick()
    { 

            GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);

        // Raises the slider by 0.1 unless it is already at 1. The distance change is measured from
        // m_lastSliderValue, times the distance range. CheckSliderValue maps higher slider values
        // to larger distances, so this button moves the camera away.
        if (CameraLogic.Instance == null) return;
        if (m_slider.value >= 1) return;
        m_slider.value += 0.1f;
       
        float deltaDis = -1;

            deltaDis = CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE;
      
        float deltaDistance = (m_slider.value - m_lastSliderValue) * deltaDis;
        m_lastSliderValue = m_slider.value;
        CameraLogic.Instance.updateDistanceByPinch(deltaDistance);
        m_fCacheDetaDis = CameraLogic.Instance.m_fDesiredDistance;
        //按住拖动滑块时只刷新m_fDistance距离  而 m_fDesiredDistance没有变 所以调整比例的下一帧会回弹 这时让m_fCacheDetaDis = CameraLogic.Instance.m_fDesiredDistance就不会回弹
    }
    //镜头增大
    public void OnAddBtnOnClick()
    {
       
           GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);
        // Mirror of OnSubBtnOnClick: it lowers the slider by 0.1 unless it is already at 0, which
        // brings the camera closer.
        if (CameraLogic.Instance == null) return;
         if (m_slider.value <= 0f) return;
        m_slider.value -= 0.1f;


        float deltaDis = -1;
     
            deltaDis = CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE;
      
        float deltaDistance = (m_slider.value - m_lastSliderValue) * deltaDis;
        m_lastSliderValue = m_slider.value;
        CameraLogic.Instance.updateDistanceByPinch(deltaDistance);
        m_fCacheDetaDis = CameraLogic.Instance.m_fDesiredDistance;
        //按住拖动滑块时只刷新m_fDistance距离  而 m_fDesiredDistance没有变 所以调整比例的下一帧会回弹 这时让m_fCacheDetaDis = CameraLogic.Instance.m_fDesiredDistance就不会回弹
    }
    //点击其他玩家
    public void OnShowOtherPlayerBtnValueChange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN);
        // Every visibility toggle passes its inverted value, so a checked toggle clears the hide
        // mask for that group.
        Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.OtherPlayer, !m_showOtherPlayerToggleBtn.value, true);
    }
    //点击npc
    public void OnShowNpcBtnValueChange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN);
        Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.NPC, !m_showNpcToggleBtn.value, true);
    }
    //点击头顶文本
    public void OnShowNameBoardBtnValueChange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN);
        Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.NameBoard, !m_showNameBoardBtn.value, true);
    }
    //点击宠物，战宠，星魂
    public void OnShowPetBtnValueChange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN);
        // During fitting the masks are left alone, and a tip appears only when the self toggle is
        // off. Outside fitting one toggle drives both the WarPet and StarSoul masks.
        if (Singleton<FittingManager>.Instance.IsFitting)
        {
            if (!m_showSelfToggleBtn.value)
            {
                MessageTipManager.ShowTips(15009);//宠物和战宠不会在试妆预览中出现。
            }
        }
        else
        {
            Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.WarPet, !m_showPetBtn.value, true);
            //增加星魂显示和隐藏
            Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.StarSoul, !m_showPetBtn.value, true);
        }
    }
    //点击守护
    public void OnShowShouHuBtnValueChange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN);
        if (Singleton<FittingManager>.Instance.IsFitting)
        {
            if (!m_showSelfToggleBtn.value)
            {
                MessageTipManager.ShowTips(15010); // 守护不会在试妆预览中出现。
            }
        }
        else
        {
            Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.ShouHu, !m_showShouHuBtn.value, true);
            // After the mask is set, tip 15010 appears when the main player's model node is
            // inactive.
            if (MainPlayer != null && MainPlayer.ModelNode.activeSelf == false)
            {
                MessageTipManager.ShowTips(15010); // 守护不会在试妆预览中出现。
            }
        }
    }
    //关闭设置特效弹窗
    public void ClosePopUpPanel()
    {
        // Hides both popups and clears all selection markers.
        SetPanelState();

        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);
    }
    //调整效果点击“重新拍照”
    public void RePhotoBtnOnClick()
    {

        // Closes the share panel, removes the result blur and returns to the pre-photo panel; the
        // snapshot bytes are kept.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);
        if (m_sharePanel.activeSelf)
        {
            m_sharePanel.SetActive(false);
        }
        //修改UI场景的状态
        if (CameraEffectManager.instance != null) CameraEffectManager.instance.HideBoxBlur();
        ChangeToPrePhotoState();
    }
    //调整效果点击“保存照片”
    public void SavePhotoBtnOnClick()
    {

           GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);
        if (m_sharePanel.activeSelf)
        {
            m_sharePanel.SetActive(false);
        }

        // The storage permission is requested before the PNG bytes from SnapShotFinished are
        // handed to SaveToAlbum.
        ChanConnector.requestPermission("android.permission.WRITE_EXTERNAL_STORAGE");
        //保存时调用原始缓存
        TakePhotoConnector.Instance.SaveToAlbum(m_snapShotPngBytes);
    }
    //调整效果点击“分享”
    public void ShareBtnOnClick()
    {

           // Toggles the share panel open or closed.
           GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);
        if (m_sharePanel.activeSelf)
        {
            m_sharePanel.SetActive(false);
        }
        else m_sharePanel.SetActive(true);
    }
    void CloseSharePanel()
    {
        m_sharePanel.SetActive(false);
    }
    //分享到微信好友
    public void ShareToWeiXinFriends()
    {
           GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);
        if (m_snapShotPngBytes != null)
        {
            m_sharePanel.SetActive(false);
        }

    }
    //分享到微信朋友圈
    public void ShareToWeiXinMoments()
    {
           GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);
        if (m_snapShotPngBytes != null)
        {
            m_sharePanel.SetActive(false);
        }
    }
    //公共
    //关闭 “调整修饰效果” 弹窗
    public void PopPanelMaskOnClick()
    {

        ClosePopUpPanel();
       

    }
    //拍照预览界面，点击Mask的事件响应
    public void MaskOnClick()
    {

        // Only closes the share panel; the popups stay open.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GameDefine_Globe.SOUND_ID.BTN_OPEN);
        if (m_sharePanel.activeSelf)
        {
            m_sharePanel.SetActive(false);
        }


    }
    #endregion
    /// <summary>
    /// Prepares the pre-photo screen after the widgets are bound. It sets up the edge tweens and
    /// resets the panels to the pre-photo layout. Every visibility toggle is checked except self,
    /// which is unchecked when the main player is in a team ship that cannot move. The snapshot
    /// texture height is recorded before any snapshot changes it, and the info panel is filled with
    /// the player's name, level and server name.
    /// </summary>
    void PrePhotoInit()
    {
        InitAllTween();

        // Set true here and false in ClearTakePhotoState.
        IsTakePhoto = true;
        m_phoneResultPanel.SetActive(false);
        m_phoneResultPanelScale.SetActive(false);
        m_prePhotoPanel.SetActive(true);
        m_myInfoPanel.SetActive(false);
        SetPanelState(false, false);
        m_snapShotEffect.SetActive(false);
         //预拍照的时候判断骑乘状态
            if (MainPlayer.IsInTeamShipCanNotMove())
            m_showSelfToggleBtn.value = false;
            else
            m_showSelfToggleBtn.value = true;
        m_showOtherPlayerToggleBtn.value = true;
        m_showNpcToggleBtn.value = true;
        m_showNameBoardBtn.value = true;
        m_showPetBtn.value = true;
        m_showShouHuBtn.value = true;

        m_orgTextHeight = m_snapShotTexture.height;
        m_myNameLabel.text = MainPlayer.BaseAttr.RoleName;
        m_myLevelLabel.text = Utils.GetLvlString(GameManager.gameManager.PlayerDataPool.AttrData.Level) + Utils.Ji;
        m_myServerLabel.text = GameManager.gameManager.LoginInfo.AccData.m_strServerName;
        // The current distance is saved for restoring and mapped into the slider range with
        // clamping. For example, MIN 2, MAX 12 and a distance of 15 give 1.3, clamped to 1. The
        // slider and m_lastSliderValue get the same value, so no distance change follows. The
        // desired distance is cached so the first CheckSliderValue does not start an animation.
        if (CameraLogic.Instance != null)
        {
            m_savedCameraDistance = CameraLogic.Instance.m_fDistance;
            float slider = (CameraLogic.Instance.m_fDistance - CameraLogic.Instance.MIN_DISTANCE) / (CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE);
            if (slider < 0) slider = 0;
            if (slider > 1) slider = 1;
            m_lastSliderValue = slider;
            m_slider.value = slider;
            m_fCacheDetaDis = CameraLogic.Instance.m_fDesiredDistance;
        }
    }
    public Obj_MainPlayer MainPlayer
    {
        // Read from ObjManager on each access.
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }
    public FakeObject FakeObj
    {
        get
        {
            return Singleton<FittingManager>.Instance.Fakeobj;
        }
    }
    /// <summary>
    /// With no arguments both popups close. The three selection markers are always cleared, so
    /// callers that open a panel set their marker afterwards.
    /// </summary>
    void SetPanelState(bool bShowEffect = false, bool bShowFilter = false)
    {
        if (m_showFilterBtnSelected.activeSelf) m_showFilterBtnSelected.SetActive(false);
        if (m_LvTelvarelBtnSelected.activeSelf) m_LvTelvarelBtnSelected.SetActive(false);
        if (m_effectBtnSelected.activeSelf) m_effectBtnSelected.SetActive(false);
        m_effectPanel.SetActive(bShowEffect);
        m_effectBg.SetActive(bShowEffect);
        m_showFilterPanel.SetActive(bShowFilter);
        m_showFilterBg.SetActive(bShowFilter);
    }
    void ClearTakePhotoState()
    {
        // Runs once per screen, guarded by bClearState. It shows the no-limit UI again and forgets
        // the current tab and item. The blur is removed only if the result panel is open. It then
        // hides the result, info and flash objects, closes the popups, re-checks the visibility
        // toggles (self as in PrePhotoInit), marks the grid for refilling and drops the PNG bytes.
        if(bClearState)
        {
            return;
        }
        UIManager.Instance().ShowNoLimitUI(true);
        bClearState = true;
        curButton = null;
        curEffectItem = null;
        if (m_phoneResultPanel.activeSelf)
        {
            if (CameraEffectManager.instance != null) CameraEffectManager.instance.HideBoxBlur();
        }

        m_phoneResultPanel.SetActive(false);
        IsTakePhoto = false;
        
        m_bInitedEffectGrid = false;
        m_myInfoPanel.SetActive(false);
        m_snapShotEffect.SetActive(false);
        SetPanelState(false, false);
            //退出时判断骑乘状态
            if (MainPlayer.IsInTeamShipCanNotMove()) 
            m_showSelfToggleBtn.value = false;
            else
            m_showSelfToggleBtn.value = true;
        m_showOtherPlayerToggleBtn.value = true;
        m_showNpcToggleBtn.value = true;
        m_showNameBoardBtn.value = true;
        m_showPetBtn.value = true;
        m_showShouHuBtn.value = true;
        DestroyEffectGridItem();
        m_snapShotPngBytes = null;
        // Effects are removed while the cached ids still exist. ShowTeXiaoEffect and
        // ShowLvTelvarelEffect read those ids to stop what is playing, and Reset clears them
        // afterwards.
        ClearAllEffect();
        //收集类数据初始化
        Singleton<PhotoEffectManager>.Instance.Reset();
    }
    /// <summary>
    /// Unregisters the flash handler, sends Event_ShowHideGongGao with true, then clears state; the
    /// clear does nothing if BtnOnClick already ran it.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowHideGongGao, true);
        ClearTakePhotoState();
    }

    private void InitAllTween()
    {
        // The top and bottom bars start from y 110 and -128, the left and right bars from x -230
        // and 230, and each slides to its placed position.
        m_TopTween = InitTween(m_TopObj, -1, 110);
        m_LeftTween = InitTween(m_LeftObj,-230);
        m_RightTween = InitTween(m_RightObj, 230);
        m_BottomTween = InitTween(m_BottomObj, -1, -128);
    }
    /// <summary>
    /// Builds a slide-in tween toward the object's current local position. A start coordinate of -1
    /// means keep the current value, so -1 itself cannot be requested as a start. The object moves
    /// to the start at once. An existing TweenPosition is reused, given 0.2 seconds by default and
    /// left disabled. It plays only outside fitting, so during fitting the bars wait at their start
    /// positions until PlayAllTween is called.
    /// </summary>
    TweenPosition InitTween( GameObject tweenObj,float fStartX = -1,float fStartY = -1,float duartion = 0.2f)
    {
        TweenPosition tween = null;
        Vector3 from;
        Vector3 to = Vector3.one;
        float tweenDuation = duartion;
        to = tweenObj.transform.localPosition;

        from = tweenObj.transform.localPosition;
        if (fStartX != -1)
        {
            from.x = fStartX;
        }
        if (fStartY != -1)
        {
            from.y = fStartY;
        }
        tweenObj.transform.localPosition = from;
        tween = tweenObj.GetComponent<TweenPosition>();
        if (tween == null)
        {
            tween = tweenObj.AddComponent<TweenPosition>();
        }
        tween.from = from;
        tween.to = to;
        tween.duration = tweenDuation;
        tween.enabled = false;
        if(Singleton<FittingManager>.Instance.IsFitting == false)
        {
            PlayTween(true,tween);
        }
       
        return tween;
    }
    void PlayTween( bool isShowCameraPanel, TweenPosition curTween)
    {
        // The direction is set first and ResetToBeginning is called after, so the tween restarts
        // from the end matching that direction. Forward slides from the start position into place;
        // reverse slides from the placed position back out.
        if (isShowCameraPanel)
        {

            curTween.PlayForward();
            curTween.ResetToBeginning();
        }

        else
        {

            curTween.PlayReverse();
            curTween.ResetToBeginning();
        }
    }
    public void PlayAllTween(bool isShowCameraPanel)
    {
        // Plays all four edge tweens in one direction: true brings the bars in, false sends them
        // out.
        PlayTween(isShowCameraPanel,m_TopTween);
        PlayTween(isShowCameraPanel, m_LeftTween);
        PlayTween(isShowCameraPanel, m_RightTween);
        PlayTween(isShowCameraPanel, m_BottomTween);
    }
}
