using UnityEngine;

/// <summary>
/// One tempering (CuiLian) slot of a natal chart node: its name, icon (frame and emblem
/// sprites), star, progress bar, a lock mark, a red point and the node / slot it stands for.
/// AllowUnLock says the slot may be unlocked now; a click asks the screen to temper the slot.
/// </summary>
public class DestinyCuiLian : ComponentBase
{
    public bool AllowUnLock = false;
    public int NodeId = -1;
    public int SlotIndex = -1;
    public int Star = 0;
    public bool IsUnLocked = false;
    public string SkillIcon = string.Empty;

    private UILabel m_Name;
    private UISprite m_Icon;
    private UISprite m_Emblem;
    private UISlider m_Progress;
    private GameObject m_Lock;
    private GameObject m_RedPoint;

    public override void Awake()
    {
        m_Name = Find<UILabel>("Name");
        m_Icon = Find<UISprite>("Icon");
        m_Emblem = Find<UISprite>("Emblem");
        m_Progress = Find<UISlider>("Progress");
        Transform t = transform.Find("Lock");
        m_Lock = t != null ? t.gameObject : null;
        t = transform.Find("RedPoint");
        m_RedPoint = t != null ? t.gameObject : null;
        UIEventListener.Get(gameObject).onClick = go => OnSkillBtnClick();
    }

    private T Find<T>(string name) where T : Component
    {
        Transform t = transform.Find(name);
        return t != null ? t.GetComponent<T>() : null;
    }

    public void SetName(string name) { UIManager.SetLabel(m_Name, name); }
    public void SetStar(int nStar) { Star = nStar; }

    public void SetSprite(string icon, string emblem)
    {
        UIManager.SetSprite(m_Icon, icon);
        UIManager.SetSprite(m_Emblem, emblem);
    }

    public void SetProgress(float fProgress)
    {
        if (m_Progress != null)
        {
            m_Progress.value = Mathf.Clamp01(fProgress);
        }
    }

    public void SetSelectId(int nNodeId, int nSlotIndex)
    {
        NodeId = nNodeId;
        SlotIndex = nSlotIndex;
        if (m_RedPoint != null)
        {
            m_RedPoint.SetActive(false);
        }
    }

    /// <summary>Shows the slot as locked, waiting to be unlocked.</summary>
    public void SetUnLockState()
    {
        IsUnLocked = false;
        if (m_Lock != null)
        {
            m_Lock.SetActive(true);
        }
    }

    /// <summary>Shows the slot as unlocked, with its skill's icon.</summary>
    public void SetAlreadyUnLock(string skillIcon)
    {
        IsUnLocked = true;
        SkillIcon = skillIcon;
        AllowUnLock = false;
        if (m_Lock != null)
        {
            m_Lock.SetActive(false);
        }
        UIManager.SetSprite(m_Emblem, skillIcon);
    }

    public void ShowRedPoint()
    {
        if (m_RedPoint != null)
        {
            m_RedPoint.SetActive(true);
        }
    }

    /// <summary>Asks the destiny screen to temper this slot (the event its skill tip's button sends).</summary>
    public void OnSkillBtnClick()
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_DestinyCuiLianTipsBtnClick, SlotIndex);
    }
}
