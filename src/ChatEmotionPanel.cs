using UnityEngine;

/// <summary>
/// The emotion list under the chat window's input. The chat window opens it, lifts itself by
/// the height of EmotionBg, and sorts its scroll view above the shout input (order 101) or
/// back to its own order (-1).
/// </summary>
public class ChatEmotionPanel : ComponentBase
{
    public UIWidget EmotionBg;

    private UIPanel m_ScrollPanel;
    private int m_DefaultSortingOrder;
    private ChatWindow m_ChatWindow;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        EmotionBg = attrList.m_lstGameObj[0].GetComponent<UIWidget>();
        m_ScrollPanel = attrList.m_lstGameObj[1].GetComponent<UIPanel>();
        m_DefaultSortingOrder = m_ScrollPanel != null ? m_ScrollPanel.sortingOrder : 0;
    }

    public void Init(ChatWindow chatWindow)
    {
        m_ChatWindow = chatWindow;
        SetRootObjActive(false);
    }

    public ChatWindow Owner
    {
        get { return m_ChatWindow; }
    }

    /// <summary>Sorts the emotion list at this order; -1 puts it back to its own.</summary>
    public void SetScrollViewOrder(int nOrder)
    {
        if (m_ScrollPanel == null)
        {
            return;
        }
        m_ScrollPanel.sortingOrder = nOrder < 0 ? m_DefaultSortingOrder : nOrder;
    }
}
