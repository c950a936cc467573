/*
 * Shows the running scene's name as a fading banner when Event_InitMiniMapTip arrives after the
 * scene has changed and the welcome panel is closed. m_TmpRuningScene remembers the last scene the
 * banner was considered for, so repeated events in the same scene do nothing; OnTweenEnd hides the
 * banner again.
 */
using Shark;
using UnityEngine;

public class MiniMapTip : ComponentBase
{
    private int m_TmpRuningScene = -1;
    private bool m_IsShowFlag = false;
    private TweenAlpha m_TweenAlpha;
    private UILabel m_SceneName;

    public override void Awake()
    {
        m_TweenAlpha = transform.Find("BgIcon").GetComponent<TweenAlpha>();
        m_SceneName = m_TweenAlpha.transform.Find("Label").GetComponent<UILabel>();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitMiniMapTip, this.InitMiniMapTip);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitMiniMapTip, this.InitMiniMapTip);
    }

    public override void OnDestroy()
    {
        OnDisable();
        m_TweenAlpha = null;
        m_SceneName = null;
    }

    private void InitMiniMapTip()
    {
        int _runing_scene = GameManager.gameManager.RunningScene;
        // The remembered scene only advances when this check passes, so an event raised while the
        // welcome panel is open leaves the next event free to show the banner.
        if (m_TmpRuningScene != _runing_scene && GameManager.gameManager.PlayerDataPool.IsWelcomePanelClose)
        {
            m_IsShowFlag = true;
        }
        else {
            m_IsShowFlag = false;
        }
        
        if (!m_IsShowFlag) {
            return;
        }

        m_TmpRuningScene = _runing_scene;
        Tab_SceneClass _data = DataInstance<Tab_SceneClass>.Instance.GetDataById(_runing_scene);
       
        if (_data != null)
        {
            string _title = "[FFE281FF]";

            // Only scene types 0 and 1 get a banner; other types, or a missing table row, still
            // count as the scene having been seen.
            if (_data.Type == 0 || _data.Type==1)
            {
                _title +=  _data.Name;

                if(_data.PkDefault != 0)
                {
                    _title += StrDictionary.GetClientDictionaryString(1662304);
                }

                m_SceneName.text = _title;

                m_TweenAlpha.gameObject.SetActive(true);
                m_TweenAlpha.ResetToBeginning();
                m_TweenAlpha.PlayForward();
            }
        }
    }

    public void OnTweenEnd()
    {
        m_TweenAlpha.gameObject.SetActive(false);
    }
}
