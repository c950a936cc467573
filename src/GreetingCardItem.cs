/*
 * Draws one row of the received-card list: the sender's name in two labels, an opened or unopened
 * background, and a selected mark. CheckCardsPanel calls Init for each card while building the
 * list, and calls UpdateOpenState on every row after each selection. Clicking the row, or the
 * panel calling UpdataInfo on the top row, raises Event_GreetingCardSelect with this row's card.
 */
using LitJson;
using Shark;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 贺卡Item
/// </summary>
internal class GreetingCardItem : ComponentBase
{
    /// <summary>
    /// Set only by Init; while it is null, UpdateOpenState does nothing.
    /// </summary>
    private SMDGreetingCard m_Data;
    private GameObject m_OpenedMark;     //打开背景
    private GameObject m_ClosedMark;     //未打开背景
    private GameObject m_SelectedMark;   //被选择标识

    private UILabel m_SenderName1;   //贺卡发送者名字  打开或关闭状态显示的名字
    private UILabel m_SenderName2;    //贺卡发送者名字

    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// 组件控件初始化
    /// </summary>
    private void InitInspector()
    {
        AttributeList AttrList = GetAttrList();
        List<GameObject> tempList = AttrList.m_lstGameObj;
        m_OpenedMark = tempList[0];
        m_ClosedMark = tempList[1];
        m_SelectedMark = tempList[2];

        m_SenderName1 = AttrList.m_lstLabel[0];
        m_SenderName2 = AttrList.m_lstLabel[1];
        // The click handler goes on the UIButton of the row's own GameObject, so the row prefab
        // must carry one.
        gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="vData"></param>
    public void Init(SMDGreetingCard vData)
    {
        // Rows are reused from a pool, so a leftover selected mark is cleared first.
        m_SelectedMark.SetActive(false);
        m_Data = vData;
        m_SenderName1.text = vData.SenderName;
        m_SenderName2.text = vData.SenderName;
        m_OpenedMark.SetActive(m_Data.IsOpened);
        m_ClosedMark.SetActive(!m_Data.IsOpened);
    }

    /// <summary>
    /// 更新标记状态
    /// </summary>
    /// <param name="vData"></param>
    public void UpdateOpenState(SMDGreetingCard vData)
    {
        if (m_Data != null)
        {
            // Finds the entry with the same Guid in PlayerDataPool.GreetingCardList and copies its
            // IsOpened. If no entry matches, the row keeps its old flag.
            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.GreetingCardList.Count; i++)
            {
                if (GameManager.gameManager.PlayerDataPool.GreetingCardList[i].Guid == m_Data.Guid)
                {
                    m_Data.IsOpened = GameManager.gameManager.PlayerDataPool.GreetingCardList[i].IsOpened;
                }
            }
            m_OpenedMark.SetActive(m_Data.IsOpened);
            m_ClosedMark.SetActive(!m_Data.IsOpened);
            // Only the row whose Guid matches the passed card shows the selected mark.
            m_SelectedMark.SetActive(vData.Guid == m_Data.Guid);
        }
    }

    /// <summary>
    /// item按钮点击方法
    /// </summary>
    public void ItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        UpdataInfo();
    }

    /// <summary>
    /// 唤起主界面进行信息刷新
    /// </summary>
    public void UpdataInfo()
    {
        // The mark is set before the event fires; the panel's handler then resets the marks on all
        // rows through UpdateOpenState.
        m_SelectedMark.SetActive(true);
        CEventManager.Instance.FireEvent(EEventType.Event_GreetingCardSelect, m_Data);
    }
}
