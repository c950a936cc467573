/*
 * Shows a dictionary string in a bubble label when the show event fires, and hides it on the close
 * event or when its timer runs out. Handlers are registered only while the component is enabled,
 * and Update polls the hide time each frame.
 */
using UnityEngine;

/// <summary>
/// The story bubble of the main UI: Event_ShowStoryPaoPao shows the dictionary text it names in
/// label 0 for the seconds given, Event_CloseStoryPaoPao hides it.
/// </summary>
public class StroyPaoPaoLogic : ComponentBase
{
    private UILabel m_TextLabel;
    /// <summary>
    /// -1 means no timer; otherwise the bubble closes once Time.time reaches this value.
    /// </summary>
    private float m_fHideTime = -1f;

    public override void Awake()
    {
        // The attribute list must hold label 0; the bubble starts hidden.
        m_TextLabel = GetAttrList().m_lstLabel[0];
        m_TextLabel.gameObject.SetActive(false);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, float>(EEventType.Event_ShowStoryPaoPao, ShowPaoPao);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseStoryPaoPao, ClosePaoPao);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, float>(EEventType.Event_ShowStoryPaoPao, ShowPaoPao);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseStoryPaoPao, ClosePaoPao);
    }

    public override void Update()
    {
        if (m_fHideTime > 0 && Time.time >= m_fHideTime)
        {
            ClosePaoPao();
        }
    }

    private void ShowPaoPao(int nStrId, float fDuration)
    {
        UIManager.SetLabel(m_TextLabel, StrDictionary.GetClientDictionaryString(nStrId));
        m_TextLabel.gameObject.SetActive(true);
        // A duration of 3 at time 10 hides at 13; zero or negative keeps it open until the close
        // event.
        m_fHideTime = fDuration > 0 ? Time.time + fDuration : -1f;
    }

    private void ClosePaoPao()
    {
        m_fHideTime = -1f;
        m_TextLabel.gameObject.SetActive(false);
    }
}
