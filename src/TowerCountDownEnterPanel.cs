/*
 * Runs a countdown overlay before play starts in a copy scene. Awake binds references, shows the
 * title only in scene class 52, registers for Event_UpdateTowerCountDownEnterPanel, runs OnEnable
 * and Start by hand, and creates a frame update timer. When the event delivers seconds and a scene
 * name, UpdateInfo sets the title and starts the count. Update then calls UpdateTime once per
 * accumulated second, which shows a digit or the start graphic and decrements m_counter. After the
 * counter passes zero the panel sends CG_ClientCopySceneReady and closes, and OnDestroy
 * unregisters the event.
 */
using UnityEngine;
using Mathf = UnityEngine.Mathf;
using Shark;

public class TowerCountDownEnterPanel : ComponentBase
{
    private UILabel m_titleLabel;
    private GameObject m_countDownContainer;
    private GameObject m_Mask;
    private int m_nLeftSeconds;
    private bool m_isOnScaling;
    private GameObject m_curNum;

    /// <summary>
    /// HideAllNums looks for container children named "0" through "16".
    /// </summary>
    private const int MAX_SECONDS = 16;

    /// <summary>
    /// These three arrays run in parallel: index i holds the label, scale tween and alpha tween of
    /// the i-th child of m_Num.
    /// </summary>
    private UILabel[] m_NumLabel;
    private TweenScale[] m_NumScale;
    private TweenAlpha[] m_NumAlpha;

    private GameObject m_Start;
    private GameObject m_Num;
    private GameObject m_NumEffect;
    
   
    public override void Awake()
    {
        SetAttributes();

        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId != 52)
        {
            m_titleLabel.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            m_titleLabel.transform.parent.gameObject.SetActive(true);
        }
        
        // The handler is registered here rather than on enable, so it stays registered until
        // OnDestroy removes it.
        HandlerOnEnable();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_titleLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_countDownContainer = attrList.m_lstGameObj[1];
        m_Mask = attrList.m_lstGameObj[2];
        m_Start = attrList.m_lstGameObj[3];
        m_Num = attrList.m_lstGameObj[4];
        m_NumEffect = attrList.m_lstGameObj[5];

