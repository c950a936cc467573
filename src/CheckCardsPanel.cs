/*
 * Shows the player's received greeting cards as a list, plus the details of one selected card with
 * resend and delete buttons. Each enable registers three event handlers and rebuilds the list from
 * PlayerDataPool.GreetingCardList, with unopened cards first. The first row then raises the select
 * event, and that event returns here in UpdateGreetingCardInfo to fill the detail area. Viewing an
 * unopened card sends a check message, and the delete button sends a delete message. The list
 * changes only when the delete and open events come back through Init and UpdateOpenState. m_Data
 * holds the shown card and is cleared on every Init.
 */
using LitJson;
using Shark;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 查看贺卡面板
/// </summary>
internal class CheckCardsPanel : ComponentBase
{
    private UIGrid m_Grid;          //物体排布组件
    private GameObject m_ItemObj;       //列表
    private GameObject m_cardInfoRoot;  //贺卡信息区域
    private GameObject m_noCard;        //没有贺卡区域
    private UILabel m_title;            //贺卡标题
    private UILabel m_content;          //贺卡信息
    private UILabel m_senderName;       //贺卡发送人名字
    private UILabel m_sendTime;         //贺卡发送时间
    private GameObject m_resendBtn;     //重新赠送按钮
    private GameObject m_deleteBtn;     //删除按钮

    /// <summary>
    /// Empty node made once in Awake and passed with the grid to NGUITools.HideChildren and
    /// GetChild whenever list rows are cleared and fetched.
    /// </summary>
    private GameObject itemRoot01;

    /// <summary>
    /// Card shown in the detail area. It stays null until a row raises the select event, and while
    /// it is null the delete button sends nothing.
    /// </summary>
    SMDGreetingCard m_Data;
    public override void Awake()  // 组件第一次加载
    {

        // The null check keeps the node from being created a second time.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        InitInspector();
        // OnEnable is called directly here, so the handlers are registered and the list is built
        // as part of the first load.
        OnEnable();
    }

    /// <summary>
    /// Unity生命周期：每次激活时调用
    /// </summary>
    public override void OnEnable()
    {
        #region 事件注册
        // These handlers are removed in OnDisable with the same delegates, so they respond only
        // while the panel is active.
        CEventManager.Instance.RegisterEvent<SMDGreetingCard>(EEventType.Event_GreetingCardSelect, UpdateGreetingCardInfo);
        // A delete event rebuilds the whole list through Init, which also drops the current
        // selection.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCheckCardPanelForDelete, Init);
        // An open event does not rebuild the list; it only refreshes the marks on the existing
        // rows.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCheckCardPanelForOpen, UpdateOpenState);
        #endregion

        Init();
    }

