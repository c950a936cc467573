/*
 * Shows queued achievement unlocks one at a time in a fly-in popup. Each round first widens the
 * background with a width tween. StartShow then fills the labels and fades the panel with an alpha
 * tween, and OnComplete hides it, drops the head of the shared queue and calls ContinueShow for
 * the next entry; an empty queue closes the popup window. HonorData.IsOnNotifying works as the
 * busy flag between these steps, so a ContinueShow event arriving mid-round does nothing.
 */
using DG.Tweening;
using Shark;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 成就飞入提示框
/// </summary>
public class AchievementNotify : ComponentBase
{
    public GameObject m_mainPanel;
    public UISprite m_achvIcon;
    public UILabel m_achvNameLabel;
    public UILabel m_achvContentLabel;
    public UILabel m_achvPointLabel;


    private TweenAlpha m_tweenAlpha;
    private GameObject m_bg;
    private UISprite m_bgSprite;
    private TweenWidth m_tweenWidth;
    private HonorData m_honorData;
    private int m_Achvid;

    #region 接口
    public override void Awake()
    {
        m_Achvid = -1;
        SetAttributes();
    }

    private void SetAttributes()
    {
        // The attribute list must hold the panel, icon, name, content, point and background
        // objects at indices 0 to 5 in that order; the background also carries the close button
        // and the width tween.
        AttributeList attributeComponent = GetAttrList();
        List<GameObject> gameObjects = attributeComponent.m_lstGameObj;
        m_mainPanel = gameObjects[0];
        m_achvIcon = gameObjects[1].GetComponent<UISprite>();
        m_achvNameLabel = gameObjects[2].GetComponent<UILabel>();
        m_achvContentLabel = gameObjects[3].GetComponent<UILabel>();
        m_achvPointLabel = gameObjects[4].GetComponent<UILabel>();
        m_bg = gameObjects[5];
        m_bgSprite = m_bg.GetComponent<UISprite>();
        UIButton colseBtn = m_bg.GetComponent<UIButton>();
        colseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_honorData = GameManager.gameManager.PlayerDataPool.HonorData;
        // Panel and background start fully transparent, so nothing is visible until ContinueShow
        // begins a round.
        m_mainPanel.GetComponent<UIWidget>().alpha = 0;//设置透明度
        m_bgSprite.width = 200;
        m_bgSprite.alpha = 0;
        m_tweenAlpha = m_mainPanel.GetComponent<TweenAlpha>();
        m_tweenWidth = m_bg.GetComponent<TweenWidth>();
        OnEnable();
    }

    /// <summary>
    /// 继续下一个成就提示
    /// </summary>
    private void ContinueShow()
    {
        if (m_honorData == null)
        {
            return;
        }
        // A round starts only when no popup is in progress and the combat-power display is not
        // showing; ContinueShow must be triggered again, by the event or by OnComplete, once those
        // clear.
        if (m_honorData.IsOnNotifying == false&&GameManager.gameManager.PlayerDataPool.HonorData.IsCombatPowerOnShow==false)
        {
            //成就界面背景动画
            if (m_honorData.m_qeueNewAchvOnPlaying.Count > 0)
            {
                m_bgSprite.alpha = 1;
                m_honorData.IsOnNotifying = true;
                // The head id is read but left in the queue; OnComplete or OnDisable removes it
                // after the popup ends.
                m_Achvid = m_honorData.m_qeueNewAchvOnPlaying[0];

                m_tweenWidth.PlayForward();
                m_tweenWidth.ResetToBeginning();
                // StartShow runs when the width tween finishes, so the background animation
                // completes before the text appears.
                m_tweenWidth.SetOnFinished(StartShow);
            }
            else
            {
                UIManager.CloseUI(EUIID.UIAchievementNotify);
            }
        }
    }

    public void StartShow()
    {
        if (m_mainPanel.activeSelf == false)
        {
            m_mainPanel.SetActive(true);
        }
        //播放音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(21036);
        //新透明度动画
        m_tweenAlpha.PlayForward();
        m_tweenAlpha.ResetToBeginning();
        m_tweenAlpha.SetOnFinished(OnComplete);

        Shark.Tab_AchievementBase achvData = DataInstance<Shark.Tab_AchievementBase>.Instance.GetDataById(m_Achvid);
        // An unknown id still plays the fade and reaches OnComplete, but the labels keep whatever
        // the previous achievement set.
        if (achvData == null)
        {
            return;
        }
        m_achvNameLabel.text = achvData.Name;
        m_achvContentLabel.text = StrDictionary.GetClientDictionaryString(achvData.StrDictID);
        UIManager.SetSprite(m_achvIcon, achvData.Icon);
        m_achvPointLabel.text = achvData.AchievementPoint+"";
    }

    public void OnComplete()
    {
        if (m_mainPanel.activeSelf == true)
        {
            m_mainPanel.SetActive(false);
        }
        m_honorData.IsOnNotifying = false;

        // The guard keeps RemoveAt(0) off an empty queue, which can happen when OnDisable already
        // removed the head.
        if (m_honorData.m_qeueNewAchvOnPlaying.Count > 0)
            m_honorData.m_qeueNewAchvOnPlaying.RemoveAt(0);
        ContinueShow();
    }

    public void CloseBtnOnClick()
    {
        // Running the normal completion first may already start the next queued entry before the
        // other windows are closed.
        OnComplete();
        UIManager.CloseUI(EUIID.UIPopupCommonReward);
        UIManager.CloseUI(EUIID.UIPopupDragCommonReward);
        UIManager.CloseUI(EUIID.UIPopupInstanceLootInfor);
        UIManager.CloseUI(EUIID.UIMainMenu);
        UIManager.CloseUI(EUIID.UINetWorkingAnim);
        // Only when this achievement is not flagged to skip and neither the 3D click handler nor
        // the achievement window is open: the diamond window is shown with 2 cached for it, or, if
        // it is already open, the event tells it to select tab 2.
        if(!m_honorData.IsSkipThisAchievement && UIManager.GetUIByUIInfo(EUIID.UI3DModelClickHandle) == null && UIManager.GetUIByUIInfo(EUIID.UIAchievement) == null)
        {
            if(UIManager.GetUIByUIInfo(EUIID.UIDiamond)==null)
            {
                UIManager.AddCacheUIInfoToUI(EUIID.UIDiamond, 2);
                UIManager.ShowUI(EUIID.UIDiamond, (bool bSuccess, object[] objs) => {
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
            }
            else
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 2);
            }
           
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ContinueShowNewAchv, ContinueShow);
        UIManager.AddMask(UIPathData.GetUIPathData(EUIID.UIAchievementNotify));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ContinueShowNewAchv, ContinueShow);
        if (m_mainPanel.activeSelf == true)
        {
            m_mainPanel.SetActive(false);
        }
        // Disabling mid-round clears the busy flag and drops the head entry, so an interrupted
        // achievement is not shown again.
        m_honorData.IsOnNotifying = false;

        if (m_honorData.m_qeueNewAchvOnPlaying.Count > 0)
        {
            m_honorData.m_qeueNewAchvOnPlaying.RemoveAt(0);
        }

        UIManager.RemoveMask(UIPathData.GetUIPathData(EUIID.UIAchievementNotify));
    }
    #endregion
}
