/*
 * Drives a popup that presents a newly obtained wing, mount, star soul, MaiDian star soul or war
 * pet. An Event_ShowGetNewModelUI event carries an id, a GetNewModelType and a close callback into
 * Init. Init looks the item up through a chain of data tables, fills the shared name, description
 * and attribute-row labels, shows the 3D model and starts the slide-in tweens. When the right-hand
 * position tween finishes, RightTweenOver starts a camera shake read from Tab_ShakeCamera row
 * 60001, and Update advances that shake every frame while isShakeCamera is set. The per-type
 * initializers write m_ModelPath, m_ModelName, m_UIModelId, the description ids and m_Combat, and
 * Init and StartTween read those fields afterwards.
 */
using Games.GlobeDefine;
using Games.Pet;
using Shark;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GetNewModelUILogic : ComponentBase
{
    /// <summary>
    /// Attribute list of the prefab. InitBing reads its m_lstGameObj and m_lstUIButton slots by
    /// fixed index, so the slot order in the prefab must match those indices.
    /// </summary>
    private AttributeList m_attrlist;
    // 表现
    private TweenPosition m_leftPos1;
    private TweenPosition m_leftPos2;
    private TweenPosition m_rightPos;
    private TweenAlpha m_leftAlpha1;
    private TweenAlpha m_leftAlpha2;
    private TweenAlpha m_rightAlpha;
    // 属性
    private Transform m_AttrRoot;
    /// <summary>
    /// Parallel arrays with one entry per child of m_AttrRoot. Index i holds the child's own label
    /// (the name) in m_AttrName and the label on its first child (the value) in m_AttrNum. Every
    /// attribute initializer writes rows by index, so the root needs at least as many children as
    /// rows written, and seven for wings.
    /// </summary>
    private UILabel[] m_AttrName;
    private UILabel[] m_AttrNum;
    // 战斗力
    private CombatPowerShow m_combatShow;

    /// <summary>
    /// Table id of the shown item. For war pets this is the table id resolved from the guid, while
    /// m_WarPetID keeps the guid itself.
    /// </summary>
    private int m_ModelID;
    private GetNewModelType m_Type;
    private string m_ModelName;
    private string m_ModelPath;
    private int m_DescStrID;
    private int m_DescStrID2;

    public delegate void VoidDel();
    /// <summary>
    /// Callback supplied with the show event. It is invoked from the close button after the panel
    /// is closed and may be null.
    /// </summary>
    private VoidDel m_del;

    /// <summary>
    /// Binds the prefab references before OnEnable registers the handlers that use them. It then
    /// spawns one instance of the get effect under its parent and calls OnEnable directly, so both
    /// handlers are registered during Awake. Finally it creates a per-frame update timer so that
    /// Update runs each frame.
    /// </summary>
    public override void Awake()
    {
        InitBing();
        GameObject obj = Object.Instantiate(this.GetEffectPrefab, this.GetEffectParent);

        OnEnable();

        //震动绑定
        isShakeCamera = false;
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        // While this panel is up, any first-recharge panel that exists is sent false through its
        // model-update event. OnCloseGetNewModelPanelBtnClick sends true to the same panels after
        // closing.
        if (UIManager.GetUIByUIInfo(UIInfo.FirstRechargeGiftUI) != null)
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateFirstRechargeUIModel, false);
        if (UIManager.GetUIByUIInfo(UIInfo.NewFirstRechargeUI) != null)
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_NewFirstRechargeUIModelUpdate, false);

        CEventManager.Instance.RegisterEvent<int, GetNewModelType, VoidDel>(EEventType.Event_ShowGetNewModelUI, Init);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GetWarPetModelShowStarCount, InitWarPetStar);
    }

    /// <summary>
    /// Puts the UI camera back to x = 0, y = 0 with its z unchanged, removing any offset the shake
    /// left behind. It also unregisters both handlers that OnEnable registered, so a disabled panel
    /// ignores later show and star events.
    /// </summary>
    public override void OnDisable()
    {
        //震动绑定
        UICamera.mainCamera.transform.localPosition = new Vector3(0, 0, UICamera.mainCamera.transform.localPosition.z);
        isShakeCamera = false;

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GetWarPetModelShowStarCount, InitWarPetStar);
        CEventManager.Instance.UnRegisterEvent<int, GetNewModelType, VoidDel>(EEventType.Event_ShowGetNewModelUI, Init);
    }

    /// <summary>
    /// Runs each frame through the timer created in Awake. Only wing items get the idle-animation
    /// check, and the shake step runs only while isShakeCamera is true.
    /// </summary>
    public override void Update()
    {
        if (this.m_Type == GetNewModelType.NewModel_Wing)
        {
            this.PlayWingAnim();
        }

        if (this.isShakeCamera)
        {
            UpdateShake();
        }
    }


    /// <summary>
    /// 开始震动摄像机
    /// </summary>
    /// <param name="nCount">震动的次数</param>
    /// <param name="fShakeInterval">震动频率 秒</param>
    /// <param name="fPower">震动幅度</param>
    /// <param name="eMode">震动模式</param>
    /// <param name="fRate">衰减系数</param>
    /// <param name="fDelay">延迟时间</param>
    /// <param name="nIdShake">震动摄像机的id</param>
    public void BeginShakeCamera(int nCount, float fShakeInterval, float fPower, CameraLogic.CameraShakeMode eMode, float fRate, float fDelay, int nIdShake = -1)
    {
        // A stored CombatShakeCamera value of 1 or more makes every shake request do nothing. The
        // same holds while GfxLogicBrige.Instance.IsFitting is true, or when the count is below 1.
        if (GfxPlayerPrefsData.CombatShakeCamera >= 1)
            return;

        if (GfxLogicBrige.Instance.IsFitting)
        {
            return;
        }

        if (nCount < 1)
        {
            return;
        }

        // While a shake is running, a new request replaces it only if its power is at least the
        // current intensity. A weaker request is dropped and the running shake continues
        // unchanged.
        if (this.isShakeCamera)
        {
            if (!(fPower >= this.m_fShakeIntensity))
                return;
        }
        m_fRate = fRate;
        this.isShakeCamera = true;
        this.m_nShakeCount = nCount;
        this.m_nLeftCount = nCount;
        // Total duration is interval times count, measured from m_fShakeStartTime. For example, 4
        // shakes at 0.1 s give 0.4 s.
        this.m_fShakTotolTime = fShakeInterval * nCount;
        this.m_fShakeInterval = fShakeInterval;
        this.m_fShakeIntensity = fPower;
        this.m_eShakeMode = eMode;
        this.m_nIdShake = nIdShake;

        this.m_fShakeStartTime = Time.time + fDelay;
        // The first phase start is set half an interval earlier. The first phase switch in
        // UpdateShake therefore comes half an interval after the delay ends, for example at start
        // + 0.05 s for a 0.1 s interval.
        this.m_fShakPerStartTime = Time.time + fDelay - fShakeInterval * 0.5f;

        this.m_bShakeUpLeft = true;

        // Horizontal starts at (-power, 0) heading to (+power, 0), and vertical starts at (0,
        // +power) heading to (0, -power). In Random mode each axis of both points is either 0 or
        // power, chosen by the sign of a random value.
        switch (eMode)
        {
            case CameraLogic.CameraShakeMode.Horizontal:
                this.m_ShakeStartPos = new Vector2(-1.0f * fPower, 0.0f);
                this.m_ShakeNextPos = new Vector2(fPower, 0);
                break;
            case CameraLogic.CameraShakeMode.vertical:
                this.m_ShakeStartPos = new Vector2(0, fPower);
                this.m_ShakeNextPos = new Vector2(0, -1.0f * fPower);
                break;
            case CameraLogic.CameraShakeMode.Random:
                this.m_ShakeStartPos = new Vector2(Random.Range(-1.0f, 1.0f) > 0 ? 1 : 0, Random.Range(-1.0f, 1.0f) > 0 ? 1 : 0) * fPower;
                this.m_ShakeNextPos = new Vector2(Random.Range(-1.0f, 1.0f) > 0 ? 1 : 0, Random.Range(-1.0f, 1.0f) > 0 ? 1 : 0) * fPower;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 主动停止震动
    /// </summary>
    public void EndShakeCamera()
    {
        this.isShakeCamera = false;
        this.m_nIdShake = -1;
        UICamera.mainCamera.transform.localPosition = new Vector3(0, 0, UICamera.mainCamera.transform.localPosition.z);
    }
    /// <summary>
    /// 取消震动摄像机
    /// </summary>
    public void CancleShakeCamera(int nIdShake)
    {
        if (this.isShakeCamera && this.m_nIdShake == nIdShake)
        {
            EndShakeCamera();
        }
    }

    /// <summary>
    /// Does nothing before the delayed start, and ends the shake once the total time has passed.
    /// Otherwise it starts a new phase when more than one interval has passed since
    /// m_fShakPerStartTime, or else interpolates between the phase's start and next points.
    /// </summary>
    private void UpdateShake()
    {
        if (this.m_fShakeStartTime > Time.time)
        {
            return;
        }
        if (Time.time - this.m_fShakeStartTime > this.m_fShakTotolTime)
        {
            EndShakeCamera();
            return;
        }
        if (Time.time - this.m_fShakPerStartTime > this.m_fShakeInterval)
        {
            // At a phase switch the old target becomes the new start point, and a new target is
            // chosen below.
            this.m_ShakeStartPos = this.m_ShakeNextPos;
            //计算下一次效果值
            //最后一次，归零
            if (Time.time - this.m_fShakeStartTime > this.m_fShakTotolTime - this.m_fShakeInterval * 0.5f)
            {
                this.m_ShakeNextPos = Vector2.zero;
                this.m_fShakeInterval *= 0.5f;
            }
            else
            {
                --m_nLeftCount;
                // Decayed power is rate raised to the number of shakes done, times intensity. With
                // count 4, intensity 2 and rate 0.5, the first switch leaves 3 shakes and gives
                // 0.5^1 * 2 = 1, the next gives 0.5, then 0.25.
                float fPower = Mathf.Pow(m_fRate, m_nShakeCount - m_nLeftCount) * m_fShakeIntensity;
                switch (this.m_eShakeMode)
                {
                    case CameraLogic.CameraShakeMode.Horizontal:
                        // m_bShakeUpLeft flips after every non-final switch, so Horizontal and
                        // vertical targets alternate sides. BeginShakeCamera sets it to true.
                        if (m_bShakeUpLeft)
                        {
                            this.m_ShakeNextPos = new Vector2(-1.0f * fPower, 0);
                        }
                        else
                        {
                            this.m_ShakeNextPos = new Vector2(fPower, 0);
                        }
                        break;
                    case CameraLogic.CameraShakeMode.vertical:
                        if (m_bShakeUpLeft)
                        {
                            this.m_ShakeNextPos = new Vector2(0, fPower);
                        }
                        else
                        {
                            this.m_ShakeNextPos = new Vector2(0, -1.0f * fPower);
                        }
                        break;
                    case CameraLogic.CameraShakeMode.Random:
                        // Random mode picks each axis as plus or minus m_fShakeIntensity from two
                        // random signs, without the decayed fPower computed above.
                        this.m_ShakeNextPos = new Vector2(Random.Range(-1.0f, 1.0f) > 0 ? 1 : -1, Random.Range(-1.0f, 1.0f) > 0 ? 1 : -1) * this.m_fShakeIntensity;
                        break;
                    default:
                        break;
                }
                m_bShakeUpLeft = !m_bShakeUpLeft;
            }
            this.m_fShakPerStartTime = Time.time;
            //开始下一次phase
            UICamera.mainCamera.transform.localPosition += new Vector3(this.m_ShakeStartPos.x, this.m_ShakeStartPos.y, 0);
        }
        else
        {
            // rate is the fraction of the current phase that has elapsed. For example, 0.03 s into
            // a 0.1 s phase gives 0.3, placing the offset 30 percent of the way from the start
            // point to the next point. Vector2.Lerp clamps rate to 0..1.
            float rate = (Time.time - this.m_fShakPerStartTime) / (this.m_fShakeInterval);
            Vector2 newPos = Vector2.Lerp(this.m_ShakeStartPos, this.m_ShakeNextPos, rate);
            UICamera.mainCamera.transform.localPosition += new Vector3(newPos.x, newPos.y, 0);
        }
    }

    /// <summary>
    /// Finds the Animation under the model's first child once and caches it in WingAnim. After that
    /// it restarts the ui_show_01 clip whenever nothing is playing, which keeps the clip looping.
    /// If the model has no child yet, it tries again on the next frame.
    /// </summary>
    private void PlayWingAnim()
    {
        if (WingAnim == null && NewModel.transform.childCount > 0)
        {
            Transform child = NewModel.transform.GetChild(0);
            WingAnim = child.GetComponentInChildren<Animation>();
        }
        if (WingAnim != null)
        {
            if (!WingAnim.isPlaying)
            {
                WingAnim.Play(WingIdleClipName);
            }
        }
    }
    private string WingIdleClipName = "ui_show_01";
    private Animation WingAnim = null;

    /// <summary>
    /// Reads fixed slots of the attribute list: 0 is the model holder (given a UIModel), 1 the
    /// effect prefab, 2 its parent, 3 and 4 the name and description labels, and 6 the attribute
    /// rows. Slots 7 and 8 hold the left tweens, 9 the right tween and 10 the combat display. Slots
    /// 11 to 13 are the war pet skill root and icon templates, 16 to 19 the background, skill grid,
    /// attribute block and star root, and 20 the second description. The skill root starts hidden
    /// and only InitWarPet shows it.
    /// </summary>
    private void InitBing()
    {
        m_attrlist = GetAttrList();

        this.NewModel = this.CheckAndAddComp<UIModel>(m_attrlist.m_lstGameObj[0]);
        this.GetEffectPrefab = m_attrlist.m_lstGameObj[1];
        this.GetEffectParent = m_attrlist.m_lstGameObj[2].transform;
        this.GetNewName = m_attrlist.m_lstGameObj[3].GetComponent<UILabel>();
        this.GetNewDesc = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();

        this.m_AttrRoot = m_attrlist.m_lstGameObj[6].transform;

        this.m_leftPos1 = m_attrlist.m_lstGameObj[7].GetComponent<TweenPosition>();
        this.m_leftAlpha1 = m_attrlist.m_lstGameObj[7].GetComponent<TweenAlpha>();
        this.m_leftPos2 = m_attrlist.m_lstGameObj[8].GetComponent<TweenPosition>();
        this.m_leftAlpha2 = m_attrlist.m_lstGameObj[8].GetComponent<TweenAlpha>();
        this.m_rightPos = m_attrlist.m_lstGameObj[9].GetComponent<TweenPosition>();
        this.m_rightAlpha = m_attrlist.m_lstGameObj[9].GetComponent<TweenAlpha>();
        // Finishing the right-hand position tween calls RightTweenOver, which is what starts the
        // camera shake.
        this.m_rightPos.SetOnFinished(RightTweenOver);
        this.m_combatShow = this.CheckAndAddComp<CombatPowerShow>(m_attrlist.m_lstGameObj[10]);

        this.m_WarPetSkillRoot = m_attrlist.m_lstGameObj[11];
        this.m_WarPetSkillRoot.SetActive(false);
        this.m_SkillPrefab01 = m_attrlist.m_lstGameObj[12];
        this.m_SkillPrefab02 = m_attrlist.m_lstGameObj[13];
        this.m_AttrBg = m_attrlist.m_lstGameObj[16].GetComponent<UISprite>();
        this.m_WarPetSkillGrid = m_attrlist.m_lstGameObj[17].GetComponent<UIGrid>();
        this.m_AttrRootObj = m_attrlist.m_lstGameObj[18];
        this.m_WarPetStarRoot = m_attrlist.m_lstGameObj[19];

        this.GetNewDesc2 = m_attrlist.m_lstGameObj[20].GetComponent<UILabel>();

        InitAttrRoot();
        // Button 0 closes the panel. Buttons 1 and 2 open the war pet passive skill tip and the
        // fixed talent tip.
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseGetNewModelPanelBtnClick));
        UIEventListener.Get(m_attrlist.m_lstUIButton[1].gameObject).onClick = WarPetPassiveSkillClick;
        UIEventListener.Get(m_attrlist.m_lstUIButton[2].gameObject).onClick = WarPetRandomSkillClick;
    }

    /// <summary>
    /// Sizes both label arrays to the current child count of m_AttrRoot. Each child must carry a
    /// UILabel and have at least one child that carries a UILabel.
    /// </summary>
    private void InitAttrRoot()
    {
        m_AttrName = new UILabel[m_AttrRoot.childCount];
        m_AttrNum = new UILabel[m_AttrRoot.childCount];
        for (int i = 0; i < m_AttrRoot.childCount; i++)
        {
            UILabel name = m_AttrRoot.GetChild(i).GetComponent<UILabel>();
            m_AttrName[i] = name;
            UILabel num = m_AttrRoot.GetChild(i).GetChild(0).GetComponent<UILabel>();
            m_AttrNum[i] = num;
        }
    }

    private UIModel NewModel = null;

    private GameObject GetEffectPrefab = null;

    private Transform GetEffectParent = null;

    private UILabel GetNewName = null;

    private UILabel GetNewDesc = null;

    private UILabel GetNewDesc2 = null;

    /// <summary>
    /// Starts at -1 and is written only by a per-type initializer whose lookups all succeed. Init
    /// shows the model only when this value is not -1.
    /// </summary>
    private int m_UIModelId = -1;

    /// <summary>
    /// Combat power that StartTween animates. Each item type computes it from its own table data.
    /// </summary>
    private float m_Combat = 0;
    /// <summary>
    /// Decay factor applied per shake. Every accepted BeginShakeCamera call overwrites it.
    /// </summary>
    private float m_fRate = 0.3f;
    public bool isShakeCamera = false;
    private int m_nIdShake = -1;
    private bool m_bShakeUpLeft = false;

    //特效传递的参数――摄像机震动
    public int m_nShakeCountConfig = 0;
    public float m_fShakeIntervalConfig = 0.02f;
    public float m_fShakePowerConfig = 0.3f;
    public CameraLogic.CameraShakeMode m_eShakeModeConfig = CameraLogic.CameraShakeMode.vertical;
    public float m_fRateConfig = 0.2f;
    public float m_fDelayConfig = 0f;

    /// 震动摄像机参数
    ///1. 震动次数
    private int m_nShakeCount;
    ///2. 当前还剩下的震动次数
    private int m_nLeftCount;
    ///3. 开始震动的时间
    private float m_fShakeStartTime;
    ///4. 震动间隔 单位秒
    private float m_fShakeInterval;
    ///5. 震动周期时间
    private float m_fShakTotolTime;
    ///6. 每次震动周期内的时间
    private float m_fShakPerStartTime;
    ///7. 震动幅度
    private float m_fShakeIntensity;
    ///8. 震动模式
    private CameraLogic.CameraShakeMode m_eShakeMode;
    ///9. 当次震动的开始坐标
    private Vector2 m_ShakeStartPos;
    ///10. 当次震动的结束坐标
    private Vector2 m_ShakeNextPos;

    /// <summary>
    /// Handler for Event_ShowGetNewModelUI. For war pets the incoming id is a guid: it is stored in
    /// m_WarPetID and converted to the table id kept in m_ModelID. After the type-specific setup
    /// fills the shared fields, the model, name, both descriptions and a sound are shown, and the
    /// tweens start.
    /// </summary>
    private void Init(int nModelID, GetNewModelType type, VoidDel del)
    {
        if (type == GetNewModelType.NewModel_WarPet)
        {
            m_WarPetID = nModelID;
            m_ModelID = GameManager.gameManager.PlayerDataPool.WarPetData.GetWarPetTabIdByGuid(nModelID);
        }
        else
        {
            this.m_ModelID = nModelID;
        }
        this.m_del = del;
        this.m_Type = type;
        switch (type)
        {
            case GetNewModelType.NewModel_Wing:
                InitWing();
                break;
            case GetNewModelType.NewModel_Mount:
                InitMount();
                break;
            case GetNewModelType.NewModel_StarSoul:
                InitStarSoul();
                break;
            case GetNewModelType.NewModel_WarPet:
                InitWarPet();
                break;
            case GetNewModelType.NewModel_MaiDianStarSoul:
                InitMaiDianStarSoul();
               break;
            default:
                break;
        }
        // If no initializer managed to set a UI model id, Init returns here without showing the
        // model, labels or tweens.
        if (this.m_UIModelId == -1)
        {
            return;
        }

        NewModel.ShowUIModel(this.m_ModelPath, this.m_UIModelId);
        UIManager.SetLabel(this.GetNewName, this.m_ModelName);
        UIManager.SetLabel(this.GetNewDesc, StrDictionary.GetClientDictionaryString(m_DescStrID));
        UIManager.SetLabel(this.GetNewDesc2, StrDictionary.GetClientDictionaryString(m_DescStrID2));

        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundEffect.NewModelShow);

        //右侧动作快的，需要等一下
        //左侧动作慢的开始时间晚一点吧
        AddAndProcessCoroutine(StartTween(type));
    }

    /// <summary>
    /// Waits 0.5 s for wings and 1 s for mounts and both star soul types, with no wait for war pets
    /// or other types. It then plays all six tweens forward and counts the combat display up from 0
    /// to m_Combat, truncated to a whole number.
    /// </summary>
    private IEnumerator StartTween(GetNewModelType type)
    {
        switch (type)
        {
            case GetNewModelType.NewModel_Wing:
                yield return new WaitForSeconds(0.5f);
                break;
            case GetNewModelType.NewModel_Mount:
            case GetNewModelType.NewModel_StarSoul:
            case GetNewModelType.NewModel_MaiDianStarSoul:
                yield return new WaitForSeconds(1f);
                break;
            default:
                break;
        }

        this.m_leftAlpha1.PlayForward();
        this.m_leftAlpha2.PlayForward();
        this.m_leftPos1.PlayForward();
        this.m_leftPos2.PlayForward();

        this.m_rightAlpha.PlayForward();
        this.m_rightPos.PlayForward();

        this.m_combatShow.ShowCombatPowerAnimation(0, (long)m_Combat);
    }

    #region Event Delegate

    //右侧动画播放完成
    private void RightTweenOver()
    {
        //开始震动
        isShakeCamera = true;
        // isShakeCamera is already true when BeginShakeCamera runs, so that call sees a shake in
        // progress and proceeds only if the row's power is at least the stored m_fShakeIntensity.
        // The shake is registered under id 60001, so CancleShakeCamera(60001) stops it.
        Tab_ShakeCamera tabShakeCamera = DataInstance<Tab_ShakeCamera>.Instance.GetDataById(60001);
        if (tabShakeCamera != null)
        {
            BeginShakeCamera(tabShakeCamera.ShakeCount,
                tabShakeCamera.ShakeInterval,
                tabShakeCamera.ShakePower,
                (CameraLogic.CameraShakeMode)tabShakeCamera.ShakeMode,
                tabShakeCamera.ReduceFactor, tabShakeCamera.Delay, 60001);
        }
    }

    #endregion

    #region  MountPreview

    /// <summary>
    /// Follows Tab_PetMount to Tab_CharMount to Tab_CharModel, and any missing row aborts with
    /// nothing set. The first two entries of UnlockDescStrIdList become the two descriptions, so
    /// that list needs at least two entries.
    /// </summary>
    private void InitMount()
    {
        Tab_PetMount tabPetMount = DataInstance<Tab_PetMount>.Instance.GetDataById(m_ModelID);
        if (tabPetMount == null)
        {
            return;
        }

        Tab_CharMount petModelData = DataInstance<Tab_CharMount>.Instance.GetDataById(tabPetMount.ModelID);
        if (petModelData == null)
        {
            return;
        }

        Tab_CharModel tabPetModelData = DataInstance<Tab_CharModel>.Instance.GetDataById(petModelData.ModelId);
        if (tabPetModelData == null)
        {
            return;
        }

        m_ModelPath = tabPetModelData.ResPath;
        m_ModelName = tabPetMount.Name;
        m_UIModelId = petModelData.UIModelId;
        m_DescStrID = tabPetMount.UnlockDescStrIdList[0];
        m_DescStrID2 = tabPetMount.UnlockDescStrIdList[1];
        InitMountAttr(tabPetMount);

    }

    /// <summary>
    /// Picks a Tab_PetBase row by level and lists its attributes in the rows, followed by speed and
    /// AvatarExp.
    /// </summary>
    private void InitMountAttr(Tab_PetMount vPetMount)
    {
        string name = string.Empty;

        int levelShowID = -1;

        var petData = GameManager.gameManager.PlayerDataPool.PetData;

        // Unlock type 1 clamps the player's pet level into UnLockParam..UnLockParam+11. With
        // UnLockParam 20, level 15 shows row 20, level 25 shows row 25 and level 40 shows row 31.
        // Any other unlock type uses UnLockParam directly.
        if (vPetMount.UnLockType == 1)
        {
            levelShowID = petData.Level;
            if (levelShowID < vPetMount.UnLockParam)
            {
                levelShowID = vPetMount.UnLockParam;
            }
            else
            {
                levelShowID = Mathf.Min(vPetMount.UnLockParam + 11,petData.Level);
            }
        }
        else
        {
            levelShowID = vPetMount.UnLockParam;
        }

        Tab_PetBase tabPetBase = DataInstance<Tab_PetBase>.Instance.GetDataById(levelShowID);
        if (tabPetBase == null)
        {
            return;
        }

        // Rows are packed: entries with a negative id or a non-positive value are skipped without
        // leaving a gap, and index2 counts the rows filled so far. Each shown attribute adds its
        // combat value to m_Combat.
        m_Combat = 0;
        int index2 = 0;
        for (int i = 0; i < tabPetBase.AttrIdList.Count; i++)
        {
            int attrid = tabPetBase.AttrIdList[i];
            int value = tabPetBase.AttrValueList[i];
            if (attrid < 0 || value <= 0)
            {
                continue;
            }

            name = UITool.GetFormatAttrName(attrid, true) + "：";
            UIManager.SetLabel(this.m_AttrName[index2], name);
            UIManager.SetLabel(this.m_AttrNum[index2], value.ToString());

            m_Combat += Utils.GetAttrCombat(attrid, value);

            index2++;
        }

        // A positive Speed adds one more row, using the pet's speed attribute id, and adds its
        // combat value.
        if (tabPetBase.Speed > 0)
        {
            int speedAttrId = petData.GetPetSpeedAttrId();
            name = UITool.GetFormatAttrName(speedAttrId, true) + "：";
            UIManager.SetLabel(m_AttrName[index2], name);
            UIManager.SetLabel(m_AttrNum[index2], tabPetBase.Speed.ToString());

            m_Combat += Utils.GetAttrCombat(speedAttrId, (long)tabPetBase.Speed);
            index2++;
        }

        // The last row always shows AvatarExp under string 1667114. After it, index2 equals the
        // number of filled rows, which is passed to UITool.SetChildActiveFalse together with the
        // attribute root.
        name = StrDictionary.GetClientDictionaryString(1667114);
        UIManager.SetLabel(m_AttrName[index2], name);
        UITool.AdjustLabelXSpace(m_AttrName[index2], "：");
        UIManager.SetLabel(m_AttrNum[index2], vPetMount.AvatarExp.ToString());
        index2++;

        UITool.SetChildActiveFalse(index2, m_AttrRoot.transform);
    }

    #endregion

    #region WingPreview

    /// <summary>
    /// Follows Tab_WingTransmog to Tab_CharWing. The model path comes from MountModel and the
    /// descriptions come from the first two UnlockWingDesStrIDList entries.
    /// </summary>
    private void InitWing()
    {
        Tab_WingTransmog tabWingTransmog = DataInstance<Tab_WingTransmog>.Instance.GetDataById(this.m_ModelID);
        if (tabWingTransmog == null)
        {
            return;
        }
        Tab_CharWing petModelData = DataInstance<Tab_CharWing>.Instance.GetDataById(tabWingTransmog.CharWingID);
        if (petModelData == null)
        {
            return;
        }

        this.m_ModelPath = petModelData.MountModel;
        this.m_ModelName = tabWingTransmog.Name;
        this.m_UIModelId = petModelData.UIModel;
        this.m_DescStrID = tabWingTransmog.UnlockWingDesStrIDList[0];
        this.m_DescStrID2 = tabWingTransmog.UnlockWingDesStrIDList[1];
        this.InitWingAttr(tabWingTransmog);
    }

    /// <summary>
    /// Sums the combat of the three fixed attribute id/value pairs and truncates the total to int.
    /// A null row gives 0.
    /// </summary>
    private int CalcCombatPower(Tab_WingBase vWingBase)
    {
        if (vWingBase == null)
            return 0;

        float currentCombat = Utils.GetAttrCombat(vWingBase.Attribute0ID, vWingBase.Attribute0Value);
        currentCombat += Utils.GetAttrCombat(vWingBase.Attribute1ID, vWingBase.Attribute1Value);
        currentCombat += Utils.GetAttrCombat(vWingBase.Attribute2ID, vWingBase.Attribute2Value);

        return (int)currentCombat;
    }

    /// <summary>
    /// Fills exactly seven rows: three attributes, fly speed, quickened fly speed, max wing power
    /// and AvatarExp. It then repositions the grid so that hidden rows leave no gap.
    /// </summary>
    private void InitWingAttr(Tab_WingTransmog vWingTransmog)
    {
        Tab_WingBase tabWingBase = DataInstance<Tab_WingBase>.Instance.GetDataById(vWingTransmog.UnlockID);
        if (tabWingBase == null)
        {
            return;
        }
        this.m_Combat = CalcCombatPower(tabWingBase);
        string name = string.Empty;
        string num = string.Empty;
        for (int i = 0; i < 7; i++)
        {
            switch (i)
            {
                case 0:
                    name = UIManager.GetAttrNameById(tabWingBase.Attribute0ID);
                    num = UIManager.GetAttrValueTxt(tabWingBase.Attribute0Value, (EPropertyType)tabWingBase.Attribute0ID, 0);
                   
                    break;
                case 1:

                    name = UIManager.GetAttrNameById(tabWingBase.Attribute1ID);
                    num = UIManager.GetAttrValueTxt(tabWingBase.Attribute1Value, (EPropertyType)tabWingBase.Attribute1ID, 0);
                    
                    break;
                case 2:

                    name = UIManager.GetAttrNameById(tabWingBase.Attribute2ID);
                    num = UIManager.GetAttrValueTxt(tabWingBase.Attribute2Value, (EPropertyType)tabWingBase.Attribute2ID, 0);
                    
                    break;
                case 3:
                    name = StrDictionary.GetClientDictionaryString(1667111);
                    num = tabWingBase.FlySpeed.ToString();
                    break;
                case 4:
                    name = StrDictionary.GetClientDictionaryString(1667112);
                    num = tabWingBase.QuickenFlySpeed.ToString();
                    break;
                case 5:
                    name = StrDictionary.GetClientDictionaryString(1667113);
                    num = tabWingBase.WingPowerMax.ToString();
                    break;
                case 6:
                    name = StrDictionary.GetClientDictionaryString(1667114);
                    if (vWingTransmog == null)
                    {
                        return;
                    }
                    num = vWingTransmog.AvatarExp.ToString();
                    break;
            }
            int n = -1;
            // A row is hidden only when its text parses as the integer -1. Any other number, or
            // text that is not a plain integer such as a formatted attribute value, is shown and
            // its row reactivated.
            if (int.TryParse(num, out n))
            {
                if (n == -1)
                {
                    this.m_AttrName[i].gameObject.SetActive(false);
                }
                else
                {
                    this.m_AttrName[i].gameObject.SetActive(true);
                    UIManager.SetLabel(this.m_AttrName[i], name);
                    UITool.AdjustLabelXSpace(this.m_AttrName[i], "：");
                    UIManager.SetLabel(this.m_AttrNum[i], num);
                }
            }
            else
            {
                this.m_AttrName[i].gameObject.SetActive(true);
                UIManager.SetLabel(this.m_AttrName[i], name);
                UITool.AdjustLabelXSpace(this.m_AttrName[i], "：");
                UIManager.SetLabel(this.m_AttrNum[i], num);
            }
        }
        this.m_AttrRoot.GetComponent<UIGrid>().Reposition();
    }

    #endregion

    #region StarPreview

    /// <summary>
    /// Follows Tab_StarSoulUnitBase to Tab_CharSoul to Tab_CharModel, with the same
    /// abort-on-missing-row rule as the other types.
    /// </summary>
    private void InitStarSoul()
    {
        Tab_StarSoulUnitBase tabStarSoulBase = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(this.m_ModelID);
        if (tabStarSoulBase == null)
        {
            return;
        }

        var menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        // MenPai / 10 - 1 must fall in 0..3, which means MenPai from 10 to 49. MenPai 23 gives 1
        // and uses CharSoulId, while MenPai 5 gives -1 and the lookup uses id -1.
        var menpaiInt = menpai / 10 - 1;
        var menpaiArrIndex = -1;
        if (menpaiInt >= 0 && menpaiInt <= 3)
        {
            menpaiArrIndex = tabStarSoulBase.CharSoulId;
        }

        Tab_CharSoul petModelData = DataInstance<Tab_CharSoul>.Instance.GetDataById(menpaiArrIndex);
        if (petModelData == null)
        {
            return;
        }
        Tab_CharModel tabPetModelData = DataInstance<Tab_CharModel>.Instance.GetDataById(petModelData.CharModelId);
        if (tabPetModelData == null)
        {
            return;
        }

        this.m_ModelPath = tabPetModelData.ResPath;
        this.m_ModelName = tabStarSoulBase.Name;
        this.m_UIModelId = petModelData.UIModel;
        this.m_DescStrID = tabStarSoulBase.unlockDescStrIdList[0];
        this.m_DescStrID2 = tabStarSoulBase.unlockDescStrIdList[1];
        InitStarSoulAttr();
    }

    private void InitStarSoulAttr()
    {
        // The level row id is m_ModelID * 100 + 1, so star soul 35 reads row 3501. Rows past its
        // attribute count are hidden, and CombatPower is taken directly from the table.
        Tab_StarSoulUnitLevel tabStarSoulUnitLevel = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(this.m_ModelID * 100 + 1);
        if (tabStarSoulUnitLevel != null)
        {
            for (int i = 0; i < tabStarSoulUnitLevel.AttrValueList.Count; i++)
            {
                string name = UIManager.GetAttrNameById(tabStarSoulUnitLevel.AttrIdList[i]);
                UIManager.SetLabel(this.m_AttrName[i], name);
                UITool.AdjustLabelXSpace(this.m_AttrName[i], "：");
                UIManager.SetLabel(this.m_AttrNum[i], tabStarSoulUnitLevel.AttrValueList[i].ToString());
            }
            for (int i = tabStarSoulUnitLevel.AttrValueList.Count; i < m_AttrName.Length; i++)
            {
                this.m_AttrName[i].gameObject.SetActive(false);
            }
            m_Combat = tabStarSoulUnitLevel.CombatPower;
        }
    }
    #endregion

    #region MaidianStarpreview

    /// <summary>
    /// Mirrors InitStarSoul using Tab_MaiDianSuit, its Wear field and Tab_MaiDianStarSoulModel,
    /// including the same MenPai range check.
    /// </summary>
    private void InitMaiDianStarSoul()
    {
        Tab_MaiDianSuit tabMaiDianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(this.m_ModelID);
        if (tabMaiDianSuit == null)
        {
            return;
        }

        var menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        var menpaiInt = menpai / 10 - 1;
        var menpaiArrIndex = -1;
        if(menpaiInt >= 0 && menpaiInt <= 3)
        {
            menpaiArrIndex = tabMaiDianSuit.Wear;
        }

        Tab_MaiDianStarSoulModel tabMaiDianStarSoulModel = DataInstance<Tab_MaiDianStarSoulModel>.Instance.GetDataById(menpaiArrIndex);
        if (tabMaiDianStarSoulModel == null)
        {
            return;
        }
        Tab_CharModel tabCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tabMaiDianStarSoulModel.ModelId);
        if (tabCharModel == null)
        {
            return;
        }

        this.m_ModelPath = tabCharModel.ResPath;
        this.m_ModelName = tabMaiDianSuit.Name;
        this.m_UIModelId = tabMaiDianStarSoulModel.UIModelTabId;
        this.m_DescStrID = tabMaiDianSuit.unlockDescStrIdList[0];
        this.m_DescStrID2 = tabMaiDianSuit.unlockDescStrIdList[1];
        InitMaiDianStarSoulAttr();
    }

    /// <summary>
    /// 组装对应的套装属性
    /// </summary>
    private void InitMaiDianStarSoulAttr()
    {
        // Merges attributes over all parts of the suit by id, keeping first-appearance order. A
        // positive value is added to an existing entry, and a non-positive value still creates the
        // entry with value 0. For example, part A {5:100, 7:0} and part B {5:50} give [5:150,
        // 7:0].
        List<MaiDianSuitUnlockAttr> attrList = new List<MaiDianSuitUnlockAttr>();
        Tab_MaiDianSuit vMaiDianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(this.m_ModelID);
        if (vMaiDianSuit != null)
        {
            for (int i = 0; i < vMaiDianSuit.ItemList.Count; i++)
            {
                if (vMaiDianSuit.ItemList[i] > 0)
                {
                    Tab_MaiDianPart tabMaiDianPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vMaiDianSuit.ItemList[i]);
                    if (tabMaiDianPart != null)
                    {
                        for (int j = 0; j < tabMaiDianPart.AttributeIDList.Count; j++)
                        {
                            if (tabMaiDianPart.AttributeIDList[j] > 0)
                            {
                                bool isAdd = false;
                                for (int k = 0; k < attrList.Count; k++)
                                {
                                    if (attrList[k].AttrId == tabMaiDianPart.AttributeIDList[j])
                                    {
                                        if (tabMaiDianPart.AttributeValueList[j] > 0)
                                        {
                                            attrList[k].AttrValue += tabMaiDianPart.AttributeValueList[j];
                                        }
                                        isAdd = true;
                                        break;
                                    }
                                }
                                if (!isAdd)
                                {
                                    MaiDianSuitUnlockAttr maiDianSuitUnlockAttr = new MaiDianSuitUnlockAttr();
                                    maiDianSuitUnlockAttr.AttrId = tabMaiDianPart.AttributeIDList[j];
                                    if (tabMaiDianPart.AttributeValueList[j] > 0)
                                    {
                                        maiDianSuitUnlockAttr.AttrValue = tabMaiDianPart.AttributeValueList[j];
                                    }
                                    else
                                    {
                                        maiDianSuitUnlockAttr.AttrValue = 0;
                                    }
                                    attrList.Add(maiDianSuitUnlockAttr);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Writes one row per merged attribute and hides the rest. Combat is summed over the merged
        // list, so an id shared by several parts is counted once with its total.
        for (int i = 0; i < attrList.Count; i++)
        {
            string name = UIManager.GetAttrNameById(attrList[i].AttrId);
            UIManager.SetLabel(this.m_AttrName[i], name);
            UITool.AdjustLabelXSpace(this.m_AttrName[i], "：");
            UIManager.SetLabel(this.m_AttrNum[i], UIManager.GetAttrValueTxt(attrList[i].AttrValue, (EPropertyType)attrList[i].AttrId, 0));
        }
        for (int i = attrList.Count; i < m_AttrName.Length; i++)
        {
            this.m_AttrName[i].gameObject.SetActive(false);
        }
        float fWholeCombat = 0;
        for (int i = 0; i < attrList.Count; i++)
        {
            fWholeCombat += Utils.GetAttrCombat(attrList[i].AttrId, attrList[i].AttrValue);
        }
        m_Combat = fWholeCombat;
    }

    #endregion
    #region WarPetPreview

    /// <summary>
    /// Follows Tab_WarPetBase to Tab_WarPetModel to Tab_CharModel, then switches the layout. The
    /// attribute block moves to (275, 175, 0), both descriptions, the combat display and the
    /// attribute background are hidden, and the skill root is shown.
    /// </summary>
    private void InitWarPet()
    {
        Tab_WarPetBase warPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(this.m_ModelID);
        if (warPetBase == null)
        {
            return;
        }

        Tab_WarPetModel warPetModel = DataInstance<Tab_WarPetModel>.Instance.GetDataById(warPetBase.CharSoulId);
        if (warPetModel == null)
        {
            return;
        }

        Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(warPetModel.ModelId);
        if (charModel == null)
        {
            return;
        }

        m_AttrRootObj.transform.localPosition = new Vector3(275, 175, 0);

        GetNewDesc.gameObject.SetActive(false);
        GetNewDesc2.gameObject.SetActive(false);
        m_combatShow.gameObject.SetActive(false);

        m_WarPetSkillRoot.SetActive(true);
        m_AttrBg.gameObject.SetActive(false);

        this.m_ModelPath = charModel.ResPath;
        this.m_ModelName = warPetBase.Name;
        this.m_UIModelId = warPetModel.UIModelTabId;

        InitWarPetAttr();
        InitWarPetSkill();
    }

    private void InitWarPetAttr()
    {
        // The level row id is m_ModelID * 1000 + 1, so war pet 12 reads row 12001.
        Tab_WarPetLevelUp warPetLevelUp = DataInstance<Tab_WarPetLevelUp>.Instance.GetDataById(this.m_ModelID * 1000 + 1);
        if (warPetLevelUp != null)
        {
            int starCount = GameManager.gameManager.PlayerDataPool.WarPetData.GetWarPetStarCountByGuid(m_WarPetID);
            float ratio = 0;
            // With stars, the multiplier at the matching StarList position of Tab_WarPetRandomStar
            // row 1 is divided by 10000, and the last match wins because the loop does not break.
            // A multiplier of 1500 gives 0.15, so a base value of 200 shows (int)(200 + 30) = 230.
            if (starCount > 0)
            {
                Tab_WarPetRandomStar warPetRandomStar = DataInstance<Tab_WarPetRandomStar>.Instance.GetDataById(1);
                for (int i = 0; i < warPetRandomStar.StarList.Count; i++)
                {
                    if (warPetRandomStar.StarList[i] == starCount)
                    {
                        ratio = warPetRandomStar.AttributeMultiplierList[i] / 10000f;
                    }
                }
            }
            for (int i = 0; i < warPetLevelUp.AttrValList.Count; i++)
            {
                string name = UIManager.GetAttrNameById(warPetLevelUp.AttrIdList[i]);
                UIManager.SetLabel(this.m_AttrName[i], name);
                UITool.AdjustLabelXSpace(this.m_AttrName[i], "：");
                if (starCount > 0)
                {
                    float attrValue = warPetLevelUp.AttrValList[i];
                    int value = (int)(attrValue + attrValue * ratio);
                    UIManager.SetLabel(this.m_AttrNum[i], value.ToString());
                }
                else
                {
                    UIManager.SetLabel(this.m_AttrNum[i], warPetLevelUp.AttrValList[i].ToString());
                }
            }
            for (int i = warPetLevelUp.AttrValList.Count; i < m_AttrName.Length; i++)
            {
                this.m_AttrName[i].gameObject.SetActive(false);
            }
        }
        // The background height is set to 175 even when the level row is missing.
        m_AttrBg.height = 175;
    }

    /// <summary>
    /// Puts the passive skill icon on the first template and the fixed talent icon on the second; a
    /// missing passive skill or talent row stops before the later icons. Each positive random
    /// talent clones the first template into the grid, named with the talent id so that
    /// WarPetRandomSkillClickByName can parse it back.
    /// </summary>
    private void InitWarPetSkill()
    {
        Tab_WarPetBase warPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(this.m_ModelID);
        if (warPetBase == null)
            return;

        Tab_PassiveSkillBase passiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(warPetBase.PassiveSkilId);
        if (passiveSkillBase == null)
            return;

        UIManager.SetSkillIcon(m_SkillPrefab01.transform.Find("Icon").GetComponent<UISprite>(), passiveSkillBase.Icon);

        Tab_WarPetTalent warPetTalent = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(warPetBase.FixedTalent);
        if (warPetTalent == null)
            return;

        UIManager.SetSkillIcon(m_SkillPrefab02.transform.Find("Icon").GetComponent<UISprite>(), warPetTalent.Icon);

        for (int i = 0; i < warPetBase.RandomTalentList.Count; i++)
        {
            GameObject obj = null;
            if (warPetBase.RandomTalentList[i] > 0)
            {
                obj = Object.Instantiate(m_SkillPrefab01, m_WarPetSkillGrid.transform) as GameObject;
                obj.name = warPetBase.RandomTalentList[i].ToString();
                Tab_WarPetTalent tempTalent = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(warPetBase.RandomTalentList[i]);

                UIManager.SetSkillIcon(obj.transform.Find("Icon").GetComponent<UISprite>(), tempTalent.Icon);
                obj.SetActive(true);

                UIEventListener.Get(obj).onClick = WarPetRandomSkillClickByName;
            }
        }
        m_WarPetSkillGrid.Reposition();
    }

    /// <summary>
    /// Handler for Event_GetWarPetModelShowStarCount. A negative count is ignored; otherwise the
    /// star root is shown and the first child of each of the first starCount children is activated,
    /// so the root needs at least that many children. A count of zero shows the root with no stars
    /// lit.
    /// </summary>
    private void InitWarPetStar(int starCount)
    {
        if (starCount < 0)
            return;
        m_WarPetStarRoot.SetActive(true);
        Transform starRoot = m_WarPetStarRoot.transform;
        for (int i = 0; i < starCount; i++)
        {
            starRoot.GetChild(i).GetChild(0).gameObject.SetActive(true);
        }
    }

    private int m_WarPetID;
    private GameObject m_WarPetSkillRoot;
    private GameObject m_SkillPrefab01;
    private GameObject m_SkillPrefab02;
    private UIGrid m_WarPetSkillGrid;
    private UISprite m_AttrBg;
    private GameObject m_AttrRootObj;
    private GameObject m_WarPetStarRoot;

    /// <summary>
    /// Converts the first template's world position into the first UIRoot's local space. It then
    /// shifts the point 235 to the left, sets z to -5000 and opens the passive skill tip there.
    /// </summary>
    private void WarPetPassiveSkillClick(GameObject go)
    {
        Tab_WarPetBase warPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(this.m_ModelID);
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_SkillPrefab01.transform.position);
        pos.x -= 235;
        pos.z = -5000f;
        Singleton<TipsManager>.Instance.ShowWarPetSkillTips(SkillTipType.WarPetPassiveSkill, pos, warPetBase.PassiveSkilId);
    }

    /// <summary>
    /// Uses the same placement, taken from the second template, to show the fixed talent as a
    /// random-skill tip.
    /// </summary>
    private void WarPetRandomSkillClick(GameObject go)
    {
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_SkillPrefab02.transform.position);
        pos.x -= 235;
        pos.z = -5000f;
        Tab_WarPetBase warPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(this.m_ModelID);
        Singleton<TipsManager>.Instance.ShowWarPetSkillTips(SkillTipType.WarPetRandomSkill, pos, warPetBase.FixedTalent);
    }

    /// <summary>
    /// Reads the talent id from the clicked clone's name, and a name that is not an integer opens
    /// nothing. The tip uses the same placement as the other skill tips, moved 100 up.
    /// </summary>
    private void WarPetRandomSkillClickByName(GameObject go)
    {
        int go_name = -1;
        if (int.TryParse(go.name, out go_name))
        {
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            pos.x -= 235;
            pos.y += 100;
            pos.z = -5000f;
            Singleton<TipsManager>.Instance.ShowWarPetSkillTips(SkillTipType.WarPetRandomSkill, pos, go_name);
        }
    }

    #endregion

    /// <summary>
    /// Closes the panel, then runs the show event's callback if one was given. Finally it sends
    /// true to whichever first-recharge panels exist, matching the false sent in OnEnable.
    /// </summary>
    public void OnCloseGetNewModelPanelBtnClick()
    {
        UIManager.CloseUI(UIInfo.GetNewModelUI);
        if (this.m_del != null)
        {
            this.m_del();
        }

        if (UIManager.GetUIByUIInfo(UIInfo.FirstRechargeGiftUI) != null)
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateFirstRechargeUIModel, true);

        if (UIManager.GetUIByUIInfo(UIInfo.NewFirstRechargeUI) != null)
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_NewFirstRechargeUIModelUpdate, true);
    }
}
