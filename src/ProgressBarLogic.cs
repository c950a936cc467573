/*
 * Shows a timed progress bar driven entirely by CEventManager events. An init event with a delay
 * in milliseconds, a text and an icon starts it; Update then fills the slider each frame, and a
 * break or finish event clears the timer, hides the bar and invokes the matching callback.
 * Callbacks come from a separate event and are cleared at the end of each run, so they must be set
 * again before the next init event to take effect. After a break in a scene whose config marks it
 * as an artifact scene, a button appears that puts the main player into auto combat.
 */
using UnityEngine;
using System.Collections;

public class ProgressBarLogic : ComponentBase
{
    private GameObject root = null;

    public UISlider progesSlider;

    public UISprite m_SpriteIcon;
    public UILabel label;

    public UISprite goOnButton;

    private float m_fTotalTime = -1;
    private float m_fNowProTime = 0;
    
    public delegate void ProgressDelegate();

   
    private ProgressDelegate m_ProgressInitDelegate;
    private ProgressDelegate m_ProgressOverDelegate;
    private ProgressDelegate m_ProgressBreakDelegate;
    public override void Awake()
    {
        // IniAttr has to run first because root and goOnButton are only assigned there; the bar
        // and the button then start hidden.
        IniAttr();
        if(root.activeSelf)
            root.SetActive(false);

        if (goOnButton.gameObject.activeSelf)        
            goOnButton.gameObject.SetActive(false);
        
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void IniAttr()
    {
        root = transform.Find("Root").gameObject;
        AttributeList attributes = GetAttrList();
        // Positions in the attribute list are fixed: the first game object is the slider, the
        // first sprite is the icon and the second sprite is the go-on button; any values set on
        // these public fields are replaced.
        progesSlider = attributes.m_lstGameObj[0].GetComponent<UISlider>();
        m_SpriteIcon = attributes.m_lstSprite[0];
        label = attributes.m_lstLabel[0];
        goOnButton = attributes.m_lstSprite[1];
        var btn = goOnButton.GetComponent <UIButton>();
        
        if (btn != null)
        {
            btn.onClick.Add(new EventDelegate(OnGotoBtnClick));
        }
    }

    public void OnGotoBtnClick()
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }
    
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<float>(EEventType.Event_SetProgressBarAlpha, SetProgressBarAlpha); // 设置进度背景图的透明度
        CEventManager.Instance.RegisterEvent<int, string, string>(EEventType.Event_SetProgressBar, InitProgressBar);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BreakProgressBar, BreakProgressBar);
        CEventManager.Instance.RegisterEvent(EEventType.Event_FinishProgressBar, FinishProgressBar);
        CEventManager.Instance.RegisterEvent<ProgressDelegate, ProgressDelegate, ProgressDelegate>(EEventType.Event_SetProgressBarDelegate, SetProgressBarDelegate);
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitProgressBtn, InitBtn);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<float>(EEventType.Event_SetProgressBarAlpha, SetProgressBarAlpha); // 设置进度背景图的透明度
        CEventManager.Instance.UnRegisterEvent<int, string, string>(EEventType.Event_SetProgressBar, InitProgressBar);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BreakProgressBar, BreakProgressBar);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_FinishProgressBar, FinishProgressBar);
        CEventManager.Instance.UnRegisterEvent<ProgressDelegate, ProgressDelegate, ProgressDelegate>(EEventType.Event_SetProgressBarDelegate, SetProgressBarDelegate);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitProgressBtn, InitBtn);

    }

    public override void OnDestroy()
    {
        // Unregisters every handler so the event manager keeps no callbacks into the destroyed
        // component.
        OnDisable();
    }

    private void InitBtn()
    {
         if (goOnButton.gameObject.activeSelf)
            goOnButton.gameObject.SetActive(false);
    }
    
    private ProgressDelegate ProgressOver
    {
        get { return m_ProgressOverDelegate; }
        set { m_ProgressOverDelegate = value; }
    }
  

    private ProgressDelegate ProgressBreak
    {
        get { return m_ProgressBreakDelegate; }
        set { m_ProgressBreakDelegate = value; }
    }
    private ProgressDelegate ProgressInit
    {
        get { return m_ProgressInitDelegate; }
        set { m_ProgressInitDelegate = value; }
    }

    public override void Update()
    {
        // -1 marks an idle bar with no running timer; it is both the initial value and the value
        // CleanUp sets.
        if (m_fTotalTime == -1)
        {
            return;
        }

      
        m_fNowProTime += Time.deltaTime;
        // Fill is elapsed time over total time, clamped to 1: a 2500 ms delay gives a total of 2.5
        // s, so after 1 s the value is 0.4. Reaching 1 does not end the run; the bar stays full
        // until a finish or break event arrives.
        progesSlider.value = m_fNowProTime / m_fTotalTime > 1 ? 1 : m_fNowProTime / m_fTotalTime;
        
    }

    private void InitProgressBar(int delayTime, string text, string icon)
    {
        // Resets elapsed time before the new total is set, so a second init event restarts a
        // running bar from zero.
        CleanUp();

        m_fTotalTime = (float)delayTime / 1000;

        label.text = text;

        m_SpriteIcon.spriteName = icon;
        if (!root.activeSelf)
            root.SetActive(true);

        if (goOnButton.gameObject.activeSelf)
            goOnButton.gameObject.SetActive(false);

        if (ProgressInit != null)
        {
            ProgressInit();
        }

        // While the DestinyUI is open, this fires the alpha event with 0, which this component's
        // own SetProgressBarAlpha handles, making its panel transparent.
        if(UIManager.GetUIByUIInfo(UIInfo.DestinyUI))
            CEventManager.Instance.FireEvent<float>(EEventType.Event_SetProgressBarAlpha, 0f);
    }

    private void SetProgressBarDelegate(ProgressDelegate initDel, ProgressDelegate breakDel, ProgressDelegate overDelegate)
    {
        ProgressBreak = breakDel;
        ProgressOver = overDelegate;
        ProgressInit = initDel;
    }


    private void BreakProgressBar()
    {
        if (Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
            MessageTipManager.ShowTips(11408);
        Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing = false;
        // The break callback must run before OnFinish, which clears all three callbacks.
        if (ProgressBreak != null)
        {
            ProgressBreak();
        }
        CleanUp();
        OnFinish();
        var cfg = Shark.DataInstance<Shark.Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if(cfg== null){return;}
        if (cfg.IsArtifact)
        {
            // The button appears one second later through ShowButton and takes the icon of the run
            // that was broken.
            AddAndProcessCoroutine(ShowButton());    
        }
        
        
    } 

    /// <summary>
    /// 点了之后显示一会按钮前往挂机
    /// </summary>
    /// <returns></returns>
    System.Collections.IEnumerator ShowButton()
    {
        yield return new WaitForSeconds(1);
        if (!goOnButton.gameObject.activeSelf)
            goOnButton.gameObject.SetActive(true);
        goOnButton.spriteName = m_SpriteIcon.spriteName;
    }

    private void FinishProgressBar()
    {
        Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing = false;
        if (ProgressOver != null)
        {
            ProgressOver();
        }
        CleanUp();
        OnFinish();
    }

    private void CleanUp()
    {
        m_fTotalTime = -1;
        label.text = "";
        m_fNowProTime = 0;
    }

    private void OnFinish()
    {
        if(root.activeSelf)
        root.SetActive(false);

        ProgressOver = null;
        ProgressBreak = null;
        ProgressInit = null;
        GameManager.gameManager.SoundManager.StopSoundEffect(30013);
       
    }
    private void SetProgressBarAlpha(float malpha)
    {
        // Alpha is only applied while this object is active, and only to a UIPanel on the same
        // object.
        if (this != null && gameObject != null && gameObject.activeSelf)
        {
            UIPanel panel = gameObject.GetComponent<UIPanel>();
            if (panel != null)
            {
                panel.alpha = malpha;
            }
        }
    }
}