    /// <summary>
    /// Unity生命周期：每次关闭时调用
    /// </summary>
    public override void OnDisable()
    {
        #region 取消事件注册
        CEventManager.Instance.UnRegisterEvent<SMDGreetingCard>(EEventType.Event_GreetingCardSelect, UpdateGreetingCardInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCheckCardPanelForDelete, Init);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCheckCardPanelForOpen, UpdateOpenState);
        #endregion
    }

    /// <summary>
    /// 组件控件初始化
    /// </summary>
    private void InitInspector()
    {
        AttributeList AttrList = GetAttrList();
        List<GameObject> tempList = AttrList.m_lstGameObj;
        // The indices must follow the order of the prefab's attribute list: 0 grid, 1 row
        // template, 2 detail area, 3 resend, 4 delete, 5 empty hint.
        m_Grid = tempList[0].GetComponent<UIGrid>();
        m_ItemObj = tempList[1];
        m_cardInfoRoot = tempList[2];
        m_resendBtn = tempList[3];
        m_deleteBtn = tempList[4];
        m_noCard = tempList[5];

        m_title = AttrList.m_lstLabel[0];
        m_content = AttrList.m_lstLabel[1];
        m_senderName = AttrList.m_lstLabel[2];
        m_sendTime = AttrList.m_lstLabel[3];

        AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickResendBtn));
        AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickDeleteBtn));
    }
    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        // Both areas are hidden first. InitCardList then turns on one of them: the empty hint
        // directly, or the detail area through the first row's select event.
        m_Data = null;
        m_cardInfoRoot.SetActive(false);
        m_noCard.SetActive(false);
        InitCardList();
    }

    /// <summary>
    /// 更新贺卡打开状态
    /// </summary>
    private void UpdateOpenState()
    {
        // Passes the current selection to every grid child, so each row re-reads its open flag and
        // turns its selected mark on only if its Guid matches.
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            GreetingCardItem tempItem = this.CheckAndAddComp<GreetingCardItem>(m_Grid.GetChild(i).gameObject, true);
            tempItem.UpdateOpenState(m_Data);
        }
    }

    /// <summary>
    /// 初始化贺卡列表
    /// </summary>
    private void InitCardList()
    {
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);

        //读取保存的贺卡信息并展示
        List<SMDGreetingCard> tempStrList = GameManager.gameManager.PlayerDataPool.GreetingCardList;
        GreetingCardItem tempFirstCardItem = null;
        // Ordering by a bool puts false first, so unopened cards come before opened ones, then by
        // Type ascending. For example, [opened T1, unopened T2, unopened T1] becomes [unopened T1,
        // unopened T2, opened T1].
        tempStrList = tempStrList.OrderBy(card => card.IsOpened).ThenBy(card => card.Type).ToList();        
        if (tempStrList != null && tempStrList.Count != 0)
        {
            for (int i = 0; i < tempStrList.Count; i++)
            {
                GameObject tempCard = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemObj);
                // The row's name is set to the card Guid.
                tempCard.name = tempStrList[i].Guid.ToString();

                GreetingCardItem tempItem = this.CheckAndAddComp<GreetingCardItem>(tempCard, true);
                tempItem.Init(tempStrList[i]);
                if (i == 0)
                    tempFirstCardItem = tempItem;
            }
            // Auto-selects the top row. This fires Event_GreetingCardSelect, which lands in
            // UpdateGreetingCardInfo.
            tempFirstCardItem.UpdataInfo();
            m_Grid.Reposition();
        }
        else
        {
            m_noCard.SetActive(true);
        }
    }

    /// <summary>
    /// 更新贺卡信息
    /// </summary>
    /// <param name="vData"></param>
    private void UpdateGreetingCardInfo(SMDGreetingCard vData)
    {
        // A null selection is ignored, and the previous details stay on screen.
        if (vData == null)
        {
            return;
        }
        m_Data = vData;
        m_title.text = StrDictionary.GetClientDictionaryString(30007042, vData.ReceiverName);  //XXX的贺卡
        m_content.text = vData.Content;
        m_senderName.text = vData.SenderName;
        // Multiplying by 10000 turns a millisecond count into DateTime ticks (100 ns each), so
        // Time is read as milliseconds since year 1. For example, 1000 gives 10,000,000 ticks,
        // which is one second.
        m_sendTime.text = new DateTime(vData.Time * 10000).ToString(StrDictionary.GetClientDictionaryString(60000005));
        m_cardInfoRoot.SetActive(true);
        m_noCard.SetActive(false);

        //如果贺卡没有打开，则发消息打开贺卡
        if (!vData.IsOpened)
        {
            CG_CheckGreetingCard msg = new CG_CheckGreetingCard();
            msg.Guid = (int)m_Data.Guid;
            NetworkSystem.Instance.SendMessage(msg);
        }
        // Resend is shown only for Type 2. The delete button sits at x 120 for Type 1 and at x -13
        // for every other type, with y fixed at -227.
        m_resendBtn.SetActive(vData.Type == 2);
        m_deleteBtn.transform.localPosition = new Vector3(vData.Type == 1 ? 120 : -13, -227, 0);
        UpdateOpenState();
    }

    /// <summary>
    /// 再次发送按钮
    /// </summary>
    public void OnClickResendBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // Only raises the event; this panel does nothing else for a resend.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSendCardUI);
    }

    /// <summary>
    /// 删除按钮
    /// </summary>
    public void OnClickDeleteBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // The click sound plays even when no card is selected.
        if (m_Data == null)
        {
            return;
        }
        CG_DeleteGreetingCard msg = new CG_DeleteGreetingCard();
        msg.Guid = (int)(m_Data.Guid);
        // The list is not changed here; it is rebuilt when Event_UpdateCheckCardPanelForDelete
        // reaches Init.
        NetworkSystem.Instance.SendMessage(msg);
    }
}
