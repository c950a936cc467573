/*
 * Numeric keypad that turns button clicks into events consumed by BuyOfflineCompetitionCountUI and
 * keeps no state. Digit buttons read their child label, parse it and fire
 * Event_OfflineCompetitionGetKeyBoardNum with the value. The back button fires its own event, and
 * both the submit and mask buttons fire the submit event.
 */
using Games.GlobeDefine;
using UnityEngine;
class OfflineCompetitionKeyBoard : ComponentBase
{
    /// <summary>
    /// Buttons 0–2 and 4–10 are digit keys, 3 is back, 11 is submit and 12 is the mask; changing
    /// the order in the AttributeList changes which handler each key gets.
    /// </summary>
    public override void Awake()
    {
        AttributeList uiAttr = this.GetAttrList();
        uiAttr.m_lstUIButton[0].onClick.Add(new EventDelegate(GetBuyKeyBoardNum, uiAttr.m_lstUIButton[0].gameObject));
        uiAttr.m_lstUIButton[1].onClick.Add(new EventDelegate(GetBuyKeyBoardNum, uiAttr.m_lstUIButton[1].gameObject));
        uiAttr.m_lstUIButton[2].onClick.Add(new EventDelegate(GetBuyKeyBoardNum, uiAttr.m_lstUIButton[2].gameObject));
        uiAttr.m_lstUIButton[3].onClick.Add(new EventDelegate(BuyKeyBoardBack));
        uiAttr.m_lstUIButton[4].onClick.Add(new EventDelegate(GetBuyKeyBoardNum, uiAttr.m_lstUIButton[4].gameObject));
        uiAttr.m_lstUIButton[5].onClick.Add(new EventDelegate(GetBuyKeyBoardNum, uiAttr.m_lstUIButton[5].gameObject));
        uiAttr.m_lstUIButton[6].onClick.Add(new EventDelegate(GetBuyKeyBoardNum, uiAttr.m_lstUIButton[6].gameObject));
        uiAttr.m_lstUIButton[7].onClick.Add(new EventDelegate(GetBuyKeyBoardNum, uiAttr.m_lstUIButton[7].gameObject));
        uiAttr.m_lstUIButton[8].onClick.Add(new EventDelegate(GetBuyKeyBoardNum, uiAttr.m_lstUIButton[8].gameObject));
        uiAttr.m_lstUIButton[9].onClick.Add(new EventDelegate(GetBuyKeyBoardNum, uiAttr.m_lstUIButton[9].gameObject));
        uiAttr.m_lstUIButton[10].onClick.Add(new EventDelegate(GetBuyKeyBoardNum, uiAttr.m_lstUIButton[10].gameObject));
        uiAttr.m_lstUIButton[11].onClick.Add(new EventDelegate(BuyKeyBoardSubmit));
        uiAttr.m_lstUIButton[12].onClick.Add(new EventDelegate(BuyKeyBoardMashOnClick));
        OnEnable();
    }

    public void GetBuyKeyBoardNum(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // Needs a child named "Label" with a UILabel whose text int.Parse accepts; the key's value
        // comes from that text, not from its index.
        string strClickedKeyNum = go.transform.Find("Label").GetComponent<UILabel>().text;
        int intClickedKeyNum = int.Parse(strClickedKeyNum);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_OfflineCompetitionGetKeyBoardNum, intClickedKeyNum);
    }
    public void BuyKeyBoardBack()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionGetKeyBoardBack);
    }
    public void BuyKeyBoardSubmit()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionGetKeyBoardSumbit);
    }
    /// <summary>
    /// Clicking the mask has the same effect and sound as the submit key: it hides the keypad and
    /// clears typed digits.
    /// </summary>
    public void BuyKeyBoardMashOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionGetKeyBoardSumbit);
    }

}
