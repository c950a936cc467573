/// <summary>
/// 功  能：展示单独的试衣界面
/// </summary>
using ProtoBuf;
using UnityEngine;
using Shark;

public class SpecialFittingUILogic : ComponentBase
{
    /// <summary>
    /// Time.time at which the panel closes itself; it is 0 before any countdown and -1 after
    /// closing, and Update acts only on a positive value that has already passed.
    /// </summary>
    float m_EndTime = 0f;

    private UILabel Desc;//描述
    private UIButton CloseBtn;//关闭按钮
    private UISprite Bg;//包括关闭按钮背景、描述背景
    #region ui系统相关

    public override void Awake()
    {
        InitAttr();

        float fAdapteScale = 1.0f;
        float fScreenRate = (float)Screen.width / (float)Screen.height;

        //最大长宽比为21:9
        fScreenRate = Mathf.Min(fScreenRate, (float)21.0 / 9);

        //标准的长宽比为16:9
        float fBaseRate = 16.0f / 9.0f;
        // The background is widened only on screens wider than 16:9, with the ratio capped at
        // 21:9. A 2560x1080 screen gives 2.37, which is capped to 2.333; divided by 1.778 that
        // gives 1.3125, so a width of 1000 becomes 1312. A 4:3 screen gives 0.75 and leaves the
        // width unchanged.
        fAdapteScale = fScreenRate / fBaseRate;
        if (fAdapteScale > 1)
        {
            Bg.width = (int)(Bg.width * fAdapteScale);
        }
        Singleton<FittingManager>.Instance.ShowFakeObj();        

		// OnEnable is invoked directly so that during Awake the special-fitting flags are set and
		// Init is registered for Event_ShowSpecialFittingPanel.
		OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    #endregion

    private void InitAttr()
    {
        AttributeList attr = GetAttrList();

        Desc = attr.m_lstLabel[0];
        CloseBtn = attr.m_lstUIButton[0];
        Bg = attr.m_lstSprite[0];


    }

    /// <summary>
    /// Every flag set and event registered here is undone in OnDisable, which also closes the
    /// fitting camera and resumes main-mission path search.
    /// </summary>
    public override void OnEnable()
    {
        GameManager.gameManager.PlayerDataPool.HonorData.IsSkipThisAchievement = true;
        Singleton<ObjManager>.Instance.MainPlayer.IsSpecialFit = true;//是否特殊试衣标记
        CameraLogic.Instance.IsSpecialFit = true;
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, false);
        CEventManager.Instance.RegisterEvent<int, float>(EEventType.Event_ShowSpecialFittingPanel, Init);

    }

    public override void OnDisable()
    {
        GameManager.gameManager.PlayerDataPool.HonorData.IsSkipThisAchievement = false;
        Singleton<ObjManager>.Instance.MainPlayer.IsSpecialFit = false;//是否特殊试衣标记
        CameraLogic.Instance.IsSpecialFit = false;
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, true);
        CEventManager.Instance.UnRegisterEvent<int, float>(EEventType.Event_ShowSpecialFittingPanel, Init);
        HideFittingCameraEffect();
    }

    /// <summary>
    /// 关闭试衣镜特殊相机效果
    /// </summary>
    private void HideFittingCameraEffect()
    {
        Singleton<FittingManager>.Instance.CloseFittingCamera();

        var mission = GameManager.gameManager.MissionManager.Missions.MissionDict;
        // Only the first main mission, in dictionary enumeration order, that is not level-limited
        // gets a path search; missions with no table row are skipped.
        foreach (int key in mission.Keys)
        {
            MissionUnit missionUnit = mission[key];
            Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(missionUnit.MissionId);

            if (missionBase == null)
                continue;

            if (missionBase.MissionType == (int)EMissionType.MissionType_MainMission)
            {
                if (GameManager.gameManager.MissionManager.IsLevelLimitMainMission(missionUnit) == false)
                {
                    GameManager.gameManager.MissionManager.OnMissionPathSearch(missionUnit);
                    break;
                }

            }
        }
    }

    /// <summary>
    /// Receives the description id and duration fired by OnShowUI; the countdown starts from the
    /// current Time.time, so 5 seconds at time 100 closes the panel once time passes 105.
    /// </summary>
    void Init(int nDescId,float fTime)
    {
        UIManager.SetLabel(Desc, StrDictionary.GetClientDictionaryString(nDescId));
        m_EndTime = Time.time + fTime;
    }

    public override void Update()
    {
        if (m_EndTime > 0 && m_EndTime < Time.time)
        {
            OnCloseBtnClick();
        }
    }

    #region  UI 事件
    public void OnCloseBtnClick()
    {
        // Setting -1 keeps Update from calling this again after the close has been requested.
        m_EndTime = -1.0f;
        UIManager.CloseUI(EUIID.UI_SpecialFittingPanel);
    }

    public void OnSkipBtnClick()
    {
        CloseBtn.gameObject.SetActive(true);
    }

    public static void OnShowUI(bool bSucc, object[] param)
    {
        if (!bSucc)
            return;

        // param must hold an int description id at index 0 and a float duration at index 1, since
        // both are unboxed directly.
        CEventManager.Instance.FireEvent<int, float>(EEventType.Event_ShowSpecialFittingPanel, (int)param[0], (float)param[1]);
    }
    #endregion

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Destroys the fake object that Awake showed through FittingManager.
        Singleton<FittingManager>.Instance.DestroyFakeObj(true);
    }

}
