/*
 * Drives a panel built on the player's ShenShouData and on Tab_ShouHuangXiLevelUp rows. The panel
 * has a 3D model rendered into a texture, three left-side icons, a right-side attribute list, a
 * skill list, a cost and button area, and a combat power readout. Awake binds widgets by index,
 * builds every section from the current unlock count and level, creates the model, and registers
 * for the level-up and model-load events. Config ids fall in two ranges: ShouHuangXiParam plus the
 * unlock count (0 to 3) before activation, and twice ShouHuangXiParam plus the level after it.
 * When Event_ShouHuangXiLevelUp fires, UpdateLevelUpSuccess recomputes the current id, refreshes
 * each section and plays effects chosen by comparing the new state with the stored old level.
 */
using Games.Chat;
using Games.GlobeDefine;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Games.FakeObject;
using Shark;
using Games;
using Games.Item;

public partial class ShenShouHuangXiLogic : ComponentBase
{
    /// <summary>
    /// Id of the Tab_ShouHuangXiLevelUp row for the current state: Param plus the unlock count
    /// while level is 0, or 2 * Param plus the level once level is above 0. For example, Param 100
    /// gives 102 at two unlocks and 203 at level 3. OnInitData and UpdateLevelUpSuccess recompute
    /// it.
    /// </summary>
    private int m_CurConfigId = 0;
    /// <summary>
    /// Unlock count seen at the last refresh, updated together with m_OldLevel.
    /// </summary>
    private int m_OldUnLock = 0;
    /// <summary>
    /// Level seen at the last refresh. UpdateFakeObjMaterial and UpdateLevelUpSuccess compare it
    /// with the live level to tell a first activation from a later level-up, so it is only
    /// overwritten at the very end of UpdateLevelUpSuccess.
    /// </summary>
    private int m_OldLevel = 0;
    //图可解锁的数量
    private int m_MaxUnLockCount = 3;
    //神兽图 3D模型id
    private int m_fakeobjId = 210200;
    /// <summary>
    /// Each effect name is used twice: as the resource name under "WSUIeffect/" and as the key
    /// passed to EffectManager.CreateEffect.
    /// </summary>
    private string EFFECT_NAME_Attr = "WS_UI_shuxingtisheng_01_tip";
    private string EFFECT_NAME_QieHuan = "BG_ui_Shouhuangxi_01_Qiehuan";
    private string EFFECT_NAME_LeftEffect = "6_Public_ShenShouHuangXi_jihuo_01"; //左侧特效
    private string EFFECT_NAME_LeftComJiHuo = "WS_UI_ShenShouHuangXi_2_jihuo"; //图激活 配置3D模型的特效
    private string EFFECT_NAME_SkillEffect = "WS_UI_jinengshengji_01"; //图技能解锁  
    private string EFFECT_NAME_PYCC = "WS_UI_ShenShouHuangXi_3_PYCG";  //图培养 成功特效
    private string EFFECT_NAME_PYWC = "WS_UI_ShenShouHuangXi_4_PYWC";  //图培养 完成特效

    //3d图
    Games.FakeObject.FakeObject m_BigIcon;

    //UI 
    private UITexture m_TexFakeObj; //3D图展示图片
    /// <summary>
    /// The three left icon groups are indexed by unlock count. Group N is tweened, its effect shown
    /// and its bar drawn white only once ShouHuangXiUnLockCount reaches N.
    /// </summary>
    private TweenPosition m_LeftTweenPos1;  //左侧图标1
    private UISprite m_LeftSpriteBar1;
    private GameObject m_LeftEffect1;

    private TweenPosition m_LeftTweenPos2; //左侧图标2
    private UISprite m_LeftSpriteBar2;
    private GameObject m_LeftEffect2;

    private TweenPosition m_LeftTweenPos3;  //左侧图标3
    private UISprite m_LeftSpriteBar3;
    private GameObject m_LeftEffect3;

    private GameObject m_LeftPeiyangEffect; //图培养左侧特效

    /// <summary>
    /// Shows the total computed by UpdatePowerByLevel.
    /// </summary>
    private CombatShow m_Combat;       //战斗力
    private GameObject m_AttrBigEffect; //吞噬图·神兽碎片显示特效
    //右侧属性列表
    private GameObject m_LockParent;
    /// <summary>
    /// Only one of m_AttrParent and m_LockParent is active: the attribute grid after activation
    /// (level above 0), the lock grid before it.
    /// </summary>
    private GameObject m_AttrParent;

    private UIScrollView m_AttrScrollView;
    private UIGrid m_AttrGrid;
    private GameObject m_AttrPrefab;

