/*
 * Shows a combat power gain popup after a delay. Event_CombatPower stores the start and added
 * values along with a start time. Update, driven by the component's update timer, waits
 * CombatPowerDelayTime seconds, plays the tween and effect, then hides the popup a few ticks
 * later. MyPlayFinish clears the honor data's IsCombatPowerOnShow flag and lets pending
 * achievement notices continue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CombatPower : ComponentBase
{
    public UILabel m_labelTotalCombatPower = null;
    public GameObject m_CombatRoot;
    UISprite m_CombatBg;
    GameObject m_EffectRoot;
    TweenText m_TweenText;

    bool m_bShow = false;
    bool m_bClose = false;
    float m_CloseTime = 0;
    float m_DelayTime = 0;

    float m_StartTime = 0;
    long StartValue;
    long AddValue;
    public override void Awake()
    {
        AttributeList vAL = GetAttrList();
        m_labelTotalCombatPower = vAL.m_lstLabel[0];
        m_CombatRoot = vAL.m_lstGameObj[0];
        m_EffectRoot = vAL.m_lstGameObj[1];
        m_CombatBg = vAL.m_lstSprite[0];
        // Registers the Event_CombatPower handler.
        Start();
        m_CombatRoot.SetActive(false);
        m_TweenText = m_labelTotalCombatPower.gameObject.GetComponent<TweenText>();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void Start()
    {
        CEventManager.Instance.RegisterEvent<long, long>(EEventType.Event_CombatPower, ShowCombatPowerAnimation);
    }

    public override void Update()
    {
        if (!m_bShow) return;
        // Fires once per show: when the delay has passed, the popup plays and m_bClose starts a
        // tick count.
        if (Time.time - m_StartTime > m_DelayTime&& m_bClose == false)
        {
            ShowCombatPowerAnimation2(StartValue, AddValue);
            m_bClose = true;
            m_CloseTime = 0;
        }
        if (m_bClose == false) return;
        // m_CloseTime counts Update calls, not seconds. Counting the call that played the popup as
        // 1, it reaches 3 on the third call and the popup hides, with the label reset to "0" for
        // the next parse.
        m_CloseTime++;
        if (m_CloseTime > 2)
        {
            m_labelTotalCombatPower.text = "0" ;
            m_CombatRoot.SetActive(false);
            m_bClose = false;
            m_bShow = false;
        }
    }

    //重新启用时恢复消息处理
    public override void OnEnable()
    {
        // Removing first keeps the handler from being registered twice, since Start has already
        // registered it.
        CEventManager.Instance.UnRegisterEvent<long, long>(EEventType.Event_CombatPower, ShowCombatPowerAnimation);
        CEventManager.Instance.RegisterEvent<long, long>(EEventType.Event_CombatPower, ShowCombatPowerAnimation);
    }

    //注销消息处理
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<long, long>(EEventType.Event_CombatPower, ShowCombatPowerAnimation);
    }

    //手动销毁
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// 播放战斗力变化动画
    private void ShowCombatPowerAnimation(long nStartValue, long nAddValue)
    {
        // A zero start value or a non-positive gain is ignored.
        if (nStartValue == 0 || nAddValue <= 0) return;
        //记录当前战斗力,并播放滚动动画
        m_DelayTime = GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime;
        // Only a delay of 3 seconds or less raises IsCombatPowerOnShow here; MyPlayFinish lowers
        // it again.
        if(m_DelayTime <= 3)
        {
            // 从领工资等其他领奖界面返回 造成战力显示无法继续往下显示   如果延迟时间足够长 其他显示先显示个一段时间
            GameManager.gameManager.PlayerDataPool.HonorData.IsCombatPowerOnShow = true;
        }
        StartValue = nStartValue;
        AddValue = nAddValue;
        m_bShow = true;
        // A new event while waiting restarts the delay with the latest values.
        m_StartTime = Time.time;      
        m_bClose = false;
    }

    private void ShowCombatPowerAnimation2(long nStartValue, long nAddValue)
    {
        if (nStartValue == 0 || nAddValue <= 0) return;

        int nOldCP = 0;
        // The tween starts from the number currently in the label, or 0 if it does not parse, and
        // ends at that number plus the gain.
        int.TryParse(m_labelTotalCombatPower.text, out nOldCP);
        {
            m_TweenText.from = nOldCP;
            m_TweenText.to = nOldCP + nAddValue;
            m_TweenText.ResetToBeginning();
            m_TweenText.PlayForward();
        }

        m_CombatRoot.SetActive(false);

        //记录初始位置
        Vector3 vPos = m_labelTotalCombatPower.transform.localPosition;

        //恢复默认缩放
        Vector3 vOldScal = Vector3.one;
        m_labelTotalCombatPower.transform.localPosition = vPos;

        //显示
        m_labelTotalCombatPower.text = nAddValue.ToString();
        m_CombatRoot.SetActive(true);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22005);

        m_EffectRoot.transform.localScale = vOldScal;

        // After 1.15 s, achievement notices resume, either through the AchievementNotify UI
        // callback or by firing Event_ContinueShowNewAchv directly.
        AddAndProcessCoroutine(MyPlayFinish());
    }

    IEnumerator MyPlayFinish()
    {
        //等待动画
        yield return new WaitForSeconds(1.15f);
        var data = GameManager.gameManager.PlayerDataPool.HonorData;
        data.IsCombatPowerOnShow = false;
        if (!data.IsOnNotifying && data.IsShouldNotifyNewAchv())
        {
            UIManager.ShowUI(UIInfo.AchievementNotify, delegate(bool b, object[] objs)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ContinueShowNewAchv);
            });
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ContinueShowNewAchv);
        }
    }
}