        int NumCount = m_Num.transform.childCount;
        m_NumLabel = new UILabel[NumCount];
        m_NumScale = new TweenScale[NumCount];
        m_NumAlpha = new TweenAlpha[NumCount];
        for (int i = 0; i < m_Num.transform.childCount; i++)
        {
            Transform numTrans = m_Num.transform.GetChild(i);
            // Each number child needs its label as its first child and both tweens on itself; a
            // missing tween leaves null in its array slot.
            m_NumLabel[i] = numTrans.GetChild(0).GetComponent<UILabel>();
            m_NumScale[i] = numTrans.GetComponent<TweenScale>();
            m_NumAlpha[i] = numTrans.GetComponent<TweenAlpha>();
        }
        UIEventListener.Get(m_Mask).onClick = BtnOnClick;
    }

    private void Start()
    {
        // The mask is active only in running scene 55, so BtnOnClick's tip can only be triggered
        // there.
        if (GameManager.gameManager.m_RunningScene == 55)
        {
            m_Mask.SetActive(true);
        }
        else
        {
            m_Mask.SetActive(false);
        }
    }

    #region CountDown

    private void HideAllNums()
    {
        Transform child;

        // The bound is inclusive, so 17 names are checked; names with no matching child are
        // skipped.
        for (int i = 0; i <= MAX_SECONDS; i++)
        {
            child = m_countDownContainer.transform.Find(i.ToString());
            if (child != null)
            {
                child.gameObject.SetActive(false);
                child.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            }
        }
    }

    private GameObject GetCountDownTimeNumByLeftSeconds(int leftSeconds)
    {
        // Only values up to 10 are looked up; for example, 12 returns null even if a child named
        // "12" exists.
        if (leftSeconds > 10)
        {
            return null;
        }

        Transform child = m_countDownContainer.transform.Find(leftSeconds.ToString());
        if (child != null)
        {
            return child.gameObject;
        }
        return null;
    }
    #endregion

    #region timer
    private int m_counter = 0;
    private int m_timerId = -1;
    private bool m_isPlaySound = true;
    bool isStartCount = false;
    float lastTime = 0;
    private void UpdateInfo(int leftSeconds, string sceneName)
    {
        m_titleLabel.text = sceneName;
        this.m_nLeftSeconds = leftSeconds;
        StartCountDown(m_nLeftSeconds);
    }

    public override void Update()
    {
        if (!isStartCount)
            return;
        // Resetting to 0 instead of subtracting 1 drops any overshoot. After a frame that reaches
        // 1.03, the tick fires and the 0.03 is lost.
        lastTime += Time.deltaTime;
        if (lastTime >= 1)
        {
            UpdateTime();
            lastTime = 0;
        }
    }
    private void StartCountDown(int leftSeconds)
    {
        m_counter = leftSeconds;
        isStartCount = true;
        // The first tick runs at once, so the starting number appears without a one-second wait.
        // With leftSeconds 3, the panel shows 3, 2, 1, then the start graphic, and one second
        // later the counter is -1 and the panel closes.
        UpdateTime();
    }

    private void UpdateTime()
    {
        if (m_counter < 0)
        {
            // Clearing the flag stops Update from calling UpdateTime again, so the ready message
            // goes out once per count.
            isStartCount = false;
            CG_ClientCopySceneReady send = new CG_ClientCopySceneReady();
            NetworkSystem.Instance.SendMessage(send);
            ClosePanel();
            return;
        }

        UpdateCountDownTxt(m_counter);

        m_counter--;
    }

    /// <summary>
    /// 刷新倒计时显示
    /// </summary>
    /// <param name="counter"></param>
    private void UpdateCountDownTxt(int counter,bool sound = true)
    {
        // Both branches read m_counter, and UpdateTime passes that same value in as counter.
        if (m_counter == 0)
        {
            m_Num.SetActive(false);
            m_Start.SetActive(true);
            m_NumEffect.SetActive(false);
            if (sound && m_isPlaySound)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22034, 1f);
            }
        }
        else
        {
            // Switching the effect off before switching it on re-enables it on every tick; an
            // already-active object would otherwise stay unchanged.
            m_NumEffect.SetActive(false);
            m_NumEffect.SetActive(true);

            m_Num.SetActive(true);
            m_Start.SetActive(false);

            for (int i = 0; i < m_NumLabel.Length; i++)
            {
                m_NumLabel[i].text = m_counter.ToString();
                // Resetting before PlayForward makes every digit replay its scale and fade from
                // the start each second.
                m_NumScale[i].ResetToBeginning();
                m_NumScale[i].PlayForward();
                m_NumAlpha[i].ResetToBeginning();
                m_NumAlpha[i].PlayForward();
            }
            if (sound && m_isPlaySound)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22033, 1f);
            }
        }
    }

    public void OnScaleFinished()
    {
        m_isOnScaling = false;
        if (m_curNum != null)
        {
            m_curNum.SetActive(false);
        }
    }
    #endregion

    /// <summary>
    /// 关闭 Panel
    /// </summary>
    private void ClosePanel()
    {
        UIManager.CloseUI(UIInfo.TowerCountDownEnterPanel);
    }

    #region OrdinaryMethod

    public override void OnEnable()
    {
        m_isOnScaling = false;
        HideAllNums();

        // In destiny copy scenes the digits are hidden and sound is muted; nothing in this class
        // sets m_isPlaySound back to true.
        if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.m_RunningScene))
        {
            m_countDownContainer.SetActive(false);
            m_isPlaySound = false;
        }
    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, string>(EEventType.Event_UpdateTowerCountDownEnterPanel, UpdateInfo);
    }

    public override void OnDisable()
    {
        base.OnDisable();
        // Reactivating the container here means the next enable starts with it visible, and
        // OnEnable hides it again only in destiny scenes.
        if (m_countDownContainer != null)
        {
            if (!m_countDownContainer.activeSelf)
            {
                m_countDownContainer.SetActive(true);
            }
        }
    }

    public override void OnDestroy()
    {
        // Runs the disable cleanup explicitly before the event is unregistered.
        OnDisable();

        CEventManager.Instance.UnRegisterEvent<int, string>(EEventType.Event_UpdateTowerCountDownEnterPanel, UpdateInfo);
    }

    public void BtnOnClick(GameObject go)
    {
        if (GameManager.gameManager.m_RunningScene == 55)
        {
            MessageTipManager.ShowTips(1667053);
        }
    }
    #endregion
}
