/*
 * Drives a settings panel for graphics quality, visible player count, frame rate and a set of hide
 * toggles, saving choices in PlayerPreferenceData and applying them through GameManager's
 * GameSettingManager. Awake binds every widget by its position in the attribute list, hooks the
 * click handlers, restores each control from saved preferences and registers for the
 * settings-update event. Each option button shows its selected state through its first child;
 * handlers flip that child, update the matching Select flag and, unless senior shielding is on,
 * also the System flag and the engine setting. Senior shielding forces low quality, no extra
 * players and the hide options on, and several manual changes drop out of it. The default button
 * rebuilds everything from the default quality row of Tab_OptionType.
 */
using System;
using UnityEngine;
using Shark;
using Games.LogicObj;

/// <summary>
/// Each option keeps two kinds of preference flags: System flags hold what GameSettingManager
/// applies, and Select flags record which button is shown as picked. While senior shielding stays
/// on, the click handlers stop after updating the Select flag.
/// </summary>
public class DisplaySetLogic : ComponentBase
{
    UILabel m_SeniorShieldingLabel = null;

    #region//本地ui组件

    GameObject m_GameFrameQuality_VeryHigh = null; 
    GameObject m_GameFrameQuality_Hight = null;
    GameObject m_GameFrameQuality_Middle = null;
    GameObject m_GameFrameQuality_Low = null;
    /// <summary>
    /// Quality buttons in the order Low, Middle, High, VeryHigh (attribute entries 0 to 3);
    /// ReSetSeniorShielding maps position i to quality value i + 1.
    /// </summary>
    GameObject[] m_GameFrameQualityList;

    GameObject m_RoleNum_Hight = null;
    GameObject m_RoleNum_Middle = null;
    GameObject m_RoleNum_Low = null;
    GameObject m_RoleNum_None = null;
    /// <summary>
    /// Role count buttons in the order None, Low, Middle, High (entries 4 to 7), the same order as
    /// RoleNumSetting's indices and EPlayerCap's values 0 to 3.
    /// </summary>
    GameObject[] m_RoleNumList;

    GameObject m_HideBossEffect = null;
    GameObject m_HidePlayerEffect = null;
    GameObject m_HideNameBoard = null;
    GameObject m_HideTitle = null;
    GameObject m_HidePlayer = null;
    GameObject m_HideMonster = null;
    /// <summary>
    /// Built from attribute entries 14 to 19, not from the six hide buttons held above (entries 8
    /// to 13); DisPlayEffectSetting reads its positions 0 to 5 as boss effect, player effect, name
    /// board, title, player and monster.
    /// </summary>
    GameObject[] m_DisPlayEffectList;

    GameObject m_ShutWeatherMgr = null;
    GameObject m_DefaultBtn = null;

    /// <summary>
    /// Option table row for the quality level last applied; while it is null the Init graphics
    /// methods fall back to the values saved in PlayerPreferenceData.
    /// </summary>
    private Tab_OptionType m_Data;

    private GameObject m_SeniorShielding = null;
    private UILabel m_RefuseAutoQuitShieldLabel = null;
    private GameObject m_RefuseAutoQuitShield = null;
    /// <summary>
    /// Frame rate buttons; their indicators are repainted from SettingFps by UpdateGameFpsState.
    /// </summary>
    GameObject m_FpsHigh = null;
    GameObject m_FpsLow = null;

    #endregion

