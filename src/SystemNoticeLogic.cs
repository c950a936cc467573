/*
 * Shows cached system notices one at a time. On each update, when no notice is on screen, it pulls
 * the next notice from the chat manager. It then shows the panel, sets the label, replays the
 * slide tween from its start and records the start time. Once the configured duration has passed,
 * it hides the panel again.
 */
using UnityEngine;

class SystemNoticeLogic : ComponentBase
{
    public GameObject SystemNotice;

    public UILabel SystemNoticeLabel = null;
    public TweenPosition SystemNoticeTween = null;
    public float SystemNoticeDuration = 3;

    #region private...
    private ChatManager ChatManager
    {
        get { return GameManager.gameManager.ChatManager; }
    }

    public override void Awake()
    {
        // The child named Panel is what gets shown and hidden. Attribute list game objects 0 and 1
        // give the label and the tween, and float 0 gives the duration in seconds.
        SystemNotice = transform.Find("Panel").gameObject;

        AttributeList attrList = transform.GetComponent<AttributeList>();
        SystemNoticeLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        SystemNoticeTween = attrList.m_lstGameObj[1].GetComponent<TweenPosition>();
        SystemNoticeDuration = attrList.m_lstFloatValue[0];

        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    private void Start()
    {
        isSystemNotice = false;
    }

    public override void Update()
    {
        UpdateSystemNotice();
    }

    private bool isSystemNotice = false;
    private float SystemNoticeStartTime = 0;
    private void UpdateSystemNotice()
    {
        // While a notice is up, nothing new is pulled. After the duration it hides the panel and
        // falls through, so the next cached notice can appear in the same update.
        if (isSystemNotice)
        {
            float fTime = Time.time - SystemNoticeStartTime;
            if (fTime > SystemNoticeDuration)
            {
                isSystemNotice = false;
                UIChecker.SetActive(SystemNotice, false);
            }
            else
            {
                return;
            }
        }


        ChatInfo chatInfo = ChatManager.GetSystemNoticeCache();
        if (chatInfo == null) return;

        //show SystemNotice
        UIChecker.SetActive(SystemNotice, true);

        UIManager.SetLabel(SystemNoticeLabel, chatInfo.Contents);

        isSystemNotice = true;
        SystemNoticeTween.ResetToBeginning();
        SystemNoticeTween.PlayForward();
        SystemNoticeStartTime = Time.time;
    }
    #endregion

}
