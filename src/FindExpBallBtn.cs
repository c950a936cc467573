/*
 * A button that plays a sound and opens the find-exp-ball panel on click; the object starts
 * inactive and listens for an activation event routed to SetObjActive.
 */
using UnityEngine;

public class FindExpBallBtn : ComponentBase
{
    public override void Awake()
    {
        gameObject.SetActive(false); 
        AttributeList mBtnAttribute = GetAttrList();
        // Button slot 0 of the AttributeList is the one wired to ShowPanel.
        mBtnAttribute.m_lstUIButton[0].onClick.Add(new EventDelegate(ShowPanel));
        gameObject.SetActive(false);
        SetObjActive();
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetFindExpBallActive, SetObjActive); 
    }

    void SetObjActive()
    {
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetFindExpBallActive, SetObjActive);
    }

    void ShowPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI((int)EUIID.UIID_FindExpBall);
    }
}
