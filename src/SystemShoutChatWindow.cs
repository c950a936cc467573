/*
 * Scrolls system shout messages right to left through a clipped panel. Each frame,
 * UpdateShoutMoving moves the current label and UpdateShoutMessage may start a new one. The chat
 * manager's IsSystemShout flag links the two: it is set when a message starts and cleared once the
 * label has left the panel. No message is taken while loading or while a player shout is flagged.
 */
using UnityEngine;

public class SystemShoutChatWindow : ComponentBase
{
    private AttributeList m_AttriList = null;
    private GameObject m_Main = null;
    private UIPanel m_Panel = null;
    private UILabel m_Label = null;

    private float Speed = 90;
    private float m_LeftPosX = 0;
    private Transform m_labelTr = null;
    private bool m_isOnShow = false;

    private ChatManager ChatManager
    {
        get { return GameManager.gameManager.ChatManager; }
    }

    /// <summary>
    /// Binds only once: attribute list game objects 0 and 1 are the main object and the clipping
    /// panel, and label 0 is the scrolling text.
    /// </summary>
    private void InitAttr()
    {
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            m_Main = m_AttriList.m_lstGameObj[0];
            m_Panel = m_AttriList.m_lstGameObj[1].GetComponent<UIPanel>();
            m_Label = m_AttriList.m_lstLabel[0];
            m_labelTr = m_Label.transform;
        }
    }

    public void ReSetShoutMessage(string msg)
    {
        InitAttr();
        Clear();
        UIManager.SetLabel(m_Label, msg);
    }


    private float GetEmotionPositionX(string text, string system)
    {
        float posX = -1;

        int index = text.IndexOf(system);
        posX = NGUIText.CalculatePrintedSize(text.Substring(0, index)).x;

        return posX;
    }

    /// <summary>
    /// Sets the scroll bounds from the panel. The label starts at panel x plus half the view width,
    /// and the end bound is panel x minus the full width. Example: a panel at x 0 with a 600-wide
    /// view starts the label at 300 and ends once x plus the label width drops below -600.
    /// </summary>
    private void Clear()
    {
        Vector2 vec = this.m_Panel.GetViewSize();
        float posX = this.m_Panel.transform.localPosition.x;
        m_LeftPosX = posX - vec.x;
        m_Label.transform.localPosition = new Vector3(vec.x/2+posX,0,0);
        m_Label.text = "";
    }

    public override void Awake()
    {
        InitAttr();

        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }
    
    private void Start()
    {
        Clear();
    }

    public override void Update()
    {
        UpdateShoutMoving();
        UpdateShoutMessage();
    }

    private void UpdateShoutMessage()
    {
        if(LoadingWindow.IsLoading) return;

        if (this.ChatManager.IsSystemShout)
        {
            return;
        }
        if (this.ChatManager.IsPlayerShout)
        {
            return;
        }
        ChatInfo info = ChatManager.GetSystemShoutCache();
        if (info == null)
        {
            return;
        }

        // ReSetShoutMessage moves the label back to the start point before setting the text, so
        // each message scrolls from the same place.
        this.ReSetShoutMessage(info.Contents);        
        this.ChatManager.IsSystemShout = true;
        m_isOnShow = m_Main.activeSelf;
        // The ChatInfo is recycled only after its contents have been written to the label.
        info.Recycle();
    }

    private void UpdateShoutMoving()
    {
        if(!this.ChatManager.IsSystemShout)
        {
            return;
        }

        Vector3 position = m_labelTr.localPosition;
        // The label moves 90 units per second, scaled by the frame time.
        position += Vector3.left * Speed * Time.deltaTime;
        m_labelTr.localPosition = position;
        
        if (position.x + m_Label.width < m_LeftPosX)
        {
            this.ChatManager.IsSystemShout = false;
            m_isOnShow = m_Main.activeSelf;
        }
    }

    private void ShowHideGongGao(bool bShow)
    {
        // Toggling only applies if the main object was active when the last shout started or
        // ended.
        if (!m_isOnShow) return;
        m_Main.SetActive(bShow);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowHideGongGao, ShowHideGongGao);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowHideGongGao, ShowHideGongGao);
    }
}