    /// <summary>
    /// Every field comes from a fixed position in the attribute list's GameObject list, so the
    /// prefab's list order must match these indices, and a shorter list throws when indexed.
    /// Entries 21 and 24 must carry a UILabel and the button entries a UIButton, otherwise
    /// GetComponent returns null and the onClick access fails.
    /// </summary>
    void InitInsepector()
    {
        AttributeList attrList = GetAttrList();
        var objList = attrList.m_lstGameObj;
        //画质设置
        m_GameFrameQuality_Low = objList[0];
        m_GameFrameQuality_Middle = objList[1];
        m_GameFrameQuality_Hight = objList[2];
        m_GameFrameQuality_VeryHigh = objList[3];
        m_GameFrameQualityList = new GameObject[] { objList[0], objList[1], objList[2], objList[3] };
        //人数设置
        m_RoleNum_None = objList[4];
        m_RoleNum_Low = objList[5];
        m_RoleNum_Middle = objList[6];
        m_RoleNum_Hight = objList[7];
        m_RoleNumList = new GameObject[] { objList[4], objList[5], objList[6], objList[7] };
        //屏蔽选项
        m_HideBossEffect = objList[8];
        m_HidePlayerEffect = objList[9];
        m_HideNameBoard = objList[10];
        m_HideTitle = objList[11];
        m_HidePlayer = objList[12];
        m_HideMonster = objList[13];
        m_DisPlayEffectList = new GameObject[] { objList[14], objList[15], objList[16], objList[17], objList[18], objList[19] };
        m_DefaultBtn = objList[20];
        m_SeniorShieldingLabel = objList[21].GetComponent<UILabel>();
        m_SeniorShielding = objList[22];
        m_ShutWeatherMgr = objList[23];
        m_RefuseAutoQuitShieldLabel = objList[24].GetComponent<UILabel>();
        m_RefuseAutoQuitShield = objList[25];
        m_FpsHigh = objList[27];
        m_FpsLow = objList[28];

        //画质设置点击回调
        m_GameFrameQuality_VeryHigh.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetGameFrame_VeryHight));
        m_GameFrameQuality_Hight.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetGameFrame_Hight));
        m_GameFrameQuality_Middle.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetGameFrame_Middle));
        m_GameFrameQuality_Low.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetGameFrame_Low));
        //人数设置点击回调
        UIEventListener.Get(m_RoleNum_Hight).onClick = SetRoleNum;
        UIEventListener.Get(m_RoleNum_Middle).onClick = SetRoleNum;
        UIEventListener.Get(m_RoleNum_Low).onClick = SetRoleNum;
        UIEventListener.Get(m_RoleNum_None).onClick = SetRoleNum;
        //屏蔽选项点击回调
        m_HideBossEffect.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnHideBossEffectBtnClick));
        m_HidePlayerEffect.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnHidePlayerEffectBtnClick));
        m_HideNameBoard.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnHideNameBoardBtnClick));
        m_HideTitle.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnHideTitleBtnClick));
        m_HidePlayer.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnHidePlayerBtnClick));
        m_HideMonster.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnHideMonsterBtnClick));
        m_ShutWeatherMgr.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnShutWeatherMgrBtnClick));

        m_DefaultBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(DefalutBtnOnClick));

        //精简模式
        m_SeniorShielding.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetSeniorShieldingOnClick));
        m_RefuseAutoQuitShield.GetComponent<UIButton>().onClick.Add(new EventDelegate(RefuseAutoQuitShieldOnClick));

        //Fps设置
        m_FpsHigh.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetGameFpsHigh));
        m_FpsLow.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetGameFpsLow));
    }
    
    /// <summary>
    /// InitInsepector must run first because every other step reads the fields it fills. Restoring
    /// quality also restores the hide indicators through InitHide. OnEnable is called here so the
    /// update event is registered as soon as the panel is built.
    /// </summary>
    public override void Awake()
    {
        InitInsepector();
        //设置选中状态
        InitGameFrameQuality();

        //初始化玩家数量
        InitRoleNum(false);

        InitSeniorShieldingLabel();
        InitRefuseAutoQuitShield();

        UpdateGameFpsState();
        OnEnable();
    }
    /// <summary>
    /// UpdateState is registered for Event_UpdateSettingState so the indicators are repainted from
    /// the saved Select flags whenever the event fires; OnDisable, also run by OnDestroy, removes
    /// it.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSettingState, UpdateState);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSettingState, UpdateState);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Leaves senior shielding when its indicator is on by clearing the flag and the indicator.
    /// Callers run it after a manual choice that senior mode would not allow, so their following
    /// check of SystemSeniorShielding no longer returns early and the choice is applied.
    /// </summary>
    private void CheckSeniorShielding()
    {
        if (IsActiveChild(m_SeniorShielding))
        {
            PlayerPreferenceData.SystemSeniorShielding = false;
            SetSelectActive(m_SeniorShielding, PlayerPreferenceData.SystemSeniorShielding);
            HideFrameCheck();
        }
    }

    /// <summary>
    /// Only repaints indicators from the flags; nothing is sent to GameSettingManager here.
    /// </summary>
    private void UpdateState()
    {
        SetSelectActive(m_SeniorShielding, PlayerPreferenceData.SystemSeniorShielding);
        EffectHideState();
        RoleHideState();
        QualityHideState();
    }

    private void QualityHideState()
    {
        SetSelectActive(m_GameFrameQuality_VeryHigh, PlayerPreferenceData.SelectGameFrameQualityVeryHigh);
        SetSelectActive(m_GameFrameQuality_Hight, PlayerPreferenceData.SelectGameFrameQualityHigh);
        SetSelectActive(m_GameFrameQuality_Middle, PlayerPreferenceData.SelectGameFrameQualityMiddle);
        SetSelectActive(m_GameFrameQuality_Low, PlayerPreferenceData.SelectGameFrameQualityLow);
    }

    private void RoleHideState()
    {
        SetSelectActive(m_RoleNum_Hight, PlayerPreferenceData.SelectRoleNumHight);
        SetSelectActive(m_RoleNum_Middle, PlayerPreferenceData.SelectRoleNumMiddle);
        SetSelectActive(m_RoleNum_Low, PlayerPreferenceData.SelectRoleNumLow);
        SetSelectActive(m_RoleNum_None, PlayerPreferenceData.SelectRoleNumNone);
    }

    private void EffectHideState()
    {
        SetSelectActive(m_HideBossEffect, PlayerPreferenceData.SelectHideBossEffect);
        SetSelectActive(m_HidePlayerEffect, PlayerPreferenceData.SelectHidePlayerEffect);
        SetSelectActive(m_HideNameBoard, PlayerPreferenceData.SelectHideNameBoard);
        SetSelectActive(m_HideTitle, PlayerPreferenceData.SelectHideTitle);
        SetSelectActive(m_HidePlayer, PlayerPreferenceData.SelectHidePlayer);
        SetSelectActive(m_HideMonster, PlayerPreferenceData.SelectHideMonster);
        SetSelectActive(m_ShutWeatherMgr, PlayerPreferenceData.ShutWeatherMgr);
    }

    /// <summary>
    /// Sends quality level 1 and loads table row 1 into m_Data, then runs every Init graphics
    /// method, which read that row. Used while senior shielding is on, because
    /// UpdateQualitySetting's normal branch is skipped then.
    /// </summary>
    private void GameFrame_LowSetting()
    {
        GameManager.gameManager.GameSettingManager.SetGameFrameQuality(1);
        m_Data = DataInstance<Tab_OptionType>.Instance.GetDataById(1);

        InitEffectQuality();
        InitCameraBloom();
        InitCameraBloom2();
        InitShadowQuality();
        InitTextureQuality();
        InitSceneQuality();
        InitEffectNum();
        InitShaderQuality();
        GameManager.gameManager.setDesignContentScale();
    }

    /// <summary>
    /// Called after SystemSeniorShielding is already true. That is why it calls
    /// GameFrame_LowSetting and RoleNum_NoneSetting directly: SetRoleNum_None and the normal
    /// quality path would stop at the senior check and never reach GameSettingManager. Monster
    /// hiding is not set here; OnOptionOkClick handles it from the dialog result.
    /// </summary>
    private void SeniorShieldingEnable( bool IsEnabel)
    {
        GameFrame_LowSetting();
        ClearGamaFrameQuialty();
        // Clearing every quality Select flag before setting Low leaves exactly one of them true,
        // which QualityHideState relies on when it repaints.
        SetSelectGameQualityState(false);
        PlayerPreferenceData.SelectGameFrameQualityLow = true;
        SetSelectActive(m_GameFrameQuality_Low, PlayerPreferenceData.SelectGameFrameQualityLow);

        RoleNum_NoneSetting();
        ClearRoleNum();
        SetSelectRoleNumState(false);
        PlayerPreferenceData.SelectRoleNumNone = true;
        SetSelectActive(m_RoleNum_None, PlayerPreferenceData.SelectRoleNumNone);

        // Each Reset method writes its System flag, repaints the indicator, copies the indicator
        // state back into the Select flag and asks GameSettingManager to apply it.
        ResetBossEffect(IsEnabel);
        ResetPlayerEffect(IsEnabel);
        ResetNameBoard(IsEnabel);
        ResetTitle(IsEnabel);
        ResetPlayer(IsEnabel);
    }

    /// <summary>
    /// Clears SystemChuJiPingBi and senior shielding and sets every role, quality and hide Select
    /// flag to false; only the senior shielding indicator is repainted here, the rest is left to
    /// the callers.
    /// </summary>
    private void ReSetSettings()
    {
        PlayerPreferenceData.SystemChuJiPingBi = false;
        PlayerPreferenceData.SystemSeniorShielding = false;

        SetSelectActive(m_SeniorShielding, PlayerPreferenceData.SystemSeniorShielding);

        SetSelectRoleNumState(false);
        SetSelectGameQualityState(false);
        SetSelectHideState(false);
    }

    private void SetSelectHideState(bool IsSelect)
    {
        PlayerPreferenceData.SelectHideBossEffect = IsSelect;
        PlayerPreferenceData.SelectHidePlayerEffect = IsSelect;
        PlayerPreferenceData.SelectHideNameBoard = IsSelect;
        PlayerPreferenceData.SelectHideTitle = IsSelect;
        PlayerPreferenceData.SelectHidePlayer = IsSelect;
        PlayerPreferenceData.SelectHideMonster = IsSelect;
    }

    public void RoleNum_NoneSetting()
    {
        GameManager.gameManager.GameSettingManager.SetRoleNum_None();
    }

    private void InitSeniorShieldingLabel()
    {
        SetSelectActive(m_SeniorShielding, PlayerPreferenceData.SystemSeniorShielding);
        m_SeniorShieldingLabel.text = StrDictionary.GetClientDictionaryString(60009);
    }

    private void InitRefuseAutoQuitShield()
    {
        SetSelectActive(m_RefuseAutoQuitShield, PlayerPreferenceData.RefuseAutoQuitShield);
        m_RefuseAutoQuitShieldLabel.text = StrDictionary.GetClientDictionaryString(60017);
    }

    //精简模式
    public void SetSeniorShieldingOnClick()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Toggle: when on, it is switched off and DefalutSet restores the default quality, role
        // count and hide options. When off, nothing changes until the player confirms the dialog,
        // whose OK runs OnOptionOkClick; the cancel callback is null.
        if (IsActiveChild(m_SeniorShielding))
        {
            PlayerPreferenceData.SystemSeniorShielding = false;
            SetSelectActive(m_SeniorShielding, PlayerPreferenceData.SystemSeniorShielding);
            DefalutSet();
            HideFrameCheck();
        }
        else
        {
            string des = StrDictionary.GetClientDictionaryString(1662264);
            string content = StrDictionary.GetClientDictionaryString(60010);
            // The two calls differ only in their last argument, which follows whether hide monster
            // is currently selected.
            if (IsActiveChild(m_HideMonster))
            {
                MessageBoxLogic.OpenOptionOkCancelBox(content, null, OnOptionOkClick,null, des, NGUIText.Alignment.Left, -1, -1, null, null, true);
            }
            else
            {
                MessageBoxLogic.OpenOptionOkCancelBox(content, null, OnOptionOkClick,null, des, NGUIText.Alignment.Left, -1, -1, null, null, false);
            }

            HideFrameCheck();
        }

    }

    private void RefuseAutoQuitShieldOnClick()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Changes only the indicator and the RefuseAutoQuitShield preference; no game setting is
        // applied here.
        if (IsActiveChild(m_RefuseAutoQuitShield))
        {
            SetSelectFalse(m_RefuseAutoQuitShield);
            PlayerPreferenceData.RefuseAutoQuitShield = false;
        }
        else
        {
            SetSelectTrue(m_RefuseAutoQuitShield);
            PlayerPreferenceData.RefuseAutoQuitShield = true;
        }
    }

    /// <summary>
    /// The flag is set first so the quality and SetRoleNum helpers skip their own application, then
    /// SeniorShieldingEnable(true) hides boss effects, player effects, name boards, titles and
    /// players. Monster hiding follows the dialog result, converted with Convert.ToBoolean, and is
    /// changed only when a main player exists; otherwise it keeps its previous value.
    /// </summary>
    private void OnOptionOkClick(object obj)
    {
        PlayerPreferenceData.SystemSeniorShielding = true;
        SetSelectActive(m_SeniorShielding, PlayerPreferenceData.SystemSeniorShielding);
        SeniorShieldingEnable(true);
        HideFrameCheck();

        Obj_MainPlayer main = Singleton<ObjManager>.Instance.MainPlayer;
        if (main != null)
        {
            bool IsEnable = Convert.ToBoolean(obj);
            if (IsEnable)
            {
                ResetMonster(true);
            }
            else
            {
                ResetMonster(false);
            }
        }
    }

    /// <summary>
    /// Re-applies what the indicators show. The first selected quality button at position i becomes
    /// quality value i + 1, so the Middle button at position 1 gives value 2; the first selected
    /// role button gives its position; each display effect entry is switched on or off by whether
    /// its indicator is shown. Quality is passed with bDefaultSet false, so under senior shielding
    /// it still resolves to the low setting.
    /// </summary>
    private void ReSetSeniorShielding()
    {
        for (int i = 0; i < m_GameFrameQualityList.Length; i++)
        {
            if (IsActiveChild(m_GameFrameQualityList[i]))
            {
                UpdateQualitySetting((EGameQualitySetting)(i + 1), false);
                break;
            }
        }

        for (int i = 0; i < m_RoleNumList.Length; i++)
        {
            if (IsActiveChild(m_RoleNumList[i]))
            {
                RoleNumSetting(i);
                break;
            }
        }

        for (int i = 0; i < m_DisPlayEffectList.Length; i++)
        {
            if (IsActiveChild(m_DisPlayEffectList[i]))
            {
                DisPlayEffectSetting(i, true);
            }
            else
            {
                DisPlayEffectSetting(i, false);
            }
        }
    }

    /// <summary>
    /// Positions follow the order of m_DisPlayEffectList; any index outside 0 to 5 does nothing.
    /// </summary>
    private void DisPlayEffectSetting(int index, bool IsEnabel)
    {
        switch (index)
        {
            case 0:
                ResetBossEffect(IsEnabel);
                break;
            case 1:
                ResetPlayerEffect(IsEnabel);
                break;
            case 2:
                ResetNameBoard(IsEnabel);
                break;
            case 3:
                ResetTitle(IsEnabel);
                break;
            case 4:
                ResetPlayer(IsEnabel);
                break;
            case 5:
                ResetMonster(IsEnabel);
                break;
        }
    }

    /// <summary>
    /// Index 0 to 3 maps to None, Low, Middle, High; other values do nothing.
    /// </summary>
    private void RoleNumSetting(int Index)
    {
        switch (Index)
        {
            case 0:
                SetRoleNum_None();
                break;
            case 1:
                SetRoleNum_Low();
                break;
            case 2:
                SetRoleNum_Middle();
                break;
            case 3:
                SetRoleNum_Hight();
                break;
        }
    }

    /// <summary>
    /// A button counts as selected when its first child is active in itself; activeSelf ignores
    /// whether the parent is active. A button with no children throws from GetChild(0).
    /// </summary>
    private bool IsActiveChild(GameObject vObj)
    {
        GameObject bgraph = vObj.transform.GetChild(0).gameObject;
        if (bgraph.activeSelf)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The saved integer is cast straight to EGameQualitySetting; a value that matches no case in
    /// UpdateQualitySetting still applies the quality and graphics options but leaves the
    /// indicators as they were.
    /// </summary>
    private void InitGameFrameQuality()
    {
        int sysSelect = PlayerPreferenceData.GameFrameQuality;

        UpdateQualitySetting((EGameQualitySetting)sysSelect);

        InitHide();
    }

    private void ClearGamaFrameQuialty()
    {
        SetSelectFalse(m_GameFrameQuality_VeryHigh);
        SetSelectFalse(m_GameFrameQuality_Hight);
        SetSelectFalse(m_GameFrameQuality_Middle);
        SetSelectFalse(m_GameFrameQuality_Low);
    }

    /// <summary>
    /// Indicator and Select flag change first, then CheckSeniorShielding may leave senior mode;
    /// only if senior mode is still on does the method stop before applying the quality.
    /// </summary>
    public void SetGameFrame_VeryHight()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //屏蔽隐藏
        HideFrameCheck();
        ClearGamaFrameQuialty();
        SetSelectTrue(m_GameFrameQuality_VeryHigh);
        SetSelectGameQualityState(false);
        PlayerPreferenceData.SelectGameFrameQualityVeryHigh = true;

        CheckSeniorShielding();

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        UpdateQualitySetting(EGameQualitySetting.VeryHigh);
    }

    public void SetGameFrame_Hight()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //屏蔽隐藏
        HideFrameCheck();
        ClearGamaFrameQuialty();
        SetSelectGameQualityState(false);
        SetSelectTrue(m_GameFrameQuality_Hight);
        PlayerPreferenceData.SelectGameFrameQualityHigh = true;

        CheckSeniorShielding();

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        UpdateQualitySetting(EGameQualitySetting.High);
    }

    public void SetGameFrame_Middle()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //屏蔽隐藏
        HideFrameCheck();
        ClearGamaFrameQuialty();
        SetSelectGameQualityState(false);
        SetSelectTrue(m_GameFrameQuality_Middle);
        PlayerPreferenceData.SelectGameFrameQualityMiddle = true;

        CheckSeniorShielding();

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        UpdateQualitySetting(EGameQualitySetting.Medium);
    }

    /// <summary>
    /// Unlike the other quality buttons this does not call CheckSeniorShielding, so picking Low
    /// keeps senior shielding on and then returns without applying anything further.
    /// </summary>
    public void SetGameFrame_Low()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //屏蔽隐藏
        HideFrameCheck();
        ClearGamaFrameQuialty();
        SetSelectGameQualityState(false);
        SetSelectTrue(m_GameFrameQuality_Low);
        PlayerPreferenceData.SelectGameFrameQualityLow = true;

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        UpdateQualitySetting(EGameQualitySetting.Low);
    }

    /// <summary>
    /// bDefaultSet lets DefalutSet bypass the senior branch. Otherwise, under senior shielding, the
    /// requested level is ignored: low settings apply and indicators repaint from the Select flags.
    /// In the normal branch the level goes to GameSettingManager, its table row becomes m_Data,
    /// exactly one indicator is marked (none for Custom) and each graphics option is applied from
    /// that row.
    /// </summary>
    private void UpdateQualitySetting(EGameQualitySetting eGameQualitySetting, bool bDefaultSet = false)
    {
        if (PlayerPreferenceData.SystemSeniorShielding && !bDefaultSet)
        {
            GameFrame_LowSetting();
            QualityHideState();
        }
        else
        {
            GameManager.gameManager.GameSettingManager.SetGameFrameQuality((int)eGameQualitySetting);
            m_Data = DataInstance<Tab_OptionType>.Instance.GetDataById((int)eGameQualitySetting);

            switch (eGameQualitySetting)
            {
                case EGameQualitySetting.Custom:
                    {
                        SetSelectFalse(m_GameFrameQuality_VeryHigh);
                        SetSelectFalse(m_GameFrameQuality_Hight);
                        SetSelectFalse(m_GameFrameQuality_Middle);
                        SetSelectFalse(m_GameFrameQuality_Low);
                    }
                    break;
                case EGameQualitySetting.VeryHigh:
                    {
                        SetSelectTrue(m_GameFrameQuality_VeryHigh);
                        SetSelectFalse(m_GameFrameQuality_Hight);
                        SetSelectFalse(m_GameFrameQuality_Middle);
                        SetSelectFalse(m_GameFrameQuality_Low);
                    }
                    break;
                case EGameQualitySetting.High:
                    {
                        SetSelectTrue(m_GameFrameQuality_Hight);
                        SetSelectFalse(m_GameFrameQuality_VeryHigh);
                        SetSelectFalse(m_GameFrameQuality_Middle);
                        SetSelectFalse(m_GameFrameQuality_Low);
                    }
                    break;
                case EGameQualitySetting.Medium:
                    {
                        SetSelectTrue(m_GameFrameQuality_Middle);
                        SetSelectFalse(m_GameFrameQuality_VeryHigh);
                        SetSelectFalse(m_GameFrameQuality_Hight);
                        SetSelectFalse(m_GameFrameQuality_Low);
                    }
                    break;
                case EGameQualitySetting.Low:
                    {
                        SetSelectTrue(m_GameFrameQuality_Low);
                        SetSelectFalse(m_GameFrameQuality_VeryHigh);
                        SetSelectFalse(m_GameFrameQuality_Hight);
                        SetSelectFalse(m_GameFrameQuality_Middle);
                    }
                    break;
                default:
                    break;
            }

            // These read m_Data, set just above, so they use the row of the level chosen here.
            InitEffectQuality();
            InitCameraBloom();
            InitCameraBloom2();
            InitShadowQuality();
            InitTextureQuality();
            InitSceneQuality();
            InitEffectNum();
            InitShaderQuality();
            GameManager.gameManager.setDesignContentScale();
        }
        
    }

    private void SetSelectGameQualityState(bool IsSelect)
    {
        PlayerPreferenceData.SelectGameFrameQualityVeryHigh = IsSelect;
        PlayerPreferenceData.SelectGameFrameQualityHigh = IsSelect;
        PlayerPreferenceData.SelectGameFrameQualityMiddle = IsSelect;
        PlayerPreferenceData.SelectGameFrameQualityLow = IsSelect;
    }

    /// <summary>
    /// High frame rate waits for confirmation in an OK/Cancel box; OnClickGameFpsHigh runs only on
    /// OK.
    /// </summary>
    public void SetGameFpsHigh()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        string content = StrDictionary.GetClientDictionaryString(60000062);
        MessageBoxLogic.OpenOKCancelBox(content, null, OnClickGameFpsHigh);
    }

    private void OnClickGameFpsHigh(object pram)
    {
        PlayerPreferenceData.SettingFps = 1;
        UpdateGameFpsState();
        GameManager.gameManager.GameSettingManager.SetFps();
    }

    /// <summary>
    /// Low frame rate is applied at once, without confirmation.
    /// </summary>
    public void SetGameFpsLow()
    {
        PlayerPreferenceData.SettingFps = 0;
        UpdateGameFpsState();
        GameManager.gameManager.GameSettingManager.SetFps();
    }

    /// <summary>
    /// SettingFps 1 marks High; any other value, including 0, marks Low.
    /// </summary>
    private void UpdateGameFpsState()
    {
        SetSelectFalse(m_FpsHigh);
        SetSelectFalse(m_FpsLow);

        if (PlayerPreferenceData.SettingFps == 1)
        {
            //高
            SetSelectTrue(m_FpsHigh);
        }
        else
        {
            //低
            SetSelectTrue(m_FpsLow);
        }
    }

    #region //画质高级设置选项

    #region//屏蔽选项
    /// <summary>
    /// Shared pattern of the Init graphics methods: take the option column from m_Data when
    /// present, otherwise the stored preference, then call the matching GameSettingManager setter.
    /// Values outside the listed cases, including the starting -1, change nothing.
    /// </summary>
    private void InitEffectQuality()
    {
        int systemSet = -1;
        if (m_Data == null)
        {
            systemSet = PlayerPreferenceData.EffectMode;
        }
        else
        {
            systemSet = m_Data.OptionList[(int)EGraphicOptions.SpecialEffectQuality];
        }

        switch (systemSet)
        {
            case (int)EEffectModel.Low:
                {
                    GameManager.gameManager.GameSettingManager.SetEffectQuality_Low();
                }
                break;
            case (int)EEffectModel.Middle:
                {
                    GameManager.gameManager.GameSettingManager.SetEffectQuality_Middle();
                }
                break;
            case (int)EEffectModel.Hight:
                {
                    GameManager.gameManager.GameSettingManager.SetEffectQuality_Hight();
                }
                break;
            default:
                break;
        }
    }

    private void InitCameraBloom()
    {
        int systemSet = -1;
        if (m_Data == null)
        {
            systemSet = PlayerPreferenceData.SettingBloom;
        }
        else
        {
            systemSet = m_Data.OptionList[(int)EGraphicOptions.BloomEffect];
        }

        switch (systemSet)
        {
            case (int)EBloomEffect.Close:
                {
                    GameManager.gameManager.GameSettingManager.SetCameraBloom_Close();
                }
                break;
            case (int)EBloomEffect.On:
                {
                    GameManager.gameManager.GameSettingManager.SetCameraBloom_Open();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Compares literal values: 0 closes the second bloom and 1 opens it.
    /// </summary>
    private void InitCameraBloom2()
    {
        int systemSet = -1;
        if (m_Data == null)
        {
            systemSet = PlayerPreferenceData.SettingBloom2;
        }
        else
        {
            systemSet = m_Data.OptionList[(int)EGraphicOptions.Bloom2Effect];
        }

        switch (systemSet)
        {
            case 0:
                {
                    GameManager.gameManager.GameSettingManager.SetCameraBloom2_Close();
                }
                break;
            case 1:
                {
                    GameManager.gameManager.GameSettingManager.SetCameraBloom2_Open();
                }
                break;
            default:
                break;
        }
    }

    private void InitShadowQuality()
    {
        int systemSet = -1;

        if (m_Data == null)
        {
            systemSet = PlayerPreferenceData.SettingShadow;
        }
        else
        {
            systemSet = m_Data.OptionList[(int)EGraphicOptions.ShadowEffect];
        }


        // Only the lower and higher shadow values are handled; anything else leaves shadows as
        // they are.
        switch (systemSet)
        {
            case (int)ELightShadows.ShadowLower:
                {
                    GameManager.gameManager.GameSettingManager.SetShadowQuality_Low();
                }
                break;
            case (int)ELightShadows.ShadowHigher:
                {
                    GameManager.gameManager.GameSettingManager.SetShadowQuality_Hight();
                }
                break;
            default:
                break;
        }
    }

    private void InitTextureQuality()
    {
        int systemSet = -1;
        if (m_Data == null)
        {
            systemSet = PlayerPreferenceData.SettingTexture;
        }
        else
        {
            systemSet = m_Data.OptionList[(int)EGraphicOptions.TextureQuality];
        }

        switch (systemSet)
        {
            case (int)ETexture.Higher:
                {
                    GameManager.gameManager.GameSettingManager.SetTextureQuality_Hight();
                }
                break;
            case (int)ETexture.Medium:
                {
                    GameManager.gameManager.GameSettingManager.SetTextureQuality_Middle();
                }
                break;
            case (int)ETexture.Lower:
                {
                    GameManager.gameManager.GameSettingManager.SetTextureQuality_Low();
                }
                break;
            default:
                break;
        }
    }

    private void InitShaderQuality()
    {
        int systemSet = -1;
        if (m_Data == null)
        {
            systemSet = PlayerPreferenceData.SettingShader;
        }
        else
        {
            systemSet = m_Data.OptionList[(int)EGraphicOptions.ShaderQuality];
        }

        switch (systemSet)
        {
            case (int)EShader.EShaderLower:
                {
                    GameManager.gameManager.GameSettingManager.SetShaderQuality_Low();
                }
                break;
            case (int)EShader.EShaderHigher:
                {
                    GameManager.gameManager.GameSettingManager.SetShaderQuality_Hight();
                }
                break;
            default:
                break;
        }
    }

    private void InitSceneQuality()
    {
        int systemSet = -1;

        if (m_Data == null)
        {
            systemSet = PlayerPreferenceData.SettingScene;
        }
        else
        {
            systemSet = m_Data.OptionList[(int)EGraphicOptions.SceneDetail];
        }

        switch (systemSet)
        {
            case (int)EScene.SceneLow:
                {
                    GameManager.gameManager.GameSettingManager.SetSceneQuality_Low();
                }
                break;
            case (int)EScene.SceneMiddle:
                {
                    GameManager.gameManager.GameSettingManager.SetSceneQuality_Middle();
                }
                break;
            case (int)EScene.SceneHigh:
                {
                    GameManager.gameManager.GameSettingManager.SetSceneQuality_Hight();
                }
                break;
            default:
                break;
        }
    }

    private void InitEffectNum()
    {
        int systemSet = -1;
        if (m_Data == null)
        {
            systemSet = PlayerPreferenceData.EffectNumSet;
        }
        else
        {
            systemSet = m_Data.OptionList[(int)EGraphicOptions.EffectCap];
        }

        // The three accepted values are passed through unchanged as EClientConfig, so the switch
        // only filters out every other value.
        switch (systemSet)
        {
            case (int)EClientConfig.EffectHasForbidden:
                {
                    GameManager.gameManager.GameSettingManager.SetEffectNumConfig((EClientConfig)systemSet);
                }
                break;
            case (int)EClientConfig.EffectAutoNoHasForbidden:
                {
                    GameManager.gameManager.GameSettingManager.SetEffectNumConfig((EClientConfig)systemSet);
                }
                break;
            case (int)EClientConfig.EffectHasLimit:
                {
                    GameManager.gameManager.GameSettingManager.SetEffectNumConfig((EClientConfig)systemSet);
                }
                break;
            default:
                break;
        }
    }
    #endregion

    #region//人数选项
    /// <summary>
    /// With bDefault false and senior shielding on, role count is forced to None and indicators
    /// follow the Select flags. Otherwise the level comes from the table's PlayerCap column only
    /// when bDefault is true and m_Data is set, else from RoleNumSet; 0 to 3 map to None, Low,
    /// Middle, High through EPlayerCap, and other values change nothing.
    /// </summary>
    private void InitRoleNum(bool bDefault = false)
    {
        if (PlayerPreferenceData.SystemSeniorShielding && !bDefault)
        {
            RoleNum_NoneSetting();
            RoleHideState();
        }
        else
        {
            int systemSet = 0;

            if(m_Data != null && bDefault)
            {
                systemSet = m_Data.OptionList[(int)EGraphicOptions.PlayerCap];
            }
            else
            {
                systemSet = PlayerPreferenceData.RoleNumSet;
            }

            switch (systemSet)
            {
                case (int)EPlayerCap.PlayerNone:
                    {
                        SetRoleNum_None();                       
                    }
                    break;
                case (int)EPlayerCap.PlayerLower:
                    {
                        SetRoleNum_Low();                        
                    }
                    break;
                case (int)EPlayerCap.PlayerMiddle:
                    {
                        SetRoleNum_Middle();                        
                    }
                    break;
                case (int)EPlayerCap.PlayerMore:
                    {
                        SetRoleNum_Hight();                        
                    }
                    break;
                default:
                    break;
            }
        }      
    }

    private void ClearRoleNum()
    {
        SetSelectFalse(m_RoleNum_Hight);
        SetSelectFalse(m_RoleNum_Middle);
        SetSelectFalse(m_RoleNum_Low);
        SetSelectFalse(m_RoleNum_None);
    }

    private void SetSelectRoleNumState(bool IsSelect)
    {
        PlayerPreferenceData.SelectRoleNumHight = IsSelect;
        PlayerPreferenceData.SelectRoleNumMiddle = IsSelect;
        PlayerPreferenceData.SelectRoleNumLow = IsSelect;
        PlayerPreferenceData.SelectRoleNumNone = IsSelect;
    }

    /// <summary>
    /// The clicked button's name must parse as an integer, so a button named 2 selects Middle; a
    /// name that fails to parse returns early. Any index other than 0 leaves senior shielding,
    /// because None is the level senior mode itself uses.
    /// </summary>
    public void SetRoleNum(GameObject go)
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        HideFrameCheck();

        int str = -1;
        if (!int.TryParse(go.name, out str))
        {
            return;
        }

        if (str != 0) CheckSeniorShielding();

        RoleNumSetting(str);
    }

    /// <summary>
    /// Shared shape of the SetRoleNum methods: mark only this button, make its Select flag the only
    /// true one, then apply it to GameSettingManager unless senior shielding is on.
    /// </summary>
    public void SetRoleNum_Hight()
    {
        ClearRoleNum();
        SetSelectTrue(m_RoleNum_Hight);
        SetSelectRoleNumState(false);
        PlayerPreferenceData.SelectRoleNumHight = true;

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        GameManager.gameManager.GameSettingManager.SetRoleNum_Hight();
    }

    public void SetRoleNum_Middle()
    {
        ClearRoleNum();
        SetSelectTrue(m_RoleNum_Middle);
        SetSelectRoleNumState(false);
        PlayerPreferenceData.SelectRoleNumMiddle = true;

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        GameManager.gameManager.GameSettingManager.SetRoleNum_Middle();
    }

    public void SetRoleNum_Low()
    {
        ClearRoleNum();
        SetSelectTrue(m_RoleNum_Low);
        SetSelectRoleNumState(false);
        PlayerPreferenceData.SelectRoleNumLow = true;

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        GameManager.gameManager.GameSettingManager.SetRoleNum_Low();
    }

    public void SetRoleNum_None()
    {
        ClearRoleNum();
        SetSelectTrue(m_RoleNum_None);
        SetSelectRoleNumState(false);
        PlayerPreferenceData.SelectRoleNumNone = true;

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        GameManager.gameManager.GameSettingManager.SetRoleNum_None();
    }

    #endregion 

    #region//具体效果显示和隐藏
    /// <summary>
    /// Under senior shielding the indicators follow the Select flags; otherwise they follow the
    /// System flags that GameSettingManager applies. Weather uses ShutWeatherMgr in both cases.
    /// </summary>
    private void InitHide()
    {
        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            EffectHideState();
        }
        else
        {
            SetSelectActive(m_HideBossEffect, PlayerPreferenceData.SystemBossEffect);
            SetSelectActive(m_HidePlayerEffect, PlayerPreferenceData.SystemPlayerEffect);
            SetSelectActive(m_HideNameBoard, PlayerPreferenceData.SystemNameBoard);
            SetSelectActive(m_HideTitle, PlayerPreferenceData.SystemTitle);
            SetSelectActive(m_HidePlayer, PlayerPreferenceData.SystemHidePlayerModel);
            SetSelectActive(m_HideMonster, PlayerPreferenceData.SystemHideMonster);
            SetSelectActive(m_ShutWeatherMgr, PlayerPreferenceData.ShutWeatherMgr);
        }
    }

    /// <summary>
    /// Writes the flag, then reads it back through the indicator to set the Select flag, so the
    /// Select flag matches what is shown; that read uses child 0 while the write goes through the
    /// child named Sprite.
    /// </summary>
    public void ResetBossEffect(bool IsEnabel)
    {
        PlayerPreferenceData.SystemBossEffect = IsEnabel;
        SetSelectActive(m_HideBossEffect, PlayerPreferenceData.SystemBossEffect);

        if (IsActiveChild(m_HideBossEffect))
        {
            PlayerPreferenceData.SelectHideBossEffect = true;
        }
        else
        {
            PlayerPreferenceData.SelectHideBossEffect = false;
        }

        GameManager.gameManager.GameSettingManager.HideBossEffect();
    }

    public void ResetPlayerEffect(bool IsEnabel)
    {
        PlayerPreferenceData.SystemPlayerEffect = IsEnabel;
        SetSelectActive(m_HidePlayerEffect, PlayerPreferenceData.SystemPlayerEffect);


        if (IsActiveChild(m_HidePlayerEffect))
        {
            PlayerPreferenceData.SelectHidePlayerEffect = true;
        }
        else
        {
            PlayerPreferenceData.SelectHidePlayerEffect = false;
        }

        GameManager.gameManager.GameSettingManager.HidePlayerEffect();
    }

    public void ResetNameBoard(bool IsEnabel)
    {
        PlayerPreferenceData.SystemNameBoard = IsEnabel;
        SetSelectActive(m_HideNameBoard, PlayerPreferenceData.SystemNameBoard);

        if (IsActiveChild(m_HideNameBoard))
        {
            PlayerPreferenceData.SelectHideNameBoard = true;
        }
        else
        {
            PlayerPreferenceData.SelectHideNameBoard = false;
        }

        GameManager.gameManager.GameSettingManager.HideNameBoard();
    }

    /// <summary>
    /// Applies through HideNameBoard, the same GameSettingManager call used for name boards.
    /// </summary>
    public void ResetTitle(bool IsEnabel)
    {
        PlayerPreferenceData.SystemTitle = IsEnabel;
        SetSelectActive(m_HideTitle, PlayerPreferenceData.SystemTitle);

        if (IsActiveChild(m_HideTitle))
        {
            PlayerPreferenceData.SelectHideTitle = true;
        }
        else
        {
            PlayerPreferenceData.SelectHideTitle = false;
        }

        GameManager.gameManager.GameSettingManager.HideNameBoard();
    }

    public void ResetPlayer(bool IsEnabel)
    {
        PlayerPreferenceData.SystemHidePlayerModel = IsEnabel;
        SetSelectActive(m_HidePlayer, PlayerPreferenceData.SystemHidePlayerModel);
    
        if (IsActiveChild(m_HidePlayer))
        {
            PlayerPreferenceData.SelectHidePlayer = true;
        }
        else
        {
            PlayerPreferenceData.SelectHidePlayer = false;
        }

        GameManager.gameManager.GameSettingManager.HideOtherPlayerModel();
    }

    /// <summary>
    /// Monster visibility is applied through HideBossModel.
    /// </summary>
    public void ResetMonster(bool IsEnabel)
    {
        PlayerPreferenceData.SystemHideMonster = IsEnabel;
        SetSelectActive(m_HideMonster, PlayerPreferenceData.SystemHideMonster);

        if (IsActiveChild(m_HideMonster))
        {
            PlayerPreferenceData.SelectHideMonster = true;
        }
        else
        {
            PlayerPreferenceData.SelectHideMonster = false;
        }

        GameManager.gameManager.GameSettingManager.HideBossModel();
    }

    /// <summary>
    /// Unlike the other Reset methods, the value read back from the indicator overwrites
    /// ShutWeatherMgr itself, and the change is announced with Event_SelectShutWeatherMgr instead
    /// of a GameSettingManager call.
    /// </summary>
    public void ResetWeather(bool IsEnabel)
    {
        PlayerPreferenceData.ShutWeatherMgr = IsEnabel;
        SetSelectActive(m_ShutWeatherMgr, PlayerPreferenceData.ShutWeatherMgr);

        if (IsActiveChild(m_ShutWeatherMgr))
        {
            PlayerPreferenceData.ShutWeatherMgr = true;//天气组件默认只有设置隐藏
        }
        else
        {
            PlayerPreferenceData.ShutWeatherMgr = false;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_SelectShutWeatherMgr);
    }

    /// <summary>
    /// ReSetSettings runs first so senior shielding is off and every Select flag is false before
    /// each option is set to IsEnabel and re-derived from its indicator.
    /// </summary>
    private void ResetRoleInfo(bool IsEnabel)
    {
        ReSetSettings();
        ResetBossEffect(IsEnabel);
        ResetPlayerEffect(IsEnabel);
        ResetNameBoard(IsEnabel);
        ResetTitle(IsEnabel);
        ResetPlayer(IsEnabel);
        ResetMonster(IsEnabel);
        ResetWeather(IsEnabel);
    }
    #endregion 

    /// <summary>
    /// Two-step toggle: indicator and Select flag flip first, and turning the option off makes
    /// CheckSeniorShielding leave senior mode. Under senior mode nothing more happens. Otherwise
    /// the System flag flips and the indicator is repainted from it before the setting is applied.
    /// Example: flag false, indicator off; a click shows the indicator, sets Select true, flips the
    /// flag to true and repaints it as shown.
    /// </summary>
    public void OnHideBossEffectBtnClick()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //屏蔽隐藏
        HideFrameCheck();

        if (IsActiveChild(m_HideBossEffect))
        {
            SetSelectFalse(m_HideBossEffect);
            PlayerPreferenceData.SelectHideBossEffect = false;
            CheckSeniorShielding();
        }
        else
        {
            SetSelectTrue(m_HideBossEffect);
            PlayerPreferenceData.SelectHideBossEffect = true;
        }

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        // Flipped from its previous value, not taken from the indicator, so the two agree only if
        // they agreed before the click.
        PlayerPreferenceData.SystemBossEffect = !PlayerPreferenceData.SystemBossEffect;
        SetSelectActive(m_HideBossEffect, PlayerPreferenceData.SystemBossEffect);

        GameManager.gameManager.GameSettingManager.HideBossEffect();
    }

    public void OnHidePlayerEffectBtnClick()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //屏蔽隐藏
        HideFrameCheck();

        if (IsActiveChild(m_HidePlayerEffect))
        {
            SetSelectFalse(m_HidePlayerEffect);
            PlayerPreferenceData.SelectHidePlayerEffect = false;
            CheckSeniorShielding();
        }
        else
        {
            SetSelectTrue(m_HidePlayerEffect);
            PlayerPreferenceData.SelectHidePlayerEffect = true;
        }

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        PlayerPreferenceData.SystemPlayerEffect = !PlayerPreferenceData.SystemPlayerEffect;
        SetSelectActive(m_HidePlayerEffect, PlayerPreferenceData.SystemPlayerEffect);

        GameManager.gameManager.GameSettingManager.HidePlayerEffect();
    }

    public void OnHideNameBoardBtnClick()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //屏蔽隐藏
        HideFrameCheck();

        if (IsActiveChild(m_HideNameBoard))
        {
            SetSelectFalse(m_HideNameBoard);
            PlayerPreferenceData.SelectHideNameBoard = false;
            CheckSeniorShielding();
        }
        else
        {
            PlayerPreferenceData.SelectHideNameBoard = true;
            SetSelectTrue(m_HideNameBoard);
        }

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        PlayerPreferenceData.SystemNameBoard = !PlayerPreferenceData.SystemNameBoard;
        SetSelectActive(m_HideNameBoard, PlayerPreferenceData.SystemNameBoard);

        GameManager.gameManager.GameSettingManager.HideNameBoard();
    }

    public void OnHideTitleBtnClick()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //屏蔽隐藏
        HideFrameCheck();

        if (IsActiveChild(m_HideTitle))
        {
            SetSelectFalse(m_HideTitle);
            PlayerPreferenceData.SelectHideTitle = false;
            CheckSeniorShielding();
        }
        else
        {
            SetSelectTrue(m_HideTitle);
            PlayerPreferenceData.SelectHideTitle = true;
        }

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        PlayerPreferenceData.SystemTitle = !PlayerPreferenceData.SystemTitle;
        SetSelectActive(m_HideTitle, PlayerPreferenceData.SystemTitle);

        GameManager.gameManager.GameSettingManager.HideNameBoard();
    }

    public void OnHidePlayerBtnClick()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //屏蔽隐藏
        HideFrameCheck();

        if (IsActiveChild(m_HidePlayer))
        {
            SetSelectFalse(m_HidePlayer);
            PlayerPreferenceData.SelectHidePlayer = false;
            CheckSeniorShielding();
        }
        else
        {
            SetSelectTrue(m_HidePlayer);
            PlayerPreferenceData.SelectHidePlayer = true;
        }

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }

        PlayerPreferenceData.SystemHidePlayerModel = !PlayerPreferenceData.SystemHidePlayerModel;
        SetSelectActive(m_HidePlayer, PlayerPreferenceData.SystemHidePlayerModel);

        GameManager.gameManager.GameSettingManager.HideOtherPlayerModel();
    }

    public void OnHideMonsterBtnClick()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //屏蔽隐藏
        HideFrameCheck();

        if (IsActiveChild(m_HideMonster))
        {
            SetSelectFalse(m_HideMonster);
            PlayerPreferenceData.SelectHideMonster = false;
            CheckSeniorShielding();
        }
        else
        {
            SetSelectTrue(m_HideMonster);
            PlayerPreferenceData.SelectHideMonster = true;
        }

        if (PlayerPreferenceData.SystemSeniorShielding)
        {
            return;
        }
        
        PlayerPreferenceData.SystemHideMonster = !PlayerPreferenceData.SystemHideMonster;
        SetSelectActive(m_HideMonster, PlayerPreferenceData.SystemHideMonster);

        GameManager.gameManager.GameSettingManager.HideBossModel();
    }

    /// <summary>
    /// Writes selection through a child named Sprite, while IsActiveChild, SetSelectTrue and
    /// SetSelectFalse use child 0; both must be the same object for the indicators to stay
    /// consistent.
    /// </summary>
    private void SetSelectActive(GameObject vObj, bool bActive)
    {
        GameObject selectObj = vObj.transform.Find("Sprite").gameObject;
        if (selectObj != null)
        {
            selectObj.SetActive(bActive);
        }
    }

    /// <summary>
    /// The weather toggle has no senior shielding check; the new preference reaches listeners
    /// through Event_SelectShutWeatherMgr.
    /// </summary>
    public void OnShutWeatherMgrBtnClick()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //屏蔽隐藏
        HideFrameCheck();

        if (IsActiveChild(m_ShutWeatherMgr))
        {
            SetSelectFalse(m_ShutWeatherMgr);
            PlayerPreferenceData.ShutWeatherMgr = false;
        }
        else
        {
            SetSelectTrue(m_ShutWeatherMgr);
            PlayerPreferenceData.ShutWeatherMgr = true;
        }

        SetSelectActive(m_ShutWeatherMgr, PlayerPreferenceData.ShutWeatherMgr);
        CEventManager.Instance.FireEvent(EEventType.Event_SelectShutWeatherMgr);
    }

    /// <summary>
    /// Changes the first child only when its state differs, so repeated calls have no further
    /// effect.
    /// </summary>
    private void SetSelectFalse(GameObject vObj)
    {
        GameObject bgraph = vObj.transform.GetChild(0).gameObject;
        if (bgraph.activeSelf)
        {
            bgraph.SetActive(false);
        }
    }

    private void SetSelectTrue(GameObject vObj)
    {
        GameObject bgraph = vObj.transform.GetChild(0).gameObject;
        if (!bgraph.activeSelf)
        {
            bgraph.SetActive(true);
        }
    }

    private void HideFrameCheck()
    {
    }

    public void DefalutBtnOnClick()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        DefalutSet();
    }

    #endregion

    /// <summary>
    /// Order matters: the default quality goes first with bDefaultSet true so m_Data becomes its
    /// row; ResetRoleInfo then clears senior shielding and turns every hide option off, so the
    /// SetRoleNum call inside InitRoleNum(true) is not cut short; the role count then comes from
    /// that row's PlayerCap column.
    /// </summary>
    public void DefalutSet()
    {
        //画质默认设置
        EGameQualitySetting defalutQuality = GameSettingManager.GetDefaultGameQualitySetting();
        UpdateQualitySetting(defalutQuality, true);

        ResetRoleInfo(false);

        HideFrameCheck();

        InitRoleNum(true);

        PlayerPreferenceData.RefuseAutoQuitShield = false;
        SetSelectActive(m_RefuseAutoQuitShield, PlayerPreferenceData.RefuseAutoQuitShield);
    }

    public void DisplayHelpBtnOnClick()
    {
        //播放引导音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Literal backslash-n sequences in the help text are turned into real line breaks before
        // display.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(60001).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(60000), NGUIText.Alignment.Left, 0);
    }
}

/// <summary>
/// Values 0 to 3 match the role button positions and RoleNumSetting's indices.
/// </summary>
public enum EPlayerCap
{
    PlayerNone = 0,
    PlayerLower,
    PlayerMiddle,
    PlayerMore,
}

/// <summary>
/// Close is 0 and On is 1, the values InitCameraBloom compares against.
/// </summary>
public enum EBloomEffect
{
    Close = 0,
    On,
}
