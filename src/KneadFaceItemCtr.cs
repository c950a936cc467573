/*
 * Drives one category tab in the face-editing UI: clicking it plays a sound, highlights it, sends
 * its label text as the panel title and broadcasts its type and parent group. Every tab listens
 * for that broadcast and highlights itself only when it is the chosen type within the same parent
 * group, so tabs in other groups are left alone.
 */
using UnityEngine;
public class KneadFaceItemCtr : ComponentBase
{
    private GameObject m_UsualRoot;
    private GameObject m_SelectRoot;
    private UIButton m_Btn;
    private bool bIsFrist = true;
    public bool IsFrist
    {
        get
        {
            return bIsFrist;
        }
        set
        {
            bIsFrist = value;
        }
    }
    private KneadFaceType m_ParentTypeID;

    private KneadFaceType m_KneadFaceTypeID;
    public KneadFaceType KneadFaceTypeID
    {
        get
        {
            return m_KneadFaceTypeID;
        }
        set
        {
            // Maps the type number to its parent group: 3 to 7 Face, 9 Hair, 11 and up MakeUp; for
            // 0 to 2, 8 and 10 the earlier parent is kept.
            if ((int)value > 2 && (int)value < 8)
            {
                m_ParentTypeID = KneadFaceType.Face;
            }
            else if ((int)value > 8 && (int)value < 10)
            {
                m_ParentTypeID = KneadFaceType.Hair;
            }
            else if ((int)value > 10)
            {
                m_ParentTypeID = KneadFaceType.MakeUp;
            }
            m_KneadFaceTypeID = value;
        }
    }
    AttributeList attrilist;
    TweenPosition m_TweenPos;
    TweenAlpha m_TweenAlpha;
    public override void Awake()
    {
        attrilist = transform.GetComponent<AttributeList>();
        // The AttributeList must hold at least two objects, the normal and the selected look in
        // that order, and one button.
        m_UsualRoot = attrilist.m_lstGameObj[0];
        m_SelectRoot = attrilist.m_lstGameObj[1];
        m_Btn = attrilist.m_lstUIButton[0];
        m_TweenPos = transform.GetComponent<TweenPosition>();
        m_TweenAlpha = transform.GetComponent<TweenAlpha>();
        m_Btn.onClick.Add(new EventDelegate(BtnOnClickRoot));
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SelectKneadFaceItemShow, PlayTweenPosition);
        CEventManager.Instance.RegisterEvent<int, bool, int>(EEventType.Event_SelectKneadFaceItem, SelectOne);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SelectKneadFaceItemShow, PlayTweenPosition);
        CEventManager.Instance.UnRegisterEvent<int, bool, int>(EEventType.Event_SelectKneadFaceItem, SelectOne);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }
    private void PlayTweenPosition()
    {
        if (m_TweenAlpha != null)
        {
            m_TweenAlpha.ResetToBeginning();
            m_TweenAlpha.PlayForward();
        }
        if (m_TweenPos != null)
        {
            m_TweenPos.ResetToBeginning();
            m_TweenPos.PlayForward();
        }
    }

    public void BtnOnClickRoot()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        BtnOnClick();
    }

    public void BtnOnClick()
    {
        // SelectItem runs first and clears bIsFrist, so the flag broadcast below is false.
        SelectItem(true);
        string showStr = m_UsualRoot.GetComponentInChildren<UILabel>().text;
        CEventManager.Instance.FireEvent<string>(EEventType.Event_ChangeKneadFaceTitleText, showStr);
        CEventManager.Instance.FireEvent<int, bool, int>(EEventType.Event_SelectKneadFaceItem, (int)m_KneadFaceTypeID, bIsFrist, (int)m_ParentTypeID);
    }

    public void SelectItem(bool isActive)
    {
        m_SelectRoot.SetActive(isActive);
        bIsFrist = false;
    }

    public void AnthorShow()
    {
        // Re-sends the click only for the tab already highlighted, refreshing the title and the
        // group's selection.
        if (m_SelectRoot.activeSelf == true)
        {
            BtnOnClick();
        }
    }

    public void SelectOne(int typeId, bool isBool, int parentId)
    {
        // Broadcasts from another parent group are ignored, so a selection there does not clear
        // this tab.
        if (parentId != (int)m_ParentTypeID)
        {
            return;
        }
        if ((int)m_KneadFaceTypeID == typeId)
        {
            SelectItem(true);
        }
        else
        {
            SelectItem(false);
        }
    }
}
