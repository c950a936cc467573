/*
 * Drives the XinWu upgrade panel. It reads level, exp, step and unlock status from the shared
 * marry data, then fills the attribute labels, an exp bar, a cost-item slot, a preview model and a
 * row of flower icons. It sends level-up and unlock requests to the server. Awake binds widgets by
 * fixed list index and then calls OnEnable, which loads m_CurData and registers UpdateXinWuData
 * for the data-changed event. That handler stores the new targets and sets IsShowExpEffect; Update
 * then steps nOldExp toward the target each frame, calling UpdateLevelUpXinWuData at every level
 * crossed, and UpdateAddExpXinWuData when it arrives.
 */
using System;
using System.Text;
using Common;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;

public class MarryXinWuUILogic : ComponentBase
{
    /// <summary>
    /// Set by UpdateXinWuData and cleared by UpdateExpEffect once the animated exp reaches nNewExp;
    /// while it is true, every Update advances the bar.
    /// </summary>
    bool IsShowExpEffect = false;
    /// <summary>
    /// Bar animation speed in exp per second, reset to five times the displayed level's Exp so one
    /// full bar takes about 0.2 seconds; for example Exp 1000 gives 5000.
    /// </summary>
    float Speed = 700;
    int nLastExp = -1;
    /// <summary>
    /// Id of the auto level-up timer, kept so CancelAutoBtnOnClick can remove it.
    /// </summary>
    int nTimeId = -1;
    /// <summary>
    /// True while auto level-up runs; InitBtn leaves the auto button hidden during that time.
    /// </summary>
    bool bAuto = false;
    /// <summary>
    /// Set by UpdateAttr when no row exists for the next level; InitBtn, UpdateCurExp,
    /// UpdateCostItem and UpdateRedPoint return early while it is true.
    /// </summary>
    bool m_bMax = false;
    UIItemCtrl m_ItemCtrl;
    GameObject m_AttrRoot;
    GameObject m_NextAttrRoot;
    GameObject m_SpecAttrRoot;
    GameObject m_NextSpecAttrRoot;
    GameObject m_ItemDelEffectParent;
    GameObject m_AttrEffectPrefab;
    GameObject m_ModelEffect;
    GameObject m_FlowerRoot;
    GameObject m_BgEffect;
    UIProgressBar m_ExpBar;
    UISprite m_ExpSp;

    GameObject m_ExpEffect;
    GameObject m_ExpLevelUpEffectParent;
    GameObject m_ExpBarRoot;
    GameObject m_LevelRedPoint;

    GameObject m_UnLockRedPoint;
    GameObject m_UnLockBtnEffectRoot;
    GameObject m_UnLockBtnEffectPrefab;

    GameObject m_LevelUpPanel;
    GameObject m_MaxSp;

    UIButton m_LevelUpButton;
    UIButton m_AutoButton;
    UIButton m_CancelAutoButton;
    UIButton m_UnLockBtn;

    UILabel m_LevelLabel;
    UILabel m_ExpLabel;
    UILabel m_StepLabel;
    UILabel m_LevelUpBtnLabel;

    UILabel[] m_AttrValue;
    UILabel[] m_AttrName;
    UILabel[] m_NextAttrValue;
    GameObject[] m_AttrEffect;

    UILabel[] m_SpecAttrValue;
    UILabel[] m_SpecAttrName;
    UILabel[] m_NextSpectAttrValue;
    GameObject[] m_SpecAttrEffect;
    GrayUISprite[] m_SpecArrow;
    

    GrayUISprite[] m_FlowerSp;
    GameObject[] m_FlowerEffect;
    GameObject m_FlowerEffectPrefab;
    /// <summary>
    /// One property block shared by all renderers; SetModelGray reads each renderer's block into it
    /// before writing, so that renderer's other properties are kept.
    /// </summary>
    MaterialPropertyBlock m_Prop = new MaterialPropertyBlock();
    public FakeObject m_FakeObj;
    UITexture m_FakeTex;

    CombatShow m_Combat;

    /// <summary>
    /// Computed once in Awake and passed to the cost-item control on every refresh.
    /// </summary>
    int m_BitNum;
    /// <summary>
    /// Group name given to every effect created through EffectManager here, so HideAllEffect can
    /// remove them all in one call.
    /// </summary>
    string XINWUEffect = "XINWUEffect";
    /// <summary>
    /// Time.time before which a quick-mode consume effect is not restarted; -1 lets the first one
    /// play at once.
    /// </summary>
    float m_DelEffectTime = -1;
    /// <summary>
    /// Item id sent with the unlock request.
    /// </summary>
    int m_nUnLockItemId = 103050004;

    /// <summary>
    /// Table row for the level currently displayed. During the exp animation it trails the real
    /// level, because UpdateLevelUpXinWuData loads each intermediate level in turn.
    /// </summary>
    Tab_MarryXinWuBase m_CurData;