    private UIScrollView m_LockScrollView;
    private UIGrid m_LockGrid;
    private GameObject m_LockPrefab;
    //技能列表
    private UIScrollView m_SkillScrollView;
    private UIGrid m_SkillGrid;
    private GameObject m_SkillPrefab;
    //下端激活消耗
    private UIItemCtrl m_ItemCtrl;
    /// <summary>
    /// At most one of the three buttons is visible at a time, chosen in UpdateBottomDes; all three
    /// send the same request.
    /// </summary>
    private GameObject m_JiHuoBtn;
    private GameObject m_JiHuoRedPoint;
    private GameObject m_LevelUpBtn;
    private GameObject m_LevelUpRedPoint;
    private GameObject m_SureBtn;

    /// <summary>
    /// Shown when no row exists after m_CurConfigId.
    /// </summary>
    private GameObject m_MaxLevel;
    /// <summary>
    /// Read through GameManager on every access, so each method sees the player's live unlock count
    /// and level.
    /// </summary>
    private ShenShouData ShenShouData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ShenShouData;
        }
    }
    /// <summary>
    /// Order matters here. SetAttributes must bind the widgets before OnInitData fills them.
    /// OnInitData sets m_OldLevel before OnEnable runs UpdateFakeObjMaterial, so opening at level 1
    /// does not replay the first-activation effect. HandelOnEnable is called only here, so the two
    /// handlers are registered once per instance and removed in OnDestroy.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        OnInitData();
        OnEnable();
        HandelOnEnable();
    }
    /// <summary>
    /// Recreates or reinitializes the model, then reapplies its gray state and the left icons each
    /// time the panel is enabled.
    /// </summary>
    public override void OnEnable()
    {
        base.OnEnable();
        CreateFakeObj();
        UpdateFakeObjMaterial();
    }

    private void HandelOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShouHuangXiLevelUp, UpdateLevelUpSuccess);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_FakeObjLoadOver, OnFakeObjLoad);
    }
    
    /// <summary>
    /// Unregisters the same two handlers HandelOnEnable added, and hides the model if it was
    /// created.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShouHuangXiLevelUp, UpdateLevelUpSuccess);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_FakeObjLoadOver, OnFakeObjLoad);
        if (m_BigIcon != null)
        {
            m_BigIcon.HideFakeObj();
        }
    }
    /// <summary>
    /// Binds widgets by position in the prefab's AttributeList, so these indices must match the
    /// prefab's list order. objs needs at least 34 entries and buttons at least 3.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attribute = GetAttrList();
        List<GameObject> objs = attribute.m_lstGameObj;

        m_AttrScrollView = objs[0].GetComponent<UIScrollView>();
        m_AttrGrid = objs[1].GetComponent<UIGrid>();
        m_AttrPrefab = objs[2];

        m_SkillScrollView = objs[3].GetComponent<UIScrollView>();
        m_SkillGrid = objs[4].GetComponent<UIGrid>();
        m_SkillPrefab = objs[5];


        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(
            objs[6], true, null);
        m_JiHuoRedPoint = objs[9];
        m_LevelUpRedPoint = objs[11];
        m_TexFakeObj = objs[13].GetComponent<UITexture>();

        m_LockScrollView = objs[14].GetComponent<UIScrollView>();
        m_LockGrid = objs[15].GetComponent<UIGrid>();
        m_LockPrefab = objs[16];
        m_LockParent = objs[17];
        m_AttrParent = objs[18];
        //左侧3组图标
        m_LeftTweenPos1 = objs[19].GetComponent<TweenPosition>();
        m_LeftSpriteBar1 = objs[20].GetComponent<UISprite>();
        m_LeftEffect1 = objs[21];

        m_LeftTweenPos2 = objs[22].GetComponent<TweenPosition>();
        m_LeftSpriteBar2 = objs[23].GetComponent<UISprite>();
        m_LeftEffect2 = objs[24];

        m_LeftTweenPos3 = objs[25].GetComponent<TweenPosition>();
        m_LeftSpriteBar3 = objs[26].GetComponent<UISprite>();
        m_LeftEffect3 = objs[27];

        m_AttrBigEffect = objs[28];
        m_MaxLevel = objs[29];
        m_LeftPeiyangEffect = objs[33];
        m_Combat = CheckAndAddComp<CombatShow>(
            objs[31], true, null);

        List<UIButton> buttons = attribute.m_lstUIButton;
        m_LevelUpBtn = buttons[0].gameObject;
        m_JiHuoBtn = buttons[1].gameObject;
        m_SureBtn = buttons[2].gameObject;
        // All three buttons share LevelUpBtnOnClick; which one is visible is decided in
        // UpdateBottomDes.
        Utils.RegistButtonOnClickEnvent(buttons[0],
          LevelUpBtnOnClick);
        Utils.RegistButtonOnClickEnvent(buttons[1],
         LevelUpBtnOnClick);
        Utils.RegistButtonOnClickEnvent(buttons[2],
        LevelUpBtnOnClick);
    }
    private int m_ShouHuangXiParam;

    /// <summary>
    /// One attribute granted by an unlock-stage row, together with the id of the row it came from.
    /// </summary>
    private struct LockAttrData
    {
        public int LockAttrId;
        public int LockAttrValue;
        public int LockConfigId;
    }

    private List<LockAttrData> LockAttrList;
    /// <summary>
    /// Reads ShouHuangXiParam once; every later config id is computed from this stored value.
    /// </summary>
    private void OnInitData()
    {
        m_ShouHuangXiParam = ShenShouData.ShouHuangXiParam;
        if (ShenShouData.ShouHuangXiLevel > 0)
        {
            m_CurConfigId = 2 * m_ShouHuangXiParam + ShenShouData.ShouHuangXiLevel;
        }
        else
        {
            m_CurConfigId = m_ShouHuangXiParam + ShenShouData.ShouHuangXiUnLockCount;
        }
        m_OldUnLock = ShenShouData.ShouHuangXiUnLockCount;
        m_OldLevel = ShenShouData.ShouHuangXiLevel;
        LockAttrList = new List<LockAttrData>();
        // Collects attributes from the unlock-stage rows Param+0 through Param+m_MaxUnLockCount,
        // which is four rows for a max of 3. Absent rows are skipped, and entries with -1 as id or
        // value are left out. The list is built once and reused by each UpdateRightAttrList call.
        for (int index = 0; index <= m_MaxUnLockCount; index++)
        {
            Tab_ShouHuangXiLevelUp lockLevelConfig = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(m_ShouHuangXiParam + index);
            if (lockLevelConfig == null)
            {
                continue;
            }
            for (int i = 0; i < lockLevelConfig.AttrIdList.Count; i++)
            {
                if (lockLevelConfig.AttrIdList[i] != -1 && lockLevelConfig.AttrValueList[i] != -1)
                {
                    LockAttrData data = new LockAttrData();
                    data.LockAttrId = lockLevelConfig.AttrIdList[i];
                    data.LockAttrValue = lockLevelConfig.AttrValueList[i];
                    data.LockConfigId = lockLevelConfig.Id;
                    LockAttrList.Add(data);
                }
            }
        }
        // Fills every section once from the state read above; later changes go through
        // UpdateLevelUpSuccess.
        CreateSkillList();
        UpdateRightAttrList();
        UpdateBottomDes();
        UpdateShowRedPoint();
    }

    #region 3D图
    //创建图3D模型
    private void CreateFakeObj()
    {
        // On later enables the existing FakeObject is kept and only reinitialized.
        if (m_BigIcon == null)
        {
            m_BigIcon = new Games.FakeObject.FakeObject();
        }
        // Loads model m_fakeobjId under the active scene's FakeObjTrans with render mode RDTEX.
        m_BigIcon.initFakeObject(m_fakeobjId,
          GameManager.gameManager.ActiveScene.FakeObjTrans,
          GameDefine_Globe.EFakeObjType.MainPlayer,
          -1, -1, -1, -1,
          -1, -1, -1,
          EFakeObjActivityAvatarType.Type_UIShow,
          null, null, -1, -1,
          MODEL_BG_TYPE.NONE,
          RENDER_MODE.RDTEX,
          ROTATE_TYPE.NONE);
        m_BigIcon.HideWeapons();
        
        // The UITexture displays whatever the FakeObjRoot camera renders into its targetTexture.
        m_TexFakeObj.mainTexture = GameManager
            .gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    }

    #region FakeObjLoad 协程加载成功之后再显示

    //FakeObject最好在此方法之后再对其操作
    private void OnFakeObjLoad(int fakeObjId)
    {
        // The fakeObjId argument is never read, so any model-load event, or the call with -1 from
        // UpdateFakeObjMaterial, reapplies the state. It bails out while the panel is inactive,
        // with no model, or while the model's ObjAnim is null.
        if (!this.gameObject.activeSelf)
        {
            return;
        }
        if (m_BigIcon == null)
        {
            return;
        }
        if (m_BigIcon.ObjAnim == null)
        {
            return;
        }
        var fakeObjModel = m_BigIcon.FakeObjModel;
        // The effect_JH node and the first child of shouhuangxi_01 are shown only once level is
        // above 0.
        Transform jihuoTransform = fakeObjModel.transform.Find("Model/effect_JH");
        if (jihuoTransform != null)
        {
            jihuoTransform.gameObject.SetActive(ShenShouData.ShouHuangXiLevel > 0);
        }
        var child4 = fakeObjModel.transform.Find("Model/shouhuangxi_01").GetChild(0);
        if (child4 != null)
        {
            child4.gameObject.SetActive(ShenShouData.ShouHuangXiLevel > 0);
        }

        //没满足级数之前都显示灰色材质球
        if (ShenShouData.ShouHuangXiUnLockCount < m_MaxUnLockCount)
        {
            // Below three unlocks, every MeshRenderer (inactive ones included) gets _GrayRange 1.
            // At three unlocks with level 0 it is set back to 0. Once level is above 0 the value
            // is not touched.
            var renders = fakeObjModel.GetComponentsInChildren<MeshRenderer>(true);
            for (int i = 0; i < renders.Length; i++)
            {
                renders[i].material.SetFloat("_GrayRange", 1.0f);
            }
        }
        else
        {
            if (ShenShouData.ShouHuangXiLevel == 0)
            {
                var renders = fakeObjModel.GetComponentsInChildren<MeshRenderer>(true);
                for (int i = 0; i < renders.Length; i++)
                {
                    renders[i].material.SetFloat("_GrayRange", 0.0f);
                }
            }
        }
    }

    //激活特效
    private void OnFakeObjJiHuoEffect()
    {
        // Plays EFFECT_NAME_LeftEffect on the model's EffectPoint child; does nothing if the model
        // is not ready or has no such child.
        if (m_BigIcon == null)
        {
            return;
        }
        if (m_BigIcon.ObjAnim == null)
        {
            return;
        }
        var fakeObjModel = m_BigIcon.FakeObjModel;
        Transform placed = fakeObjModel.transform.Find("EffectPoint");
        if (placed == null)
        {
            return;
        }
        EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_LeftEffect, placed.gameObject, 0, EFFECT_NAME_LeftEffect);
    }
    #endregion

    #region UpdateMaterial
    //更新 材质球属性
    private void UpdateFakeObjMaterial(bool showEffect = false)
    {
        // Reapplies the model state first, then sets the left icons from the unlock count. For
        // example, at 2 unlocks groups 1 and 2 are tweened, lit and white, while group 3 stays
        // black.
        OnFakeObjLoad(-1);
        int unlockCount = ShenShouData.ShouHuangXiUnLockCount;
        m_LeftTweenPos1.enabled = (unlockCount >= 1);
        m_LeftTweenPos2.enabled = (unlockCount >= 2);
        m_LeftTweenPos3.enabled = (unlockCount >= 3);


        m_LeftEffect1.SetActive(unlockCount >= 1);
        m_LeftEffect2.SetActive(unlockCount >= 2);
        m_LeftEffect3.SetActive(unlockCount >= 3);

        m_LeftSpriteBar1.color = unlockCount >= 1 ? Color.white : Color.black;
        m_LeftSpriteBar2.color = unlockCount >= 2 ? Color.white : Color.black;
        m_LeftSpriteBar3.color = unlockCount >= 3 ? Color.white : Color.black;
        // Fires only on the step from level 0 to level 1 with all three unlocked. It relies on
        // m_OldLevel still holding the old level, which UpdateLevelUpSuccess guarantees by
        // updating it after calling this method.
        if (unlockCount >= m_MaxUnLockCount && m_OldLevel == 0 && ShenShouData.ShouHuangXiLevel == 1)
        {
            OnFakeObjJiHuoEffect();
        }
        // The per-icon effect below applies only before activation, and only when showEffect is
        // true, which in this class means a call from UpdateLevelUpSuccess.
        if (ShenShouData.ShouHuangXiLevel > 0)
        {
            return;
        }

        if (!showEffect)
        {
            return;
        }
        // Plays on the icon matching the new unlock count, so only the icon just unlocked gets the
        // effect.
        if (unlockCount == 1)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_LeftComJiHuo, m_LeftTweenPos1.gameObject, 0, EFFECT_NAME_LeftComJiHuo, 1000);
        }
        else if (unlockCount == 2)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_LeftComJiHuo, m_LeftTweenPos2.gameObject, 0, EFFECT_NAME_LeftComJiHuo, 1000);
        }
        else if (unlockCount == 3)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_LeftComJiHuo, m_LeftTweenPos3.gameObject, 0, EFFECT_NAME_LeftComJiHuo, 1000);
        }
    }
    #endregion
    #endregion
    /// <summary>
    /// Hides all four bottom widgets, then picks one state. With all three unlocked but level 0,
    /// the Sure button shows with no cost. Otherwise, if the row after m_CurConfigId is missing,
    /// the max-level marker shows. Otherwise the activate button (level 0) or the level-up button
    /// (level above 0) shows with the cost item. Example: Param 100 at level 5 with no row 206
    /// counts as max level.
    /// </summary>
    private void UpdateBottomDes()
    {
        m_LevelUpBtn.SetActive(false);
        m_JiHuoBtn.SetActive(false);
        m_SureBtn.SetActive(false);
        m_MaxLevel.SetActive(false);
        if (ShenShouData.ShouHuangXiUnLockCount >= m_MaxUnLockCount && ShenShouData.ShouHuangXiLevel == 0)
        {
            m_SureBtn.SetActive(true);
            m_ItemCtrl.gameObject.SetActive(false);
        }
        else
        {
            Tab_ShouHuangXiLevelUp levelUpConfig = DataInstance<Tab_ShouHuangXiLevelUp>.Instance
                .GetDataById(m_CurConfigId + 1);
            if (levelUpConfig == null)
            {
                m_MaxLevel.SetActive(true);
                m_ItemCtrl.gameObject.SetActive(false);
            }
            else
            {
                m_JiHuoBtn.SetActive(ShenShouData.ShouHuangXiLevel <= 0);
                m_LevelUpBtn.SetActive(ShenShouData.ShouHuangXiLevel > 0);
                m_ItemCtrl.gameObject.SetActive(transform);
                UpdateCostItem();
            }
        }
        // Power is refreshed in every state, max level included.
        UpdatePowerByLevel();
    }

    #region 右侧属性列表

    /// <summary>
    /// Before activation, every LockAttrList entry goes into the lock grid. After it, the attribute
    /// grid gets a header row for the current level row (2 * Param + level), then that row's
    /// attributes, then every LockAttrList entry. A missing current row returns before the grid is
    /// touched.
    /// </summary>
    private void UpdateRightAttrList()
    {
        int level = ShenShouData.ShouHuangXiLevel;
        bool isJiHuo = level > 0;
        m_AttrParent.SetActive(isJiHuo);
        m_LockParent.SetActive(!isJiHuo);
        if (isJiHuo)
        {
            Tab_ShouHuangXiLevelUp curLevelConfig = DataInstance<Tab_ShouHuangXiLevelUp>.Instance
                .GetDataById(m_ShouHuangXiParam * 2 + level);
            if (curLevelConfig == null)
            {
                return;
            }
            // index counts the rows filled so far; it is the position passed to GetOrCreateGo, and
            // the final count is passed to SetChildActiveFalse.
            int index = 0;
            GameObject obj = UITool.GetOrCreateGo(index, m_AttrGrid.transform, m_AttrPrefab);
            var attrInfo = CheckAndAddComp<ShenShouHuangXiAttrInfo>(obj, true);
            attrInfo.UpdateAttrLevel(curLevelConfig.Id);
            obj.SetActive(true);
            index++;

            //激活
            for (int i = 0; i < curLevelConfig.AttrIdList.Count; i++)
            {
                int attrId = curLevelConfig.AttrIdList[i];
                int attrValue = curLevelConfig.AttrValueList[i];
                // Level rows skip negative ids and values of zero or less, while the lock entries
                // below skip only negatives, so a lock attribute with value 0 still gets a row.
                if (attrId < 0 || attrValue <= 0)
                {
                    continue;
                }
                obj = UITool.GetOrCreateGo(index, m_AttrGrid.transform, m_AttrPrefab);
                var attrCtrl = CheckAndAddComp<ShenShouHuangXiAttrInfo>(obj, true);
                attrCtrl.UpdateAttrInfo(curLevelConfig.Id, attrId, attrValue, i);
                obj.SetActive(true);
                index++;
            }

            for (int i = 0; i < LockAttrList.Count; i++)
            {
                int attrId = LockAttrList[i].LockAttrId;
                int attrValue = LockAttrList[i].LockAttrValue;

                if (attrId < 0 || attrValue < 0)
                {
                    continue;
                }
                obj = UITool.GetOrCreateGo(index, m_AttrGrid.transform, m_AttrPrefab);
                var attrCtrl = CheckAndAddComp<ShenShouHuangXiAttrInfo>(obj, true);
                // Lock attributes carry their source row id and always pass 0 as the position
                // argument.
                attrCtrl.UpdateAttrInfo(LockAttrList[i].LockConfigId, attrId, attrValue, 0);
                obj.SetActive(true);
                index++;
            }

            UITool.SetChildActiveFalse(index, m_AttrGrid.transform);
            m_AttrGrid.Reposition();
            m_AttrScrollView.ResetPosition();
        }
        else
        {
            int index = 0;
            for (int i = 0; i < LockAttrList.Count; i++)
            {
                GameObject obj = UITool.GetOrCreateGo(index, m_LockGrid.transform, m_LockPrefab);
                UpdateRightLockPrefabData(obj, LockAttrList[i]);
                // The name holds the source config id; UpdateLevelUpSuccess parses it back to
                // choose which rows get the unlock effect.
                obj.name = LockAttrList[i].LockConfigId.ToString();
                obj.SetActive(true);
                index++;
            }

            UITool.SetChildActiveFalse(index, m_LockGrid.transform);
            m_LockGrid.Reposition();
            m_LockScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Treats a lock row as unlocked when the current unlock count has reached the count
    /// GetRemainderByConfigId returns for the row's config. The colors are NGUI [rrggbb] tags
    /// prefixed to the label text. Unlocked rows show dictionary text 30070010; locked ones show
    /// the requirement text from GetJiHuoAttrDes.
    /// </summary>
    private void UpdateRightLockPrefabData(GameObject obj,LockAttrData attrData)
    {
        if (obj == null)
        {
            return;
        }
        //图激活属性列表 Shark.Tab_ShouHuangXiLevelUp中的id
        int attrId = attrData.LockAttrId;
        int attrValue = attrData.LockAttrValue;
        //当前属性激活需要的级数
        int needUnlockCount = ShenShouData.GetRemainderByConfigId(attrData.LockConfigId);
        //判断是否解锁
        bool isUnLock = needUnlockCount <= ShenShouData.ShouHuangXiUnLockCount;
        //属性文本
        string attrNameColor = isUnLock ? "[4263dc]" : "[707070]";
        //激活状态
        string attrUnLockColor = isUnLock ? "[34BA45]" : "[707070]";

        // Builds the attribute name, a '+', and the value formatted for the attribute id cast to
        // EPropertyType.
        string attrDsc = UITool.GetFormatAttrName(attrId) + "+" + UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId);

        UIManager.SetLabel(obj.transform.Find("AttrName").GetComponent<UILabel>(),
            attrNameColor + attrDsc);

        string lockDsc = isUnLock ? StrDictionary.GetClientDictionaryString(30070010) :
            GetJiHuoAttrDes(needUnlockCount);
        UIManager.SetLabel(obj.transform.Find("UnLock").GetComponent<UILabel>(), attrUnLockColor + lockDsc);
    }

  
    /// <summary>
    /// Picks a dictionary entry by offset (for example, unlockCount 2 reads 1662014) and passes it
    /// as the argument of entry 30070009.
    /// </summary>
    private string GetJiHuoAttrDes(int unlockCount)
    {
        string pinzhiDes = StrDictionary.GetClientDictionaryString(1662012 + unlockCount);
        return StrDictionary.GetClientDictionaryString(30070009, pinzhiDes);
    }

    #endregion

    #region 技能列表
    /// <summary>
    /// Builds one row per Tab_ShouHuangXiSkill entry in table order; each row is named after its
    /// skill id and opens the skill tip on click. Runs once from OnInitData; later lock changes go
    /// through UpdateSkillLockState.
    /// </summary>
    private void CreateSkillList()
    {
        List<Tab_ShouHuangXiSkill> skillList = DataInstance<Tab_ShouHuangXiSkill>.Instance.ListData;
        if (skillList == null)
        {
            return;
        }
        int index = 0;
        for (int i = 0; i < skillList.Count; i++)
        {
            Tab_ShouHuangXiSkill skillConfig = skillList[i];
            GameObject obj = UITool.GetOrCreateGo(index, m_SkillGrid.transform, m_SkillPrefab);
            obj.name = skillConfig.Id.ToString();
            InitSkillInfo(obj, skillConfig);
            UIEventListener.Get(obj).onClick = OnSkillItemClick;
            index++;
        }
        UITool.SetChildActiveFalse(index, m_SkillGrid.transform);
        m_SkillGrid.Reposition();
        m_SkillScrollView.ResetPosition();
    }
    //Tab_ShouHuangXiSkill
    private void InitSkillInfo(GameObject skillItem, Tab_ShouHuangXiSkill skillConfig)
    {
        if (skillItem == null || skillConfig == null)
        {
            return;
        }
        //技能图标
        Tab_PassiveSkillBase spellConfig = DataInstance<Tab_PassiveSkillBase>.Instance
            .GetDataById(skillConfig.PassiveSkillId);
        if (spellConfig == null)
        {
            return;
        }
        UIManager.SetSkillIcon(skillItem.transform.Find("Icon").GetComponent<UISprite>(), spellConfig.Icon);
        // Here isLock is true when the unlock condition is met, and the IsLock marker shows when
        // it is false. An UnlockType other than 1 or 2 leaves it false, so the marker shows.
        bool isLock = false;
        //解锁条件
        //1激活总图数
        if (skillConfig.UnlockType == 1)
        {
            isLock = ShenShouData.ShouHuangXiUnLockCount >= skillConfig.UnlockParam;
        }
        //2图养成级数
        else if (skillConfig.UnlockType == 2) 
        {
            isLock = ShenShouData.ShouHuangXiLevel >= skillConfig.UnlockParam;
        }

        skillItem.transform.Find("IsLock").gameObject.SetActive(!isLock);
    }

    /// <summary>
    /// Re-reads each skill row's lock state after a level-up; here isLock is true when the
    /// condition is not met. The unlock effect plays when the count or level equals UnlockParam
    /// exactly, which is the step that just reached it. For example, a type 1 skill with
    /// UnlockParam 2 plays at the second unlock but not the third. Type 1 effects also require
    /// level 0.
    /// </summary>
    private void UpdateSkillLockState()
    {
        for (int i = 0; i < m_SkillGrid.transform.childCount; i++)
        {
            GameObject skillObj = m_SkillGrid.transform.GetChild(i).gameObject;
            int skillId = 0;
            // Rows whose name does not parse as a number are skipped.
            if (!int.TryParse(skillObj.name, out skillId))
            {
                continue;
            }
            Tab_ShouHuangXiSkill skillConfig = DataInstance<Tab_ShouHuangXiSkill>.Instance.GetDataById(skillId);
            if (skillConfig == null)
            {
                continue;
            }
            bool isLock = false;
            GameObject effectPoint = skillObj.transform.Find("EffectPoint").gameObject;
            if (skillConfig.UnlockType == 1)
            {
                isLock = ShenShouData.ShouHuangXiUnLockCount < skillConfig.UnlockParam;
                //上一个技能解锁播放解锁特效
                if (ShenShouData.ShouHuangXiUnLockCount == skillConfig.UnlockParam && ShenShouData.ShouHuangXiLevel <= 0)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_SkillEffect, effectPoint, 0, EFFECT_NAME_SkillEffect, 1000);
                }
            }
            else if (skillConfig.UnlockType == 2)
            {
                isLock = ShenShouData.ShouHuangXiLevel < skillConfig.UnlockParam;
                if (ShenShouData.ShouHuangXiLevel == skillConfig.UnlockParam)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_SkillEffect, effectPoint, 0, EFFECT_NAME_SkillEffect, 1000);
                }
            }
            skillObj.transform.Find("IsLock").gameObject.SetActive(isLock);
        }
    }
    #endregion

    #region 红点显示
    /// <summary>
    /// Both red-point conditions are decided by ShenShouData.
    /// </summary>
    private void UpdateShowRedPoint()
    {
        m_JiHuoRedPoint.SetActive(ShenShouData.CanShowShouHuangXiJiHuoRedPoint());
        m_LevelUpRedPoint.SetActive(ShenShouData.CanShowShouHuangXiLevelUpRedPoint());
    }
    #endregion

    #region 下端激活消耗
    /// <summary>
    /// Shows the cost from the current row m_CurConfigId, whereas UpdateBottomDes checked that the
    /// next row exists. The owned count is colored with ColorManager.UINeedGoldColor[1] when below
    /// the need, so 3 owned of 5 reads as a colored 3 followed by /5.
    /// </summary>
    private void UpdateCostItem()
    {
        Tab_ShouHuangXiLevelUp levelUpConfig = DataInstance<Tab_ShouHuangXiLevelUp>.Instance
            .GetDataById(m_CurConfigId);
        if (levelUpConfig == null)
        {
            return;
        }
        int needCount = levelUpConfig.CostItemCount;
        int curCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(levelUpConfig.CostItemId);
        string countDes = curCount < needCount ? ChatTool.SetTextColor(ColorManager.UINeedGoldColor[1], curCount.ToString())
                : curCount.ToString();
        CItem citem = new CItem();
        citem.ItemId = levelUpConfig.CostItemId;
        citem.ItemCount = curCount;

        m_ItemCtrl.SetNeedCount(needCount);
        m_ItemCtrl.ChangeItem(citem);
        //不弹出获取途径
        m_ItemCtrl.SetBtnOnClickNoneBtn();
        // The pooled builder is recycled only after ToString has produced the string.
        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(countDes);
        builder.Append("/");
        builder.Append(needCount);
        string countStr = builder.ToString();
        MyStrBuilder.Recycle(builder);

        m_ItemCtrl.SetCountLabel(countStr);
    }
   
    #endregion

    #region 战斗力
    /// <summary>
    /// Sums GetPowerNumByAttrId over all attributes of rows Param+0 through Param+unlockCount, plus
    /// the current level row when level is above 0. For example, 2 unlocks at level 0 counts rows
    /// Param, Param+1 and Param+2. With no unlocks the total is 0 even if row Param+0 has
    /// attributes.
    /// </summary>
    private void UpdatePowerByLevel()
    {
        int allPower = 0;
        //已解锁的属性
        int unlockCount = ShenShouData.ShouHuangXiUnLockCount;
        if (unlockCount > 0)
        {
            for (int index = 0; index <= unlockCount; index++)
            {
                Tab_ShouHuangXiLevelUp lockLevelConfig = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(m_ShouHuangXiParam + index);
                if (lockLevelConfig == null)
                {
                    continue;
                }
                for (int i = 0; i < lockLevelConfig.AttrIdList.Count; i++)
                {
                    int attrId = lockLevelConfig.AttrIdList[i];
                    int attrValue = lockLevelConfig.AttrValueList[i];
                    if (attrId == -1 || attrValue == -1)
                    {
                        continue;
                    }
                    allPower += GetPowerNumByAttrId(attrId, attrValue);
                }
            }
            //当前等级激活属性
            if (ShenShouData.ShouHuangXiLevel > 0)
            {
                Tab_ShouHuangXiLevelUp curLevelConfig = DataInstance<Tab_ShouHuangXiLevelUp>.Instance.GetDataById(m_CurConfigId);
                if (curLevelConfig != null)
                {
                    for (int i = 0; i < curLevelConfig.AttrIdList.Count; i++)
                    {
                        int attrId = curLevelConfig.AttrIdList[i];
                        int attrValue = curLevelConfig.AttrValueList[i];
                        if (attrId == -1 || attrValue == -1)
                        {
                            continue;
                        }
                        allPower += GetPowerNumByAttrId(attrId, attrValue);
                    }
                }
            }
        }

        m_Combat.SetSelectRootCombat(allPower, false, true);
    }

    /// <summary>
    /// Converts one attribute to power as Ratio times value, truncated by the int cast, so Ratio
    /// 1.5 and value 7 give 10. A missing ratio row or a value of 0 or less gives 0.
    /// </summary>
    private int GetPowerNumByAttrId(int attrId, int attrValue)
    {
        Tab_AttrPowerBase attrPower = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId);
        if (attrPower != null)
        {
            if (attrValue > 0)
            {
                return (int)(attrPower.Ratio * attrValue);
            }
        }
        return 0;
    }

    #endregion


    #region 激活升级成功之后
    /// <summary>
    /// Handler for Event_ShouHuangXiLevelUp. It recomputes m_CurConfigId and refreshes every
    /// section before playing effects. Its branches compare the new state with m_OldLevel, which is
    /// updated only at the end.
    /// </summary>
    private void UpdateLevelUpSuccess()
    {
        if (ShenShouData.ShouHuangXiLevel > 0)
        {
            m_CurConfigId = 2 * m_ShouHuangXiParam + ShenShouData.ShouHuangXiLevel;
        }
        else
        {
            m_CurConfigId = m_ShouHuangXiParam + ShenShouData.ShouHuangXiUnLockCount;
        }

        UpdateRightAttrList();
        UpdateSkillLockState();
        // showEffect lets the newly unlocked left icon play its effect.
        UpdateFakeObjMaterial(showEffect: true);
        UpdateBottomDes();
        UpdateShowRedPoint();
        int curUnLock = ShenShouData.ShouHuangXiUnLockCount;
        int curLevel = ShenShouData.ShouHuangXiLevel;
        //已激活图养成
        if (m_OldLevel > 0)
        {
            // Already activated before this event: every row in the attribute grid plays its own
            // effect.
            for (int i = 0; i < m_AttrGrid.transform.childCount; i++)
            {
                GameObject obj = m_AttrGrid.transform.GetChild(i).gameObject;
                var attrCtrl = CheckAndAddComp<ShenShouHuangXiAttrInfo>(obj, true);
                attrCtrl.ShowAttrEffect();
            }
        }
        else
        {
            //图没有培养过  播放3D图大特效
            if (curLevel > 0 && curUnLock == m_MaxUnLockCount)
            {
                // Reached when level just went from 0 to above 0 with all three unlocked; the
                // large switch and completion effects play.
                EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_QieHuan, m_AttrBigEffect, 0, EFFECT_NAME_QieHuan, 1000);
                EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_PYWC, m_LeftPeiyangEffect, 0, EFFECT_NAME_PYWC, 1000);
            }
            else
            {
                // Otherwise the step was an unlock. Lock rows whose config id is at most Param +
                // curUnLock get EFFECT_NAME_Attr; for example, Param 100 with 2 unlocks lights
                // rows 100, 101 and 102.
                EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_PYCC, m_LeftPeiyangEffect, 0, EFFECT_NAME_PYCC, 1000);
                for (int i = 0; i < m_LockGrid.transform.childCount; i++)
                {
                    Transform objTran = m_LockGrid.transform.GetChild(i);
                    int configId = 0;
                    if (!int.TryParse(objTran.name, out configId))
                    {
                        continue;
                    }
                    if (configId > m_ShouHuangXiParam + curUnLock)
                    {
                        continue;
                    }
                    Transform effectPoint = objTran.Find("Effect");
                    GameObject effectObj = effectPoint.gameObject;
                    // The Effect child is activated if needed before the effect is attached to it.
                    if (!effectObj.activeSelf)
                    {
                        effectObj.SetActive(true);
                    }
                    EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_Attr, effectObj, 0, EFFECT_NAME_Attr, 1000);
                }
            }
        }


        // The snapshot is taken last so every check above saw the state from before this event.
        m_OldUnLock = curUnLock;
        m_OldLevel = curLevel;
    }

    #endregion

    #region 技能Tips

    /// <summary>
    /// Places the tip at the icon's top-left corner in the first UIRoot's local space by
    /// subtracting half the sprite width from x and adding half its height to y. Once the tip UI is
    /// shown, the skill id parsed from the row name is sent with that position.
    /// </summary>
    private void OnSkillItemClick(GameObject obj)
    {
        //UI按钮 右上角显示
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(obj.transform.position);
        UISprite sprite = obj.transform.Find("Icon").GetComponent<UISprite>();
        if (sprite != null)
        {
            pos.x -= sprite.width / 2f;
            pos.y += sprite.height / 2f;
        }
        UIManager.ShowUI(UIInfo.ShouHuangXiSkillTip, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShouHuangXiSkillTip, int.Parse(obj.name), pos, null);
        });
    }

    #endregion

    #region 激活按钮点击

    /// <summary>
    /// Sends a CG_RequestActiveShouHuangXi_Ask with no fields set; the same request goes out
    /// whatever the current state.
    /// </summary>
    private void LevelUpBtnOnClick()
    {
        CG_RequestActiveShouHuangXi_Ask ask = new CG_RequestActiveShouHuangXi_Ask();
        Shark.NetworkSystem.Instance.SendMessage(ask);
    }
    #endregion
}
