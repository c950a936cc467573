/*
 * Drives a display-settings dialog. Awake caches the option objects by hierarchy path, wires each
 * clickable button to a handler and shows a default selection. Each option's selected state lives
 * only in the active flag of a marker child, so the click handlers change markers and nothing
 * else. Confirming reads the markers back through SetSeniorShielding, writes them into
 * PlayerPreferenceData, has GameSettingManager apply them, fires a settings event and closes the
 * dialog. Closing or cancelling discards marker changes and records the time in
 * FrameCheck.RefuseTime.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Shark;

public class ChuJiPingBiLogic : ComponentBase
{
    private UILabel m_TipLabel = null;

    /// <summary>
    /// Quality option roots, each holding a selection marker as its first child. The named fields
    /// drive radio-style selection, and m_GameFrameQualityList gives SetSeniorShielding one index
    /// per level.
    /// </summary>
    private GameObject m_GameFrameQuality_VeryHigh = null;
    private GameObject m_GameFrameQuality_Hight = null;
    private GameObject m_GameFrameQuality_Middle = null;
    private GameObject m_GameFrameQuality_Low = null;
    private List<GameObject> m_GameFrameQualityList = new List<GameObject>();

    /// <summary>
    /// Role-count option roots. m_RoleNumList orders them None, Low, Middle, Hight so that an index
    /// matches the cases 0 to 3 of RoleNumSetting.
    /// </summary>
    private GameObject m_RoleNum_Hight = null;
    private GameObject m_RoleNum_Middle = null;
    private GameObject m_RoleNum_Low = null;
    private GameObject m_RoleNum_None = null;
    private List<GameObject> m_RoleNumList = new List<GameObject>();

    /// <summary>
    /// Independent on/off toggles. A toggle counts as on when its marker child is active.
    /// </summary>
    private GameObject m_HideBossEffect = null;
    private GameObject m_HidePlayerEffect = null;
    private GameObject m_HideNameBoard = null;
    private GameObject m_HideTitle = null;
    private GameObject m_HidePlayer = null;
    private GameObject m_HideMonster = null;

    /// <summary>
    /// Order here must match the cases 0 to 5 of DisPlayEffectSetting: boss effect, player effect,
    /// name board, title, player model, monster.
    /// </summary>
    private List<GameObject> m_DisPlayEffectList = new List<GameObject>();

    private Tab_OptionType m_Data = null;
    private MainChatUILogic MainCharUI;

    /// <summary>
    /// InitAttr has to run first, because every later call dereferences fields it fills. The
    /// Default calls reset the markers each time Awake runs; only the monster toggle reflects a
    /// saved preference.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        InitLabel();
        DefaultRoleNum();
        DefaultGameQuality();
        DefaultHideEffect();
        OnEnable();
    }

    void InitAttr()
    {
        // Every path is fixed. If one is missing from the hierarchy, Find returns null and the
        // member access on it throws, which stops Awake at that point.
        m_TipLabel = transform.Find("MainPanel/Main/Label").GetComponent<UILabel>();

        m_GameFrameQuality_VeryHigh = transform.Find("MainPanel/Main/DisplaySetPanel/DisplayQuality/VeryHigh").gameObject;
        m_GameFrameQuality_Hight = transform.Find("MainPanel/Main/DisplaySetPanel/DisplayQuality/HightBtn").gameObject;
        m_GameFrameQuality_Middle = transform.Find("MainPanel/Main/DisplaySetPanel/DisplayQuality/MiddleBtn").gameObject;
        m_GameFrameQuality_Low = transform.Find("MainPanel/Main/DisplaySetPanel/DisplayQuality/LowBtn").gameObject;

        // The list is built in ascending order Low, Middle, High, VeryHigh. SetSeniorShielding
        // turns position i into EGameQualitySetting.Low + i, so that only maps correctly if the
        // enum runs in this order with consecutive values.
        m_GameFrameQualityList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/DisplayQuality/LowBtn").gameObject);
        m_GameFrameQualityList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/DisplayQuality/MiddleBtn").gameObject);
        m_GameFrameQualityList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/DisplayQuality/HightBtn").gameObject);
        m_GameFrameQualityList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/DisplayQuality/VeryHigh").gameObject);

        m_RoleNum_Hight = transform.Find("MainPanel/Main/DisplaySetPanel/PlayerNumSet/HightBtn").gameObject;
        m_RoleNum_Middle = transform.Find("MainPanel/Main/DisplaySetPanel/PlayerNumSet/MiddleBtn").gameObject;
        m_RoleNum_Low = transform.Find("MainPanel/Main/DisplaySetPanel/PlayerNumSet/LowBtn").gameObject;
        m_RoleNum_None = transform.Find("MainPanel/Main/DisplaySetPanel/PlayerNumSet/NoneBtn").gameObject;

        // Ascending None to Hight, so the list position equals the RoleNumSet value written for
        // that option.
        m_RoleNumList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/PlayerNumSet/NoneBtn").gameObject);
        m_RoleNumList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/PlayerNumSet/LowBtn").gameObject);
        m_RoleNumList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/PlayerNumSet/MiddleBtn").gameObject);
        m_RoleNumList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/PlayerNumSet/HightBtn").gameObject);

        m_HideBossEffect = transform.Find("MainPanel/Main/DisplaySetPanel/Effect/HideBossEffect").gameObject;
        m_HidePlayerEffect = transform.Find("MainPanel/Main/DisplaySetPanel/Effect/HidePlayerEffect").gameObject;
        m_HideNameBoard = transform.Find("MainPanel/Main/DisplaySetPanel/NameBoard/HideNameBoardBtn").gameObject;
        m_HideTitle = transform.Find("MainPanel/Main/DisplaySetPanel/NameBoard/HideTitleBtn").gameObject;
        m_HidePlayer = transform.Find("MainPanel/Main/DisplaySetPanel/Model/HidePlayerBtn").gameObject;
        m_HideMonster = transform.Find("MainPanel/Main/DisplaySetPanel/Model/HideMonsterBtn").gameObject;

        m_DisPlayEffectList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/Effect/HideBossEffect").gameObject);
        m_DisPlayEffectList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/Effect/HidePlayerEffect").gameObject);
        m_DisPlayEffectList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/NameBoard/HideNameBoardBtn").gameObject);
        m_DisPlayEffectList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/NameBoard/HideTitleBtn").gameObject);
        m_DisPlayEffectList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/Model/HidePlayerBtn").gameObject);
        m_DisPlayEffectList.Add(transform.Find("MainPanel/Main/DisplaySetPanel/Model/HideMonsterBtn").gameObject);

        // The handlers are bound by position in the attribute list's button collection. That
        // collection needs at least 17 entries in exactly this order, or indexing throws, or the
        // wrong handler gets bound.
        AttributeList lstAttribute = GetAttrList();
        List<UIButton> Btns = lstAttribute.m_lstUIButton;

        BtnAddClick(Btns[0], new EventDelegate.Callback(OnCloseBtnClick));
        BtnAddClick(Btns[1], new EventDelegate.Callback(OnOkBtnClick));
        BtnAddClick(Btns[2], new EventDelegate.Callback(OnCancelBtnClick));
        BtnAddClick(Btns[3], new EventDelegate.Callback(SetGameFrame_VeryHight));
        BtnAddClick(Btns[4], new EventDelegate.Callback(SetGameFrame_Hight));
        BtnAddClick(Btns[5], new EventDelegate.Callback(SetGameFrame_Middle));
        BtnAddClick(Btns[6], new EventDelegate.Callback(SetGameFrame_Low));
        BtnAddClick(Btns[7], new EventDelegate.Callback(SetRoleNum_Hight));
        BtnAddClick(Btns[8], new EventDelegate.Callback(SetRoleNum_Middle));
        BtnAddClick(Btns[9], new EventDelegate.Callback(SetRoleNum_Low));
        BtnAddClick(Btns[10], new EventDelegate.Callback(SetRoleNum_None));
        BtnAddClick(Btns[11], new EventDelegate.Callback(OnHideBossEffectBtnClick));
        BtnAddClick(Btns[12], new EventDelegate.Callback(OnHidePlayerEffectBtnClick));
        BtnAddClick(Btns[13], new EventDelegate.Callback(OnHideNameBoardBtnClick));
        BtnAddClick(Btns[14], new EventDelegate.Callback(OnHideTitleBtnClick));
        BtnAddClick(Btns[15], new EventDelegate.Callback(OnHidePlayerBtnClick));
        BtnAddClick(Btns[16], new EventDelegate.Callback(OnHideMonsterBtnClick)); 
    }

    void BtnAddClick(UIButton btn, EventDelegate.Callback call)
    {
        // Each call appends a handler rather than replacing one. Running InitAttr twice would fire
        // handlers twice and also add duplicate list entries.
        btn.onClick.Add(new EventDelegate(call));
    }

    void InitLabel()
    {
        // Text comes from the client string dictionary by numeric key.
        m_TipLabel.text = StrDictionary.GetClientDictionaryString(60011);
    }

    /// <summary>
    /// Turns the on-screen markers into saved preferences and live settings. It is called only from
    /// OnOkBtnClick, so marker changes have no effect until confirmation.
    /// </summary>
    void SetSeniorShielding()
    {
        for (int i = 0; i < m_GameFrameQualityList.Count; i++)
        {
            // The first active marker wins and the loop stops. Example: if only MiddleBtn's marker
            // is active, i is 1 and Low + 1 is passed. If no marker is active, the quality is left
            // untouched.
            if (IsActiveChild(m_GameFrameQualityList[i]))
            {
                UpdateQualitySetting(EGameQualitySetting.Low + i);
                break;
            }
        }

        // Same first-match rule. Example: the default Low marker sits at index 1, so
        // RoleNumSetting(1) runs.
        for (int i = 0; i < m_RoleNumList.Count; i++)
        {
            if (IsActiveChild(m_RoleNumList[i]))
            {
                RoleNumSetting(i);
                break;
            }
        }

        // Unlike the two radio groups, all six toggles are written every time, inactive ones as
        // false. Confirming therefore also clears preferences for toggles the user left off.
        for (int i = 0; i < m_DisPlayEffectList.Count; i++)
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
    /// Each case stores the level in RoleNumSet, asks the manager to refresh the state, then sets
    /// that level's Select flag and calls its manager method. Select flags for the other levels are
    /// not reset here. An index outside 0 to 3 does nothing.
    /// </summary>
    void RoleNumSetting(int Index)
    {
        switch (Index)
        {
            case 0:
                {
                    PlayerPreferenceData.RoleNumSet = 0;
                    GameManager.gameManager.GameSettingManager.SetRoleNumState();
                    PlayerPreferenceData.SelectRoleNumNone = true;
                    GameManager.gameManager.GameSettingManager.SetRoleNum_None();
                    break;
                }
            case 1:
                {
                    PlayerPreferenceData.RoleNumSet = 1;
                    GameManager.gameManager.GameSettingManager.SetRoleNumState();
                    PlayerPreferenceData.SelectRoleNumLow = true;
                    GameManager.gameManager.GameSettingManager.SetRoleNum_Low();
                    break;
                }
            case 2:
                {
                    PlayerPreferenceData.RoleNumSet = 2;
                    GameManager.gameManager.GameSettingManager.SetRoleNumState();
                    PlayerPreferenceData.SelectRoleNumMiddle = true;
                    GameManager.gameManager.GameSettingManager.SetRoleNum_Middle();
                    break;
                }
            case 3:
                {
                    PlayerPreferenceData.RoleNumSet = 3;
                    GameManager.gameManager.GameSettingManager.SetRoleNumState();
                    PlayerPreferenceData.SelectRoleNumHight = true;
                    GameManager.gameManager.GameSettingManager.SetRoleNum_Hight();
                    break;
                }
        }
    }

    /// <summary>
    /// Writes the toggle value into both the System and Select preference for that slot, then calls
    /// the manager. Example: index 3 with the title marker active sets SystemTitle and
    /// SelectHideTitle to true, then calls HideNameBoard. Indices outside 0 to 5 are ignored.
    /// </summary>
    void DisPlayEffectSetting(int index, bool IsEnabel)
    {
        switch (index)
        {
            case 0:
                {
                    PlayerPreferenceData.SystemBossEffect = IsEnabel;
                    PlayerPreferenceData.SelectHideBossEffect = IsEnabel;
                    GameManager.gameManager.GameSettingManager.HideBossEffect();
                    break;
                }
            case 1:
                {
                    PlayerPreferenceData.SystemPlayerEffect = IsEnabel;
                    PlayerPreferenceData.SelectHidePlayerEffect = IsEnabel;
                    GameManager.gameManager.GameSettingManager.HidePlayerEffect();
                    break;
                }
            case 2:
                {
                    PlayerPreferenceData.SystemNameBoard = IsEnabel;
                    PlayerPreferenceData.SelectHideNameBoard = IsEnabel;
                    GameManager.gameManager.GameSettingManager.HideNameBoard();
                    break;
                }
            case 3:
                {
                    PlayerPreferenceData.SystemTitle = IsEnabel;
                    PlayerPreferenceData.SelectHideTitle = IsEnabel;
                    GameManager.gameManager.GameSettingManager.HideNameBoard();
                    break;
                }
            case 4:
                {
                    PlayerPreferenceData.SystemHidePlayerModel = IsEnabel;
                    PlayerPreferenceData.SelectHidePlayer = IsEnabel;
                    GameManager.gameManager.GameSettingManager.HideOtherPlayerModel();
                    break;
                }
            case 5:
                {
                    PlayerPreferenceData.SystemHideMonster = IsEnabel;
                    PlayerPreferenceData.SelectHideMonster = IsEnabel;
                    GameManager.gameManager.GameSettingManager.HideBossModel();
                    break;
                }
        }
    }
   
    #region 游戏画面设置
    /// <summary>
    /// The quality setters clear all four markers before enabling one, so exactly one stays
    /// selected. They only touch the UI; preferences change on OK.
    /// </summary>
    public void SetGameFrame_VeryHight()
    {
        ClearGameQuality();
        SetSelectTrue(m_GameFrameQuality_VeryHigh);
    }

    public void SetGameFrame_Hight()
    {
        ClearGameQuality();
        SetSelectTrue(m_GameFrameQuality_Hight);
    }
    
    public void SetGameFrame_Middle()
    {
        ClearGameQuality();
        SetSelectTrue(m_GameFrameQuality_Middle);
    }

    public void SetGameFrame_Low()
    {
        ClearGameQuality();
        SetSelectTrue(m_GameFrameQuality_Low);
    }

    /// <summary>
    /// The integer value is stored first, so even a value outside the four cases is saved and still
    /// reaches InitGameFrameQuality and setDesignContentScale below. Each known case refreshes the
    /// quality state and then raises its own Select flag.
    /// </summary>
    public void UpdateQualitySetting(EGameQualitySetting nGameFrameQuality)
    {
        PlayerPreferenceData.GameFrameQuality = (int)nGameFrameQuality;
        switch (nGameFrameQuality)
        {
            case EGameQualitySetting.VeryHigh:
                {
                    GameManager.gameManager.GameSettingManager.SetQualityState();
                    PlayerPreferenceData.SelectGameFrameQualityVeryHigh = true;
                    break;
                }
            case EGameQualitySetting.High:
                {
                    GameManager.gameManager.GameSettingManager.SetQualityState();
                    PlayerPreferenceData.SelectGameFrameQualityHigh = true;
                    break;
                }
            case EGameQualitySetting.Medium:
                {
                    GameManager.gameManager.GameSettingManager.SetQualityState();
                    PlayerPreferenceData.SelectGameFrameQualityMiddle = true;
                    break;
                }
            case EGameQualitySetting.Low:
                {
                    GameManager.gameManager.GameSettingManager.SetQualityState();
                    PlayerPreferenceData.SelectGameFrameQualityLow = true;
                    break;
                }
        }
        // These run after whichever case matched, so the frame quality and content scale are
        // recomputed on every call.
        GameManager.gameManager.GameSettingManager.InitGameFrameQuality();
        GameManager.gameManager.setDesignContentScale();
    }
    #endregion
    #region 角色数量设置
    /// <summary>
    /// Only hides markers; it never touches preferences.
    /// </summary>
    void ClearRoleNum()
    {
        SetSelectFalse(m_RoleNum_Hight);
        SetSelectFalse(m_RoleNum_Middle);
        SetSelectFalse(m_RoleNum_Low);
        SetSelectFalse(m_RoleNum_None);
    }

    void ClearGameQuality()
    {
        SetSelectFalse(m_GameFrameQuality_VeryHigh);
        SetSelectFalse(m_GameFrameQuality_Hight);
        SetSelectFalse(m_GameFrameQuality_Middle);
        SetSelectFalse(m_GameFrameQuality_Low);
    }
    /// <summary>
    /// Five toggles start on no matter what was saved. Only the monster toggle follows
    /// SystemHideMonster.
    /// </summary>
    void DefaultHideEffect()
    {
        SetSelectTrue(m_HideBossEffect);
        SetSelectTrue(m_HidePlayerEffect);
        SetSelectTrue(m_HideNameBoard);
        SetSelectTrue(m_HideTitle);
        SetSelectTrue(m_HidePlayer);
        if (PlayerPreferenceData.SystemHideMonster)
        {
            SetSelectTrue(m_HideMonster);
        }
        else
        {
            SetSelectFalse(m_HideMonster);
        }
    }
    /// <summary>
    /// Middle is preselected each time the dialog wakes, not read from GameFrameQuality.
    /// </summary>
    void DefaultGameQuality()
    {

        SetSelectFalse(m_GameFrameQuality_VeryHigh);
        SetSelectFalse(m_GameFrameQuality_Hight);
        SetSelectTrue(m_GameFrameQuality_Middle);
        SetSelectFalse(m_GameFrameQuality_Low);
    }
    /// <summary>
    /// Low is preselected, so confirming without changes applies RoleNumSetting(1).
    /// </summary>
    void DefaultRoleNum()
    {
        SetSelectFalse(m_RoleNum_Hight);
        SetSelectFalse(m_RoleNum_Middle);
        SetSelectTrue(m_RoleNum_Low);
        SetSelectFalse(m_RoleNum_None);
    }
    /// <summary>
    /// The role-count setters use the same clear-then-set pattern as the quality setters, keeping a
    /// single marker active.
    /// </summary>
    public void SetRoleNum_Hight()
    {
        ClearRoleNum();
        SetSelectTrue(m_RoleNum_Hight);
    }

    public void SetRoleNum_Middle()
    {
        ClearRoleNum();
        SetSelectTrue(m_RoleNum_Middle);
    }

    public void SetRoleNum_Low()
    {
        ClearRoleNum();
        SetSelectTrue(m_RoleNum_Low);
    }

    public void SetRoleNum_None()
    {
        ClearRoleNum();
        SetSelectTrue(m_RoleNum_None);
    }
    #endregion

    #region 关闭特效设置
    /// <summary>
    /// Each toggle handler flips its marker. The state is read from the first child but written to
    /// the child named "Sprite", so the two agree only when "Sprite" is that first child.
    /// </summary>
    public void OnHideBossEffectBtnClick()
    {
        SetSelectActive(m_HideBossEffect, !IsActiveChild(m_HideBossEffect));
    }

    public void OnHidePlayerEffectBtnClick()
    {
        SetSelectActive(m_HidePlayerEffect, !IsActiveChild(m_HidePlayerEffect));
    }

    public void OnHideNameBoardBtnClick()
    {
        SetSelectActive(m_HideNameBoard, !IsActiveChild(m_HideNameBoard));
    }

    public void OnHideTitleBtnClick()
    {
        SetSelectActive(m_HideTitle, !IsActiveChild(m_HideTitle));
    }

    public void OnHidePlayerBtnClick()
    {
        SetSelectActive(m_HidePlayer, !IsActiveChild(m_HidePlayer));
    }

    public void OnHideMonsterBtnClick()
    {
        SetSelectActive(m_HideMonster, !IsActiveChild(m_HideMonster));
    }
     
    /// <summary>
    /// Assumes the option has at least one child; GetChild(0) throws otherwise. The activeSelf
    /// check skips SetActive when the marker is already hidden.
    /// </summary>
    void SetSelectFalse(GameObject vObj)
    {
        GameObject child = vObj.transform.GetChild(0).gameObject;
        if (child.activeSelf)
        {
            child.SetActive(false);
        }
    }
    /// <summary>
    /// Mirror of SetSelectFalse: same first-child assumption, with SetActive called only when the
    /// marker is hidden.
    /// </summary>
    void SetSelectTrue(GameObject vObj)
    {
        GameObject child = vObj.transform.GetChild(0).gameObject;
        if (!child.activeSelf)
        {
            child.SetActive(true);
        }
    }
    /// <summary>
    /// Looks the marker up by name rather than by index, unlike the other helpers.
    /// </summary>
    void SetSelectActive(GameObject vObj, bool bActive)
    {
        GameObject child = vObj.transform.Find("Sprite").gameObject;
        if (child != null)
        {
            child.SetActive(bActive);
        }
    }

    /// <summary>
    /// Uses activeSelf, not activeInHierarchy, so the result reflects the marker's own flag even
    /// while a parent panel is inactive.
    /// </summary>
    bool IsActiveChild(GameObject vObj)
    {
        GameObject child = vObj.transform.GetChild(0).gameObject;
        if (child.activeSelf)
        {
            return true;
        }
        return false;
    }
    #endregion
    /// <summary>
    /// The order matters. The settings are applied and SystemChuJiPingBi is set before the event
    /// fires, so listeners run after the preferences change. Closing comes last.
    /// </summary>
    public void OnOkBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        SetSeniorShielding();
        PlayerPreferenceData.SystemChuJiPingBi = true;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSettingState);
        UIManager.CloseUI(EUIID.ChuJiPingBi);
    }

    /// <summary>
    /// Closes without calling SetSeniorShielding, so marker changes are not saved. RefuseTime
    /// records the game time of the dismissal.
    /// </summary>
    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(EUIID.ChuJiPingBi);
        FrameCheck.RefuseTime = Time.time;
    }

    /// <summary>
    /// Same as OnCloseBtnClick except for the sound id: nothing is applied and the dismissal time
    /// is recorded.
    /// </summary>
    public void OnCancelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(EUIID.ChuJiPingBi);
        FrameCheck.RefuseTime = Time.time;
    }
}
