/*
 * Marriage process info panel. Four labels are filled from consecutive dictionary entries. Then
 * every alpha, position and scale tween under one container, plus one separate alpha tween,
 * replays from the start. Closing plays a click sound, closes the panel and fires
 * Event_CloseMarryPlayer with true.
 */
using Games;
using Shark;

public class JieHunLiuCheng : ComponentBase
{
    /// <summary>
    /// There must be exactly four labels, because Start writes to indexes 0 to 3.
    /// </summary>
    public UILabel[] Label = new UILabel[4];

    private TweenAlpha[] m_TweenAlpha;
    private TweenPosition[] m_TweenPos;
    private TweenScale[] m_TweenScale;
    private TweenAlpha m_TweenA;

    public override void Awake()
    {
        AttributeList tAttrList = transform.GetComponent<AttributeList>();
        Label[0] = tAttrList.m_lstGameObj[0].GetComponent<UILabel>();
        Label[1] = tAttrList.m_lstGameObj[1].GetComponent<UILabel>();
        Label[2] = tAttrList.m_lstGameObj[2].GetComponent<UILabel>();
        Label[3] = tAttrList.m_lstGameObj[3].GetComponent<UILabel>();

        tAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));

        // Start runs before the tweens are looked up, so the texts are set before the animation
        // replays.
        Start();

        m_TweenAlpha = tAttrList.m_lstGameObj[4].GetComponentsInChildren<TweenAlpha>();
        m_TweenPos = tAttrList.m_lstGameObj[4].GetComponentsInChildren<TweenPosition>();
        m_TweenScale = tAttrList.m_lstGameObj[4].GetComponentsInChildren<TweenScale>();
        
        for(int i = 0; i < m_TweenAlpha.Length; ++i)
        {
            m_TweenAlpha[i].ResetToBeginning();
            m_TweenAlpha[i].PlayForward();
        }

        for (int i = 0; i < m_TweenPos.Length; ++i)
        {
            m_TweenPos[i].ResetToBeginning();
            m_TweenPos[i].PlayForward();
        }

        for (int i = 0; i < m_TweenScale.Length; ++i)
        {
            m_TweenScale[i].ResetToBeginning();
            m_TweenScale[i].PlayForward();
        }

        // Object 5 must carry a TweenAlpha on itself. It is replayed separately from the tweens
        // found under object 4.
        m_TweenA = tAttrList.m_lstGameObj[5].GetComponent<TweenAlpha>();

        m_TweenA.ResetToBeginning();
        m_TweenA.PlayForward();
    }

    public void Start()
    {
        for (int i = 0; i < 4; ++i)
        {
            // Label i takes entry 34586 + i, so the labels read 34586, 34587, 34588 and 34589 in
            // order.
            Label[i].text = StrDictionary.GetClientDictionaryString(34586 + i);
        }
    }

    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.CLICK_GENERAL_BOARD);
        UIManager.CloseUI(UIInfo.JieHunLiuCheng);

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_CloseMarryPlayer, true);
    }
}