    /// <summary>
    /// Read from the pool on every access, so these always show the latest server-side values.
    /// </summary>
    MarryBaseData vMarryData { get { return GameManager.gameManager.PlayerDataPool.MarryBaseData; } }
    PlayerData vPlayData { get { return GameManager.gameManager.PlayerDataPool; } }
    /// <summary>
    /// Binds widgets first, because OnEnable (called directly here) and InitAttrName both write to
    /// the arrays that InitAttr allocates.
    /// </summary>
    public override void Awake()
    {
        CreateUpdateTimer(UpdateTimerType.FRAME);

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11500);

        InitAttr();
        InitAttrName();
        OnEnable();
    }

    public override void Update()
    {
        UpdateExpEffect();
    }

    /// <summary>
    /// Stops any auto mode, clears a pending animation and redraws from server data. The
    /// registration here is paired with the unregistration in OnDisable.
    /// </summary>
    public override void OnEnable()
    {
        UIManager.AddCacheUIInfo(1);
        bAuto = false;

        IsShowExpEffect = false;
        m_CurData = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(vMarryData.XinWuLevel);
        if (m_CurData != null)
            Speed = m_CurData.Exp * 5;
        InitXinWuData();

        UpdateAttrColor();

        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateMarryXinWuData, UpdateXinWuData);
    }

    public override void OnDisable()
    {
        // Cancelling first removes the auto timer, so no level-up requests are sent while the
        // panel is hidden.
        if (bAuto)
        {
            CancelAutoBtnOnClick();
        }
        HideAllEffect();
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateMarryXinWuData, UpdateXinWuData);
    }

    /// <summary>
    /// Widgets are taken from GetAttrList by fixed position, so the prefab's list order must match
    /// these indexes; slot 8 supplies both the progress bar and its sprite. The row arrays are
    /// sized by child count. Each attribute row needs a value label at child 0, and each next-value
    /// row needs an effect holder at child 1.
    /// </summary>
    void InitAttr()
    {
        var attrList = GetAttrList();

        m_AttrRoot = attrList.m_lstGameObj[0];
        m_NextAttrRoot = attrList.m_lstGameObj[1];
        m_SpecAttrRoot = attrList.m_lstGameObj[2];
        m_NextSpecAttrRoot = attrList.m_lstGameObj[3];
        // The combat display is an instance of the slot 5 prefab placed under slot 4.
        GameObject obj = GameObject.Instantiate(attrList.m_lstGameObj[5], attrList.m_lstGameObj[4].transform);
        m_Combat = CheckAndAddComp<CombatShow>(obj);
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[6]);
        
        m_ItemDelEffectParent = attrList.m_lstGameObj[7];
        m_ExpBar = attrList.m_lstGameObj[8].GetComponent<UIProgressBar>();
        m_ExpSp = attrList.m_lstGameObj[8].GetComponent<UISprite>();
        m_ExpEffect = attrList.m_lstGameObj[9];
        m_ExpLevelUpEffectParent = attrList.m_lstGameObj[10];
        m_ExpBarRoot = attrList.m_lstGameObj[11];
        m_LevelRedPoint = attrList.m_lstGameObj[12];
        m_UnLockRedPoint = attrList.m_lstGameObj[13];
        m_LevelUpPanel = attrList.m_lstGameObj[14];
        m_MaxSp = attrList.m_lstGameObj[15];
        m_AttrEffectPrefab = attrList.m_lstGameObj[16];
        m_ModelEffect = attrList.m_lstGameObj[17];
        // The consume effect lives under m_ItemDelEffectParent, which is hidden at once;
        // ShowAddExpEffect replays it by switching the parent off and on.
        GameObject EffectObj = GameObject.Instantiate(attrList.m_lstGameObj[18], m_ItemDelEffectParent.transform);
        
        m_ItemDelEffectParent.SetActive(false);
        m_FlowerRoot = attrList.m_lstGameObj[20];
        m_FlowerEffectPrefab = attrList.m_lstGameObj[21];

        m_UnLockBtnEffectPrefab = attrList.m_lstGameObj[22];
        m_UnLockBtnEffectRoot = attrList.m_lstGameObj[23];

        m_BgEffect= attrList.m_lstGameObj[24];

        m_LevelLabel = attrList.m_lstLabel[0];
        m_ExpLabel = attrList.m_lstLabel[1];
        m_StepLabel = attrList.m_lstLabel[2];
        m_LevelUpBtnLabel = attrList.m_lstLabel[3];

        m_FakeTex = attrList.m_lstTexture[0];
        // The preview model appears in the UI through the scene's FakeObj camera render texture.
        m_FakeTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;

        m_LevelUpButton = attrList.m_lstUIButton[0];
        m_LevelUpButton.onClick.Add(new EventDelegate(LevelUpBtnOnClick));

        m_AutoButton = attrList.m_lstUIButton[1];
        m_AutoButton.onClick.Add(new EventDelegate(AutoBtnOnClick));

        m_CancelAutoButton = attrList.m_lstUIButton[2];
        m_CancelAutoButton.onClick.Add(new EventDelegate(CancelAutoBtnOnClick));

        m_UnLockBtn = attrList.m_lstUIButton[3];
        m_UnLockBtn.onClick.Add(new EventDelegate(UnLockXinWuOnClick));
        int nAttrCount = m_AttrRoot.transform.childCount;
        m_AttrValue = new UILabel[nAttrCount];
        m_AttrName = new UILabel[nAttrCount];
        m_NextAttrValue = new UILabel[nAttrCount];
        m_AttrEffect = new GameObject[nAttrCount];

        int nSpecAttrCount = m_SpecAttrRoot.transform.childCount;
        m_SpecAttrValue = new UILabel[nSpecAttrCount];
        m_SpecAttrName = new UILabel[nSpecAttrCount];
        m_NextSpectAttrValue = new UILabel[nSpecAttrCount];
        m_SpecAttrEffect = new GameObject[nSpecAttrCount];
        m_SpecArrow = new GrayUISprite[nSpecAttrCount];

        Transform flowerParent = m_FlowerRoot.transform;
        m_FlowerSp = new GrayUISprite[flowerParent.childCount];
        m_FlowerEffect = new GameObject[flowerParent.childCount];
        for (int i = 0; i < nAttrCount; i++)
        {
            Transform attr = m_AttrRoot.transform.GetChild(i);
            m_AttrName[i] = attr.GetComponent<UILabel>();
            m_AttrValue[i] = attr.GetChild(0).GetComponent<UILabel>();

            attr = m_NextAttrRoot.transform.GetChild(i);
            m_NextAttrValue[i] = attr.GetComponent<UILabel>();
            m_AttrEffect[i] = attr.GetChild(1).gameObject;
        }
        for (int i = 0; i < nSpecAttrCount; i++)
        {
            Transform attr = m_SpecAttrRoot.transform.GetChild(i);
            m_SpecAttrName[i] = attr.GetComponent<UILabel>();
            m_SpecAttrValue[i] = attr.GetChild(0).GetComponent<UILabel>();

            attr = m_NextSpecAttrRoot.transform.GetChild(i);
            m_NextSpectAttrValue[i] = attr.GetComponent<UILabel>();
            m_SpecArrow[i] = attr.GetChild(0).GetComponent<GrayUISprite>();
            m_SpecAttrEffect[i] = attr.GetChild(1).gameObject;
        }

        // Flowers at an index at or above the current Level start gray; for example Level 3 leaves
        // flowers 0 to 2 in color.
        m_CurData = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(vMarryData.XinWuLevel);
        for (int i = 0; i < flowerParent.childCount; i++)
        {
            Transform flowerObj = flowerParent.GetChild(i);
            m_FlowerSp[i] = flowerObj.GetComponent<GrayUISprite>();
            if (i >= m_CurData.Level)
            {
                m_FlowerSp[i].SetGray();
            }

            var effObj = flowerObj.GetChild(0);
            // Each flower gets its own hidden copy of the flower effect under child 0, replayed by
            // UpdateModel on a level-up.
            if (effObj != null)
            {
                m_FlowerEffect[i] = GameObject.Instantiate(m_FlowerEffectPrefab, effObj);
                m_FlowerEffect[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// At max level the buttons are left as they are; UpdateAttr has already hidden the whole
    /// level-up panel. Once unlocked, level-up and auto are shown (auto only when not running) and
    /// unlock is hidden. While locked, only unlock is shown.
    /// </summary>
    void InitBtn()
    {
        if (m_bMax)
        {
            return;
        }
        if (vMarryData.XinWuStatus)
        {
            if (!m_LevelUpButton.gameObject.activeSelf)
            {
                m_LevelUpButton.gameObject.SetActive(true);
            }
            if (!bAuto)
            {
                if (!m_AutoButton.gameObject.activeSelf)
                {
                    m_AutoButton.gameObject.SetActive(true);
                }
            }

            if (m_UnLockBtn.gameObject.activeSelf)
            {
                m_UnLockBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            m_AutoButton.gameObject.SetActive(false);
            m_LevelUpButton.gameObject.SetActive(false);
            m_UnLockBtn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Names come only from the level 1 row, so every level's lists must keep the same attribute
    /// ids in the same slots. An id of -1 skips the slot and leaves the prefab's label text.
    /// </summary>
    void InitAttrName()
    {
        Tab_MarryXinWuBase data = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(1);
        if(data == null)
        {
            return;
        }
        for (int i = 0; i < data.AttrIDList.Count; i++)
        {
            if (data.AttrIDList[i] == -1)
            {
                continue;
            }
            m_AttrName[i].text = UIManager.GetAttrNameById(data.AttrIDList[i]);
            UITool.AdjustLabelXSpace(m_AttrName[i], "：");
        }
        for (int i = 0; i < data.SpecAttrIDList.Count; i++)
        {
            if (data.SpecAttrIDList[i] == -1)
            {
                continue;
            }
            m_SpecAttrName[i].text = UIManager.GetAttrNameById(data.SpecAttrIDList[i]);
            UITool.AdjustLabelXSpace(m_SpecAttrName[i], "：");
        }
    }

    /// <summary>
    /// nOld values are what the bar currently shows and advance during the animation; nNew values
    /// are the server targets. nOldStep changes only in InitXinWuData and UpdateAddExpXinWuData, so
    /// it still holds the step from before the animation started.
    /// </summary>
    int nOldLevel;
    int nOldExp;
    int nOldStep;

    int nNewLevel;
    int nNewExp;
    /// <summary>
    /// Old and new are set equal, so no animation is pending. UpdateAttr runs before the exp, cost
    /// and button updates because it sets m_bMax, which they check.
    /// </summary>
    void InitXinWuData()
    {
        nOldLevel = vMarryData.XinWuLevel;
        nOldExp = vMarryData.XinWuExp;
        nOldStep = vMarryData.XinWuStep;
        nNewLevel = vMarryData.XinWuLevel;
        nNewExp = vMarryData.XinWuExp;
        UpdateModel(false);
        UpdateAttr(false);
        UpdateCurExp();
        UpdateCostItem();
        InitBtn();
        UpdateRedPoint();
    }

    /// <summary>
    /// Runs when the animation finishes: it copies the server values back into the old fields and
    /// refreshes the bar, cost slot and red points.
    /// </summary>
    void UpdateAddExpXinWuData()
    {
        nOldLevel = vMarryData.XinWuLevel;
        nOldExp = vMarryData.XinWuExp;
        nOldStep = vMarryData.XinWuStep;

        UpdateCurExp();
        UpdateCostItem();
        UpdateRedPoint();
    }

    /// <summary>
    /// Called once for each level the animation crosses. Level 1 is treated as the unlock. A step
    /// change is detected against the step held before the animation began.
    /// </summary>
    void UpdateLevelUpXinWuData(int nLevel)
    {
        m_CurData = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(nLevel);
        if (m_CurData != null)
        {
            Speed = m_CurData.Exp * 5;
        }
        ShowLevelUpEffect(nLevel == 1, nOldStep != vMarryData.XinWuStep);

        UpdateAttr(true);
        UpdateModel(true);
        InitBtn();
    }

    /// <summary>
    /// The special attributes count only with a partner, so without one they are drawn in one gray
    /// color and their arrows are grayed. The loop always touches three rows, so the prefab needs
    /// at least three special rows.
    /// </summary>
    void UpdateAttrColor()
    {
        if (vPlayData.PartnerGuid > 0)
        {
            for (int i = 0; i < 3; i++)
            {
                UIManager.SetLabelColor(m_SpecAttrName[i], "[E68C8Cff]");
                UIManager.SetLabelColor(m_SpecAttrValue[i], "[F4D3D3ff]");
                UIManager.SetLabelColor(m_NextSpectAttrValue[i], "[5fffb9ff]");
                m_SpecArrow[i].ClearGray();
            }
        }
        else
        {
            for (int i = 0; i < 3; i++)
            {
                UIManager.SetLabelColor(m_SpecAttrName[i], "[4f4f4fff]");
                UIManager.SetLabelColor(m_SpecAttrValue[i], "[4f4f4fff]");
                UIManager.SetLabelColor(m_NextSpectAttrValue[i], "[4f4f4fff]");
                m_SpecArrow[i].SetGray();
            }
        }
    }

    /// <summary>
    /// Event handler for new server data. The level comparison must happen before nNewLevel is
    /// overwritten, since it is the only way to detect a level gain. A step change stops auto mode
    /// so the player sees the new step.
    /// </summary>
    void UpdateXinWuData(bool bQuick)
    {
        if(nNewLevel != vMarryData.XinWuLevel && !bQuick)
        {
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
        }
        ShowAddExpEffect(bQuick, nNewLevel != vMarryData.XinWuLevel);
        nNewLevel = vMarryData.XinWuLevel;
        nNewExp = vMarryData.XinWuExp;
        if (vMarryData.XinWuStep != nOldStep)
        {
            if (bAuto)
            {
                CancelAutoBtnOnClick();
            }
        }
        IsShowExpEffect = true;
    }
    /// <summary>
    /// With bLevel false it does a full setup: the model is built only when a different model id is
    /// loaded. While locked, the build passes LoadFakeObjOver so the model is grayed once it loads.
    /// With bLevel true, only the step label and flowers change.
    /// </summary>
    void UpdateModel(bool bLevel)
    {
        if (!bLevel)
        {
            if (m_FakeObj == null)
            {
                m_FakeObj = new FakeObject();
            }

            int nFakeObjId = 100123;
            if (m_FakeObj.FakeObjectById != null && m_FakeObj.FakeObjectById.Id == nFakeObjId)
            {
            }
            else
            {
                
                if (!vMarryData.XinWuStatus)
                {
                    m_FakeObj.initFakeObject(nFakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, LoadFakeObjOver);

                }
                else
                {
                    m_FakeObj.initFakeObject(nFakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow);
                }
                m_BgEffect.SetActive(vMarryData.XinWuStatus);
            }
        }
        
        // Step 0 hides the step label; any other step shows it, and flowers are updated only in
        // that case.
        if (vMarryData.XinWuStep == 0)
        {
            m_StepLabel.gameObject.SetActive(false);
        }
        else
        {
            if(!m_StepLabel.gameObject.activeSelf)
            {
                m_StepLabel.gameObject.SetActive(true);
            }

            // On a level-up the label text is rewritten only when the step actually changed.
            if (nOldStep != vMarryData.XinWuStep || !bLevel )
            {
                m_StepLabel.text = Utils.GetStepName(vMarryData.XinWuStep);
            }
            

            for (int i = 0; i < m_FlowerSp.Length; i++)
            {
                if (i >= m_CurData.Level)
                {
                    m_FlowerSp[i].SetGray();
                }
                else
                {
                    m_FlowerSp[i].ClearGray();
                }
            }
            // Switching off and then on restarts the effect on the newest colored flower, index
            // Level - 1; for example Level 3 replays flower 2.
            if (bLevel)
            {
                m_FlowerEffect[m_CurData.Level - 1].SetActive(false);
                m_FlowerEffect[m_CurData.Level - 1].SetActive(true);
            }
            
        }

    }

    /// <summary>
    /// Load callback used only for a locked XinWu, so the model appears gray from its first frame.
    /// </summary>
    void LoadFakeObjOver(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
        SetModelGray(true);
    }

    /// <summary>
    /// Writes 1 (gray) or 0 into both gray properties of every skinned mesh, including inactive
    /// children, and hides effect collections while gray. It does nothing if the model has not
    /// loaded yet.
    /// </summary>
    void SetModelGray(bool bGray)
    {
        if (m_FakeObj.FakeObjModel == null)
        {
            return;
        }
        SkinnedMeshRenderer[] modelRenders = m_FakeObj.FakeObjModel.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        EffectSettingCollection[] ParticleRenders = m_FakeObj.FakeObjModel.GetComponentsInChildren<EffectSettingCollection>(true);
        int nVal = bGray ? 1 : 0;
        for (int i = 0; i < modelRenders.Length; i++)
        {
            modelRenders[i].GetPropertyBlock(m_Prop);
            m_Prop.SetFloat(ShaderProp.GrayRange, nVal);
            m_Prop.SetFloat(ShaderProp.GrayValue, nVal);
            modelRenders[i].SetPropertyBlock(m_Prop);
        }
        for (int i = 0; i < ParticleRenders.Length; i++)
        {
            ParticleRenders[i].gameObject.SetActive(!bGray);
        }

    }

    /// <summary>
    /// Stops the animation if it is still playing, so PlayAnim restarts it from the beginning after
    /// the unlock.
    /// </summary>
    void ResetModelAnim()
    {
        if (m_FakeObj.FakeObjModel == null)
        {
            return;
        }
        Tab_Animation animData = DataInstance<Tab_Animation>.Instance.GetDataById(m_FakeObj.AnimaId);
        UnityEngine.Animation anim = m_FakeObj.ObjAnim.AnimLogic.Animation;
        if (anim.IsPlaying(animData.AinmName))
        {
            anim.Stop();
        }
        m_FakeObj.PlayAnim();
    }

    /// <summary>
    /// Combat power is the sum of each attribute value times its Ratio; for example 100 times 1.5
    /// adds 150. While locked, the base values come from the next row, so the number shows the
    /// power after unlocking. Special attributes count only with a partner. The next-value labels
    /// show the difference between the next row and the current row.
    /// </summary>
    void UpdateAttr(bool bLevel)
    {
        float nCombat = 0;

        Tab_MarryXinWuBase curData = m_CurData;
        if (m_CurData == null)
        {
            return;
        }
        
        bool bNextMax = false;
        Tab_MarryXinWuBase nextData = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(vMarryData.XinWuLevel + 1);
        if (nextData == null)
        {
            bNextMax = true;
            m_NextAttrRoot.SetActive(false);
        }
        // m_bMax is set here before the other refresh methods read it.
        m_bMax = bNextMax;

        m_LevelUpPanel.SetActive(!m_bMax);
        m_MaxSp.SetActive(m_bMax);

        int count = curData.AttrIDList.Count;
        for (int i = 0; i < count; i++)
        {
            if (curData.AttrIDList[i] == -1)
            {
                continue;
            }
            Tab_AttrPowerBase attrPowerData = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(curData.AttrIDList[i]);
            if (vMarryData.XinWuStatus)
            {
                nCombat += curData.AttrValueList[i] * attrPowerData.Ratio;
            }
            else
            {
                nCombat += nextData.AttrValueList[i] * attrPowerData.Ratio;
            }
            
            string attrTxt = UIManager.GetAttrValueTxt(curData.AttrValueList[i], (EPropertyType)curData.AttrIDList[i]);
            UIManager.SetLabel(m_AttrValue[i], attrTxt);

            if(!bNextMax)
            {
                // For example, current 100 and next 120 give "+20"; a difference of 0 hides the
                // label.
                int nSub = nextData.AttrValueList[i] - curData.AttrValueList[i];
                if (nSub != 0)
                {
                    if (!m_NextAttrValue[i].gameObject.activeSelf)
                    {
                        m_NextAttrValue[i].gameObject.SetActive(true);
                    }
                    if (bLevel)
                    {
                        // The first level-up creates the effect instance; later ones switch it off
                        // and on so it plays again.
                        if (m_AttrEffect[i].transform.childCount == 0)
                        {
                            GameObject obj = GameObject.Instantiate(m_AttrEffectPrefab, m_AttrEffect[i].transform);
                        }
                        else
                        {
                            m_AttrEffect[i].gameObject.SetActive(false);
                            m_AttrEffect[i].gameObject.SetActive(true);
                        }
                    }

                    attrTxt = UIManager.GetAttrValueTxt(nSub, (EPropertyType)curData.AttrIDList[i]);
                    UIManager.SetLabel(m_NextAttrValue[i], "+" + attrTxt);
                }
                else
                {
                    m_NextAttrValue[i].gameObject.SetActive(false);
                }
            }
            else
            {
                m_NextAttrValue[i].gameObject.SetActive(false);
            }
            
        }

        bool bPartnerUnlock = vPlayData.PartnerGuid > 0;
        int nCount = curData.SpecAttrIDList.Count;
        for (int i = 0; i < nCount; i++)
        {
            if (curData.SpecAttrIDList[i] == -1)
            {
                continue;
            }
            if (bPartnerUnlock)
            {
                Tab_AttrPowerBase attrPowerData = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(curData.SpecAttrIDList[i]);
                nCombat += curData.SpectAttrValueList[i] * attrPowerData.Ratio;
            }

            string attrTxt = UIManager.GetAttrValueTxt(curData.SpectAttrValueList[i], (EPropertyType)curData.SpecAttrIDList[i]);
            UIManager.SetLabel(m_SpecAttrValue[i], attrTxt);

            if (!bNextMax)
            {
                int nSub = nextData.SpectAttrValueList[i] - curData.SpectAttrValueList[i];
                if (nSub != 0)
                {
                    if (!m_NextSpectAttrValue[i].gameObject.activeSelf)
                    {
                        m_NextSpectAttrValue[i].gameObject.SetActive(true);
                    }
                    // Special-row effects play only when those attributes are active, that is,
                    // with a partner.
                    if (bLevel & bPartnerUnlock)
                    {
                        if (m_SpecAttrEffect[i].transform.childCount == 0)
                        {
                            GameObject obj = GameObject.Instantiate(m_AttrEffectPrefab, m_SpecAttrEffect[i].transform);
                        }
                        else
                        {
                            m_SpecAttrEffect[i].gameObject.SetActive(false);
                            m_SpecAttrEffect[i].gameObject.SetActive(true);
                        }
                    }

                    attrTxt = UIManager.GetAttrValueTxt(nSub, (EPropertyType)curData.SpecAttrIDList[i]);
                    UIManager.SetLabel(m_NextSpectAttrValue[i], "+" + attrTxt);
                }
                else
                {
                    m_NextSpectAttrValue[i].gameObject.SetActive(false);
                }
                
            }
            else
            {
                m_NextSpectAttrValue[i].gameObject.SetActive(false);
            }
        }

        // The cast drops any fractional part of the ratio-weighted total.
        m_Combat.SetCombat((long)nCombat);
        UIManager.SetLabel(m_LevelLabel, "Lv." + curData.Level);
    }

    /// <summary>
    /// Draws the animated nOldExp, not the server value, against the displayed row's Exp. For
    /// example 250 of 1000 gives fill 0.25. The bar is hidden while locked.
    /// </summary>
    void UpdateCurExp()
    {
        if (m_bMax)
        {
            return;
        }
        if (!vMarryData.XinWuStatus)
        {
            if (m_ExpBarRoot.gameObject.activeSelf)
            {
                m_ExpBarRoot.SetActive(false);
            }
        }
        else
        {
            if (!m_ExpBarRoot.gameObject.activeSelf)
            {
                m_ExpBarRoot.SetActive(true);
            }

            Tab_MarryXinWuBase curData = m_CurData;
            if(curData == null)
            {
                return;
            }
            int max = curData.Exp;
            int current = nOldExp;
            float fill = (float)current / max;
            fill = Mathf.Clamp01(fill);

            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("[FBFFFF]");
            sb.Append(current.ToString());
            sb.Append("/");
            sb.Append("[B8D7FF]");
            sb.Append(max.ToString());
            string subtxt = sb.ToString();
            MyStrBuilder.Recycle(sb);

            UIManager.SetLabel(m_ExpLabel, subtxt);

            // The bar and its glow are hidden at zero fill. Otherwise the glow's x is minWidth
            // plus the remaining width times fill; for example minWidth 20, width 420 and fill
            // 0.25 give 120.
            if (fill > float.Epsilon)
            {
                m_ExpBar.Set(fill);
                if (!m_ExpBar.gameObject.activeSelf)
                {
                    m_ExpBar.gameObject.SetActive(true);
                }
                if (!m_ExpEffect.activeSelf)
                {
                    m_ExpEffect.SetActive(true);
                }
                m_ExpEffect.transform.localPosition = new Vector3(m_ExpSp.minWidth + (m_ExpSp.width - m_ExpSp.minWidth) * fill, 0, 0);
            }
            else
            {
                if (m_ExpBar.gameObject.activeSelf)
                {
                    m_ExpBar.gameObject.SetActive(false);
                }
                if (m_ExpEffect.activeSelf)
                {
                    m_ExpEffect.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Reuses the control's item object and clears it only when the cost item id changes. The
    /// displayed count is what the backpack holds, and the need is fixed at 1.
    /// </summary>
    void UpdateCostItem()
    {
        if(m_bMax)
        {
            return;
        }
        Tab_MarryXinWuBase curData = m_CurData;
        if (curData == null)
        {
            return;
        }
        int nCostItemId = curData.PayItemID;
        int nHaveCount = vPlayData.BackPack.GetItemCountByDataId(nCostItemId);

        CItem item = m_ItemCtrl.Item;
        if (item == null)
        {
            item = new CItem();
        }

        if (item.ItemId != nCostItemId)
        {
            item.CleanUp();
        }
        item.ItemId = nCostItemId;
        item.ItemCount = nHaveCount;

        m_ItemCtrl.SetNeedCount(1);
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtn();
    }

    /// <summary>
    /// A normal request always restarts the consume effect. Quick requests restart it at most once
    /// per half second, so rapid updates do not keep resetting it. The model effect plays only when
    /// no level was gained, because ShowLevelUpEffect handles the level-up case.
    /// </summary>
    void ShowAddExpEffect(bool bQuick, bool bLevelUp)
    {
        
        if (!bQuick)
        {
            m_ItemDelEffectParent.SetActive(false);
            m_ItemDelEffectParent.SetActive(true);
        }
        else if (m_DelEffectTime < Time.time)
        {
            m_DelEffectTime = Time.time + 0.5f;
            m_ItemDelEffectParent.SetActive(false);
            m_ItemDelEffectParent.SetActive(true);
        }

        if (!bLevelUp)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_qyxw_shengji_02", m_ModelEffect, 0, XINWUEffect, 2000);
        }
    }

    /// <summary>
    /// The bar effect always plays. An unlock also removes the gray, restarts the model animation
    /// and turns on the background. Otherwise a step change picks a different model effect from a
    /// plain level-up.
    /// </summary>
    void ShowLevelUpEffect(bool bUnLock, bool bLevelStep)
    {
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_01", m_ExpLevelUpEffectParent, 0, XINWUEffect, 3000);
        if (bUnLock)
        {
            SetModelGray(false);
            ResetModelAnim();
            m_BgEffect.SetActive(true);
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_qyxw_jihuo_01", m_ModelEffect, 0, XINWUEffect, 5000);
        }
        else
        {
            if (bLevelStep)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_qyxw_shengjie_01", m_ModelEffect, 0, XINWUEffect, 3000);
            }
            else
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_qyxw_shengji_01", m_ModelEffect, 0, XINWUEffect, 3000);
            }
        }
    }

    /// <summary>
    /// Clears every effect this panel started, including the EffectManager group, so none stay
    /// visible after OnDisable.
    /// </summary>
    void HideAllEffect()
    {
        for (int i = 0; i < m_AttrEffect.Length; i++)
        {
            m_AttrEffect[i].SetActive(false);
        }
        for (int i = 0; i < m_SpecAttrEffect.Length; i++)
        {
            m_SpecAttrEffect[i].SetActive(false);
        }
        m_ItemDelEffectParent.SetActive(false);
        EffectManager.Instance.RemoveByGroupName(XINWUEffect);


        for (int i = 0; i < m_FlowerEffect.Length; i++)
        {
            m_FlowerEffect[i].SetActive(false);
        }
    }

    /// <summary>
    /// Adds Speed times the frame time, rounded and at least 1; for example 5000 times 0.016 gives
    /// 80. While a level is still owed, reaching the row's Exp wraps to 0 and loads the next level.
    /// For example, going from level 2 at 900 of 1000 to level 3 at 200 wraps once and then stops
    /// at or just past 200. UpdateAddExpXinWuData then sets the exact server value.
    /// </summary>
    void UpdateExpEffect()
    {
        if (!IsShowExpEffect)
        {
            return;
        }
        if (m_CurData == null)
        {
            return;
        }
        nOldExp += Mathf.Max(1, Convert.ToInt32(Speed * Time.deltaTime));
        bool bLevelUp = nOldLevel < nNewLevel;
        int max = m_CurData.Exp;
        if (bLevelUp)
        {
            if (nOldExp >= max)
            {
                nOldExp = 0;
                nOldLevel++;
                UpdateLevelUpXinWuData(nOldLevel);
                // Once the animated level reaches the server level, the rest of the run only fills
                // toward nNewExp.
                if (nOldLevel >= vMarryData.XinWuLevel)
                {
                    bLevelUp = false;
                }
            }
        }
        UpdateCurExp();

        if (!bLevelUp && nOldExp >= nNewExp)
        {
            IsShowExpEffect = false;
            UpdateAddExpXinWuData();
        }
    }

    /// <summary>
    /// Overload that sends a quick request with no click sound.
    /// </summary>
    void LevelUpBtnOnClick(object obj)
    {
        LevelUp(true);
    }

    /// <summary>
    /// Button handler: it plays the click sound and sends a normal request.
    /// </summary>
    void LevelUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        LevelUp(false);
        
    }

    /// <summary>
    /// The item check is done on the client before sending. A failure also stops auto mode, so auto
    /// ends when items run out.
    /// </summary>
    void LevelUp(bool bQuick)
    {
        if (!CanAddExp())
        {
            if (bAuto)
            {
                CancelAutoBtnOnClick();
            }
            return;
        }       
        
        CG_MarryXinWuLevelUp_Ask msg = new CG_MarryXinWuLevelUp_Ask();
        msg.IsQuick = bQuick;
        NetworkSystem.Instance.SendMessage(msg);

    }

    /// <summary>
    /// Refuses when locked or without items. It then swaps the auto and cancel buttons, disables
    /// manual level-up and registers a timer that calls LevelUpBtnOnClick; the timer's id is kept
    /// in nTimeId.
    /// </summary>
    void AutoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!vMarryData.XinWuStatus)
        {
            MessageTipManager.ShowTips(2030492);
            return;
        }
        if (!CanAddExp())
        {
            return;
        }

        bAuto = true;
        m_AutoButton.gameObject.SetActive(false);
        m_CancelAutoButton.gameObject.SetActive(true);
        UIManager.SetLabelColor(m_LevelUpBtnLabel, "[2d303cff]");
        m_LevelUpButton.isEnabled = false;

        nTimeId = CreateAndAddTimer(0, 0.1f, -1, false, LevelUpBtnOnClick);
    }

    /// <summary>
    /// Also called from OnDisable, on a failed level-up and on a step change, not only by the
    /// cancel button; each call plays the click sound.
    /// </summary>
    public void CancelAutoBtnOnClick()
    {
        bAuto = false;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_AutoButton.gameObject.SetActive(true);
        m_CancelAutoButton.gameObject.SetActive(false);
        UIManager.SetLabelColor(m_LevelUpBtnLabel, "[66362Fff]");
        m_LevelUpButton.isEnabled = true;
        RemoveTimer(nTimeId);
    }

    /// <summary>
    /// The request is sent only when CanUnLockXinWu passes.
    /// </summary>
    public void UnLockXinWuOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (CanUnLockXinWu())
        {
            CG_ActiveMarryXinWu_Ask msg = new CG_ActiveMarryXinWu_Ask();
            msg.Itemid = m_nUnLockItemId;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Reads the row for the real server level rather than m_CurData, which can lag during the
    /// animation. It needs at least one PayItemID item in the backpack, and the tip shown depends
    /// on whether the XinWu is unlocked.
    /// </summary>
    bool CanAddExp()
    {
        if(vMarryData == null)
        {
            return false;
        }
        if(m_ItemCtrl == null)
        {
            return false;
        }
        if(m_ItemCtrl.Item == null)
        {
            return false;
        }
        Tab_MarryXinWuBase curData = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(vMarryData.XinWuLevel);
        if(curData == null)
        {
            return false;
        }

        int nHaveCount = vPlayData.BackPack.GetItemCountByDataId(curData.PayItemID);
        if (nHaveCount <= 0)
        {
            if (vMarryData.XinWuStatus)
            {
                MessageTipManager.ShowTips(2030437);
            }
            else
            {
                MessageTipManager.ShowTips(2030436);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Unlocking is refused if already unlocked. Otherwise it uses the same check, so it counts the
    /// current row's PayItemID.
    /// </summary>
    bool CanUnLockXinWu()
    {
        if (vMarryData.XinWuStatus)
        {
            MessageTipManager.ShowTips(2030464);
            return false;
        }

        return CanAddExp();
    }

    /// <summary>
    /// The red point shows when at least one cost item is owned: on the level-up button if
    /// unlocked, on the unlock button if locked. The unlock button effect is created once, guarded
    /// by the child count.
    /// </summary>
    void UpdateRedPoint()
    {
        if (m_bMax)
        {
            return;
        }
        Tab_MarryXinWuBase curData = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(vMarryData.XinWuLevel);
        int nCostItemId = curData.PayItemID;
        int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCostItemId);
        if (vMarryData.XinWuStatus)
        {
            m_LevelRedPoint.SetActive(nHaveCount >= 1);
        }
        else
        {
            m_UnLockRedPoint.SetActive(nHaveCount >= 1);
            if(nHaveCount >= 1)
            {
                if (m_UnLockBtnEffectRoot.transform.childCount == 0)
                {
                    GameObject obj = GameObject.Instantiate(m_UnLockBtnEffectPrefab, m_UnLockBtnEffectRoot.transform);
                }
            }
        }

    }

}
