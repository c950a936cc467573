/*
 * Shows a button, found under the child "CombatPower", once the player's level is at least 50. A
 * spinning effect on the button is on while the shared up/red-point tip list holds anything
 * besides 100, and a bubble on the button can only show while that effect is on. Awake hooks up
 * the click and then calls OnEnable and Start itself. OnEnable subscribes to level updates and to
 * two bool events, and OnDisable unsubscribes them. A click is ignored for 4 seconds after
 * BigSkillTime; otherwise it opens RealmPanel or ActivityUI when no tip is pending, or TopUp at a
 * point beside the button.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class OtherBtnPanelLogic : ComponentBase
{
    private GameObject m_AnalyzeBtn; //玩法大提示
    private GameObject m_AnaylzeEffect; //大招特效
    private GameObject m_QiPao; // 迷雾海增益技能气泡

    public override void Awake()
    {
        // Each child path here ("CombatPower", "ZhuanEffect", "QiPao") must exist, because Find
        // returns null and reading .gameObject on it throws.
        m_AnalyzeBtn=transform.Find("CombatPower").gameObject;
        m_AnalyzeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(CombatPowetBtnOnClick));
        m_AnaylzeEffect=m_AnalyzeBtn.transform.Find("ZhuanEffect").gameObject;
        m_QiPao=m_AnalyzeBtn.transform.Find("QiPao").gameObject;
        // Runs event registration and the first visibility pass right away, so the button state is
        // set as soon as the component wakes.
        OnEnable();
        Start();
    }

    void Start()
    {
        // Below level 50 the button is hidden here, and only UpdateLevelLabel can show it later.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 50)
        {
            if(!m_AnalyzeBtn.activeSelf)
            m_AnalyzeBtn.SetActive(true);
        }
        else
        {
            m_AnalyzeBtn.SetActive(false);
        }

        SetSkillRootOtherBtnState(false);
    }

    public override void OnEnable()
    {
        // The argument is never read by SetAnalyzeBtnState, so the effect state depends only on
        // level and the tip list.
        SetAnalyzeBtnState(true);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetAnalyzeBtnState,SetAnalyzeBtnState);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetSkillRootOtherBtnState,SetSkillRootOtherBtnState);
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpRedPoint);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetAnalyzeBtnState,SetAnalyzeBtnState);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetSkillRootOtherBtnState,SetSkillRootOtherBtnState);
    }
    public override void OnDestroy()
    {
        // Unregisters every handler so the event manager keeps no delegate to this destroyed
        // component.
        OnDisable();
        m_AnalyzeBtn = null;
        m_AnaylzeEffect = null;
    }

    /// <summary>
    /// Level-up handler: it can only turn the button on at level 50 or above and never turns it
    /// off.
    /// </summary>
    private void UpdateLevelLabel()
    {
        
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 50 )
        {
            if (!m_AnalyzeBtn.activeSelf)
                m_AnalyzeBtn.SetActive(true);
        }
    }
    /// <summary>
    /// 战力分析按钮点击
    /// </summary>
    public void CombatPowetBtnOnClick()
    {
        // Debounce after BigSkillTime: with BigSkillTime 10.0 and Time.time 13.5 the gap is 3.5,
        // which is under 4, so the click does nothing.
        if (Time.time - GameManager.gameManager.PlayerDataPool.BigSkillTime < 4) return;
        
        //积累提示
        SetSkillRootOtherBtnState(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        GameManager.gameManager.UpAndRedPointManager.SelectType = UpAndRedPointManager.ESelectType.RedPoint;
        List<int> tipsIdxList = GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList;
        int btnNum = 69;
        // A list that is empty or holds exactly [100] counts as no pending tip; [3,100] does not.
        if (tipsIdxList.Count == 0 || (tipsIdxList.Count==1 && tipsIdxList[0]==100))
        { 
            // Bit 69 of FunctionOpen picks the target: RealmPanel when the bit is set, otherwise
            // ActivityUI with cache info 4 queued before it opens.
            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,btnNum))
            {

                UIManager.ShowUI(UIInfo.RealmPanel, delegate (bool bSynv, object[] vParam)
                {
                    UIManager.AddCacheUIInfo(1);
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
            }
            else
            {
                UIManager.AddCacheUIInfoToUI(UIInfo.ActivityUI, 4);
                UIManager.ShowUI(UIInfo.ActivityUI, delegate(bool bSynv, object[] vParam)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
            }
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 50)
            {
                // At level 50+ this moves 100 to the end: Remove drops the first 100, and it is
                // re-added only if no other 100 is left, so [100,3] becomes [3,100].
                tipsIdxList.Remove(100);
                if (!tipsIdxList.Contains(100))
                {
                    tipsIdxList.Add(100);
                }
            }
            // Converts the button position into the local space of the first UIRoot, then shifts
            // it left by 1.8 widths and up by half a height; a button at (0,0) with width 100 and
            // height 60 gives (-180,30).
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_AnalyzeBtn.transform.position);
            pos.x -= m_AnalyzeBtn.transform.GetComponent<UIWidget>().width*1.8f;
            pos.y += m_AnalyzeBtn.transform.GetComponent<UIWidget>().height / 2;
            GameManager.gameManager.PlayerDataPool.ChatUrlPosition = pos;
            UIManager.ShowUI(UIInfo.TopUp, delegate(bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRechargeBtn, true);
            });
        }
    }

    /// <summary>
    /// 道友积累按钮状态
    /// </summary>
    private void SetAnalyzeBtnState(bool bSet)
    {
        // Uses the same level-50 and "empty or only 100" tests as the click handler; below level
        // 50 the effect keeps whatever state it had.
        if (GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel >= 50)
        {
            List<int> tipsIdxList = GameManager.gameManager.m_UpAndRedPointManager.m_UpAndRedPointList;

            if (tipsIdxList.Count == 0 ||
                (tipsIdxList.Count == 1 && tipsIdxList[0] == 100))
            {
                if (m_AnaylzeEffect.activeSelf)
                    m_AnaylzeEffect.SetActive(false);
            }
            else
            {
                if(!m_AnaylzeEffect.activeSelf)
                    m_AnaylzeEffect.SetActive(true);
            }
        }
    }
    ///<summary>
    /// 设置迷雾海增益图标及气泡状态
    /// </summary>
    /// <param name="flag"></param>
    private void SetSkillRootOtherBtnState(bool flag)
    {
        if (m_QiPao == null) return;
        // A positive mission value hides the bubble whatever the flag says.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.OBSCURE_SEA_GO_ON_REWARD) > 0)
        {
            m_QiPao.SetActive(false);
            return;
        }
        // The bubble follows the flag only while the effect is active, and each call that shows it
        // also sends a CG_EnterCopySence message.
        if (m_AnaylzeEffect.activeSelf)
        {
            m_QiPao.SetActive(flag);
            //气泡状态同步
            if (flag)
            {
                CG_EnterCopySence data=new CG_EnterCopySence();
                NetworkSystem.Instance.SendMessage(data);
            }
        }
        else
        {
            m_QiPao.SetActive(false);
        }
    }
}
