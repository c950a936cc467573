/*
 * Shows the unlock popup for a newly opened function, or for a star soul, with a 3D model, a name,
 * a description and an optional attribute panel. Init and InitSpecialStarSoul are reached through
 * events that are registered in OnEnable. Each of them fills the labels and starts a ten second
 * countdown that ends in OnClickClose. For function id 1 the star soul 1 attributes are shown as
 * well, and StartTween slides the panels in and counts up the combat power. When the right tween
 * finishes, a table-driven camera shake is set up. Update keeps the wing idle clip looping while
 * function 10 is displayed.
 */
using Shark;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ShowFunctionUI : ComponentBase
{
    private UIModel NewModel = null;
    private GameObject GetEffectPrefab = null;
    private Transform GetEffectParent = null;
    private UILabel GetNewName = null;
    private UILabel GetNewDesc = null;
    private UILabel m_TimeLabel = null;
    private GameObject EffectPoint = null;
    private string WingIdleClipName = "ui_show_01";
    private Animation WingAnim;
    private bool isClick = false;
    private AttributeList m_attrlist;
    private Tab_FunctionBase vData;
    private Transform m_AttrRoot;
    private UILabel[] m_AttrName;
    private UILabel[] m_AttrNum;
    private TweenPosition m_leftPos1;
    private TweenPosition m_leftPos2;
    private TweenPosition m_rightPos;
    private TweenAlpha m_leftAlpha1;
    private TweenAlpha m_leftAlpha2;
    private TweenAlpha m_rightAlpha;
    private CombatPowerShow m_combatShow;
    private float m_Combat = 0;

    public override void Awake()
    {
        //InitBing
        InitBing();
        //复制一个光效到新手引导节点
        GameObject.Instantiate(GetEffectPrefab, GetEffectParent);
        //打开界面初始化
        OnEnable();
        // OnEnable is called here to register the init event handlers as the popup opens.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitBing()
    {
        m_attrlist = GetAttrList();
        NewModel = CheckAndAddComp<UIModel>(m_attrlist.m_lstGameObj[0]);
        GetEffectPrefab = m_attrlist.m_lstGameObj[1];
        GetEffectParent = m_attrlist.m_lstGameObj[2].transform;
        GetNewName = m_attrlist.m_lstGameObj[3].GetComponent<UILabel>();
        GetNewDesc = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();
        m_TimeLabel = m_attrlist.m_lstGameObj[5].GetComponent<UILabel>();
        m_AttrRoot = m_attrlist.m_lstGameObj[6].transform;

        // Slots 7 to 9 each carry a TweenPosition and a TweenAlpha; slot 9's position tween
        // triggers RightTweenOver when it finishes.
        m_leftPos1 = m_attrlist.m_lstGameObj[7].GetComponent<TweenPosition>();
        m_leftAlpha1 = m_attrlist.m_lstGameObj[7].GetComponent<TweenAlpha>();
        m_leftPos2 = m_attrlist.m_lstGameObj[8].GetComponent<TweenPosition>();
        m_leftAlpha2 = m_attrlist.m_lstGameObj[8].GetComponent<TweenAlpha>();
        m_rightPos = m_attrlist.m_lstGameObj[9].GetComponent<TweenPosition>();
        m_rightAlpha = m_attrlist.m_lstGameObj[9].GetComponent<TweenAlpha>();
        m_rightPos.SetOnFinished(RightTweenOver);

        m_combatShow = CheckAndAddComp<CombatPowerShow>(m_attrlist.m_lstGameObj[10]);

        InitAttrRoot();

        // Button 0 closes the popup the same way the countdown does.
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
    }

    // 属性列表
    private void InitAttrRoot()
    {
        m_AttrRoot.gameObject.SetActive(false);
        // Each child of the root is one row: its label is the attribute name and its first child's
        // label is the value.
        m_AttrName = new UILabel[m_AttrRoot.childCount];
        m_AttrNum = new UILabel[m_AttrRoot.childCount];

        for (int i = 0; i < m_AttrRoot.childCount; i++)
        {
            UILabel lAttrName = m_AttrRoot.GetChild(i).GetComponent<UILabel>();
            m_AttrName[i] = lAttrName;

            UILabel lAttrNum = m_AttrRoot.GetChild(i).GetChild(0).GetComponent<UILabel>();
            m_AttrNum[i] = lAttrNum;
        }
    }

    public override void OnEnable()
    {
        UIManager.CloseAllTipUI();
        GameManager.gameManager.AutoSearch.Stop();
        CEventManager.Instance.RegisterEvent<Tab_FunctionBase>(EEventType.Event_ShowFunctionInit, Init);
        CEventManager.Instance.RegisterEvent<Tab_FunctionBase,int>(EEventType.Event_ShowFunctionInitStarSoul, InitSpecialStarSoul);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_FunctionBase>(EEventType.Event_ShowFunctionInit, Init);
        CEventManager.Instance.UnRegisterEvent<Tab_FunctionBase, int>(EEventType.Event_ShowFunctionInitStarSoul, InitSpecialStarSoul);
    }

    private void InitSpecialStarSoul(Tab_FunctionBase vTab,int nStarSoulId)
    {
        // vData is stored before the lookups, so OnClickClose still has it if a missing row ends
        // the method early.
        vData = vTab;
        Tab_StarSoulUnitBase tbStarSoul = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nStarSoulId);
        if (null == tbStarSoul) return;
        Tab_CharSoul tab = DataInstance<Tab_CharSoul>.Instance.GetDataById(tbStarSoul.CharSoulId);
        if (null == tab) return;
        Tab_CharModel itb = DataInstance<Tab_CharModel>.Instance.GetDataById(tab.CharModelId);
        if (null == itb) return;
        NewModel.ShowUIModel(itb.ResPath, tab.UIModel);

        UIManager.SetLabel(GetNewName, tbStarSoul.Name);

        //获取解锁描述
        UIManager.SetLabel(GetNewDesc, StrDictionary.GetClientDictionaryString(tbStarSoul.unlockDescStrIdList[0]));

        InitStarSoulAttr(nStarSoulId);
        //启动自动关闭
        AddAndProcessCoroutine(AutoClickAfterWait(10));
    }

    private void InitStarSoulAttr(int  StarSoulId)
    {
        m_AttrRoot.gameObject.SetActive(true);
        // Row id is the star soul id times 100 plus 1; star soul 3 reads row 301.
        Tab_StarSoulUnitLevel tbStarSoul = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(StarSoulId*100+1);
        if (tbStarSoul != null)
        {
            // The row's attribute count must not exceed the number of label rows, because both
            // arrays are indexed directly.
            for (int i = 0; i < tbStarSoul.AttrValueList.Count; i++)
            {
                string tStr = UIManager.GetAttrNameById(tbStarSoul.AttrIdList[i]);
                UIManager.SetLabel(m_AttrName[i], tStr);
                UITool.AdjustLabelXSpace(m_AttrName[i], "：");
                UIManager.SetLabel(m_AttrNum[i], tbStarSoul.AttrValueList[i].ToString());
            }
            // 隐藏未使用的属性行
            for (int i = tbStarSoul.AttrValueList.Count; i < m_AttrName.Length; i++)
            {
                // Hiding the name label hides its child value label too; with two attributes and
                // four rows, rows 2 and 3 are hidden.
                m_AttrName[i].gameObject.SetActive(false);
            }
            // Kept for StartTween, which animates the combat power up from zero.
            m_Combat = tbStarSoul.CombatPower;
        }
    }

    private void Init(Tab_FunctionBase vTab)
    {
        vData = vTab;
        Tab_CharModel itb = DataInstance<Tab_CharModel>.Instance.GetDataById(vTab.UIModelID);
        if (null == itb) return;

        // The function's UIModelID serves both as the CharModel row id and as the model argument.
        NewModel.ShowUIModel(itb.ResPath, vTab.UIModelID);

        UIManager.SetLabel(GetNewName, vTab.SpriteName);

        //获取解锁描述
        UIManager.SetLabel(GetNewDesc, StrDictionary.GetClientDictionaryString(vTab.StrId));

        //启动自动关闭
        AddAndProcessCoroutine(AutoClickAfterWait(10));

        // Only function 1 shows the attribute panel, fixed to star soul 1 (row 101), and plays the
        // slide-in tweens.
        if (vTab.ID == 1)
        {
            InitStarSoulAttr(1);
            AddAndProcessCoroutine(StartTween());
        }
    }

    IEnumerator StartTween()
    {
        yield return new WaitForSeconds(1f);

        m_leftAlpha1.PlayForward();
        m_leftAlpha2.PlayForward();
        m_leftPos1.PlayForward();
        m_leftPos2.PlayForward();
        m_rightAlpha.PlayForward();
        m_rightPos.PlayForward();

        // Casting to long drops any fraction of the combat power.
        m_combatShow.ShowCombatPowerAnimation(0, (long)m_Combat);
    }

    public bool isShakeCamera = false;
    private int m_nIdShake = -1;
    private float m_fRate = 0.3f;

    private bool m_bShakeUpLeft = false;

    public void BeginShakeCamera(int nCount, float fShakeInterval, float fPower, CameraLogic.CameraShakeMode eMode, float fRate, float fDelay, int nIdShake = -1)
    {
        // Returns without shaking when the shake setting is 1 or more, during fitting, or when the
        // count is below one.
        if (GfxPlayerPrefsData.CombatShakeCamera >= 1)
            return;

        if (GfxLogicBrige.Instance.IsFitting)
            return;

        if (nCount < 1)
            return;

        // A shake that is already running can only be replaced by one of equal or greater power.
        if (isShakeCamera)
        {
            if (fPower < m_fShakeIntensity)
                return;
        }

        m_fRate = fRate;
        isShakeCamera = true;
        m_nShakeCount = nCount;
        m_nLeftCount = nCount;
        // For example 5 shakes at a 0.02 s interval give 0.1 s in total.
        m_fShakTotolTime = fShakeInterval * nCount;
        m_fShakeInterval = fShakeInterval;
        m_fShakeIntensity = fPower;
        m_eShakeMode = eMode;
        m_nIdShake = nIdShake;
        m_fShakeStartTime = Time.time + fDelay;
        // The first step time is set half an interval before the delayed start.
        m_fShakPerStartTime = Time.time + fDelay - fShakeInterval * 0.5f;
        m_bShakeUpLeft = true;

        switch (eMode)
        {
            case CameraLogic.CameraShakeMode.Horizontal:
                m_ShakeStartPos = new Vector2(-1 * fPower, 0);
                m_ShakeNextPos = new Vector2(fPower, 0);
                break;
            case CameraLogic.CameraShakeMode.vertical:
                {
                    m_ShakeStartPos = new Vector2(0, fPower);
                    m_ShakeNextPos = new Vector2(0, -1 * fPower);
                    break;
                }
            case CameraLogic.CameraShakeMode.Random:
                {
                    // Each axis is 0 or +power, chosen at random, so Random mode never yields a
                    // negative offset.
                    m_ShakeStartPos = new Vector2(UnityEngine.Random.Range(-1f, 1f) > 0f ? 1 : 0, UnityEngine.Random.Range(-1f, 1f) > 0f ? 1 : 0) * fPower;
                    m_ShakeNextPos = new Vector2(UnityEngine.Random.Range(-1f, 1f) > 0f ? 1 : 0, UnityEngine.Random.Range(-1f, 1f) > 0f ? 1 : 0) * fPower;
                }
                break;
        }
    }

    // 摇摆力度
    private float m_fShakeIntensity;
    // 摇摆次数手动配置
    public int m_nShakeCountConfig = 0;
    // 摇摆频率手动配置   两次摇摆动作之间的时间
    public float m_fShakeIntervalConfig = 0.02f;
    // 摇摆力度手动配置
    public float m_fShakePowerConfig = 0.3f;
    public CameraLogic.CameraShakeMode m_eShakeModeConfig = CameraLogic.CameraShakeMode.vertical;
    public float m_fRateConfig = 0.2f;
    public float m_fDelayConfig = 0f;
    // 摇摆方向
    private CameraLogic.CameraShakeMode m_eShakeMode;
    // 摇摆次数
    private int m_nShakeCount;
    private int m_nLeftCount;
    // 开始计时的时间
    private float m_fShakeStartTime;
    // 摇摆总持续时间
    private float m_fShakTotolTime;
    // 每次振动的时间
    private float m_fShakPerStartTime;
    // 两次振动之间的间隔
    private float m_fShakeInterval;
    // 出现振动的左边
    private Vector2 m_ShakeStartPos;
    // 振动恢复中心时的位置
    private Vector2 m_ShakeNextPos;

    private void RightTweenOver()
    {
        // 打开动画镜头震动
        isShakeCamera = true;
        // Row and shake id 60001 are fixed; the row's ReduceFactor is passed as the rate.
        Tab_ShakeCamera tShakeCamera = DataInstance<Tab_ShakeCamera>.Instance.GetDataById(60001);
        if (tShakeCamera != null)
        {
            BeginShakeCamera(tShakeCamera.ShakeCount, tShakeCamera.ShakeInterval, tShakeCamera.ShakePower,
                (CameraLogic.CameraShakeMode)tShakeCamera.ShakeMode, tShakeCamera.ReduceFactor, tShakeCamera.Delay, 60001);
        }
    }

    //等待10秒关闭界面
    private IEnumerator AutoClickAfterWait(int WaitTime)
    {
        // With WaitTime 10 the label shows 10, then counts down once per second to 0 before
        // closing.
        m_TimeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, new object[] { WaitTime });
        int LeftTime = WaitTime;
        for (int i = 0; i < WaitTime; i++)
        {
            yield return new WaitForSeconds(1.0f);
            LeftTime--;
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, new object[] { LeftTime });
        }
        OnClickClose();
    }

    public override void Update()
    {
        // 翅膀展示
        if (vData != null && (vData.ID == 10))
        {
            // Checked every frame, while function 10 is the one shown.
            PlayWingAnim();
        }
    }

    private void PlayWingAnim()
    {
        // The Animation is looked up in the model's first child once, when the model has loaded,
        // and is then cached.
        if (WingAnim == null && NewModel.transform.childCount > 0)
        {
            Transform lNodeModel = NewModel.transform.GetChild(0);
            WingAnim = lNodeModel.GetComponentInChildren<Animation>();
        }
        if (WingAnim != null && !WingAnim.isPlaying)
        {
            // Starting the clip whenever it is not playing keeps it looping.
            WingAnim.Play(WingIdleClipName);
        }
    }
    public void OnClickClose()
    {
        UIManager.CloseUI(EUIID.UI_FuncUnLockPopup);
        // vData must already be set by Init or InitSpecialStarSoul; guide functions open the goto
        // UI and pass the same row to it through Event_OpenFuncInit once it is shown.
        if (vData.IsGuide)
        {
            UIManager.ShowUI(EUIID.UI_FunctionGoto, (boSync, allParams) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenFuncInit, vData);
            });
        }
        else
        {
            GameManager.gameManager.MissionManager.OnMainMissionPathSearch();
        }
    }
}
