/*
 * Runs a gift-sending panel: it lists giftable backpack items on a common tab and a special tab,
 * lets the player pick a count per item, shows progress toward a five-item limit and sends the
 * chosen items to one selected friend through FriendManager. Awake binds widgets from
 * AttributeList by fixed index, builds the people-list helper and calls OnEnable, which rebuilds
 * both gift grids and subscribes to CEventManager events; OnDisable clears the picks and
 * unsubscribes. The target friend's guid arrives through events or DoSendGiftTroubleOperation and
 * is read by the bar, the click handlers and the send button. The click handlers keep one
 * dictionary per tab, and SendGiftBtnOnClick sends the one that belongs to the visible tab.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;

public class SendGiftPanelLogic : ComponentBase
{
    /// <summary>
    /// Filled by CommonItemBtnOnClick and CommonItemSubBtnOnClick, and summed by
    /// GetCacheCommonGiftCount; a key stays in place with value 0 after its count is lowered to
    /// zero.
    /// </summary>
    private Dictionary<int, int> m_CacheCommonGiftDict = new Dictionary<int, int>();//常规礼物id对应发送的数量
    /// <summary>
    /// Filled by SpecialItemBtnOnClick and SpecialItemSubBtnOnClick; as with the common dictionary,
    /// a key lowered to zero keeps a 0 value rather than being removed.
    /// </summary>
    private Dictionary<int, int> m_CacheSpecicalGiftDict = new Dictionary<int, int>();//特殊礼物id对应发送的数量
    /// <summary>
    /// Guid of the friend who receives the gifts; 0 until SetCacheGuid or
    /// DoSendGiftTroubleOperation sets it, and passed to GetSendItemCount, SendItem and SendGift.
    /// </summary>
    private long m_CacheTargetGuid = 0;

    private UIGrid m_CommonGiftGrid;
    private UIGrid m_SpecicalGiftGrid;

    private UICustomWrapContent m_PeopleWrapContent;
    private Transform m_PeopleWrapContentTr;

    /// <summary>
    /// Empty nodes made in Awake and passed with the grid to NGUITools.HideChildren and GetChild,
    /// 01 for the common grid and 02 for the special grid.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    private UIScrollView m_CommonGiftScrollView;
    private UIScrollView m_SpecialGiftSrcollView;
    private UIScrollView m_SelectPeopleScrollView;

    private UIProgressBar m_Bar;
    private UILabel m_BarLabel;

    private UILabel m_InputLabel;
    private GameObject m_GiftObj;

    private GameObject m_FriendPanel;

    private GameObject m_AddFriendPanel;

    private GameObject m_SendMessagePanel;

    private GameObject m_SendGiftPanel;

    private GameObject m_CloseBtn;

    private GameObject m_CommonGiftBtn;

    private GameObject m_SpecialGiftBtn;

    private GameObject m_CommonGiftPanel;

    private GameObject m_SpecialGiftPanel;

    private UIWrapContentHelper m_PeopleWrapContentHelper;

    private void SetAttributes()
    {
        // Slots are read by fixed position, so the prefab's AttributeList must keep this order:
        // objects 0 to 18, and buttons 0 to 2 for the common tab, the special tab and send.
        AttributeList attributes = gameObject.GetComponent<AttributeList>();
        m_CommonGiftGrid = attributes.m_lstGameObj[0].GetComponent<UIGrid>();
        m_SpecicalGiftGrid = attributes.m_lstGameObj[1].GetComponent<UIGrid>();
        m_PeopleWrapContent = attributes.m_lstGameObj[2].GetComponent<UICustomWrapContent>();
        m_PeopleWrapContentTr = m_PeopleWrapContent.transform;
        m_CommonGiftScrollView = attributes.m_lstGameObj[3].GetComponent<UIScrollView>();
        m_SpecialGiftSrcollView = attributes.m_lstGameObj[4].GetComponent<UIScrollView>();
        m_SelectPeopleScrollView = attributes.m_lstGameObj[5].GetComponent<UIScrollView>();

        m_Bar = attributes.m_lstGameObj[6].GetComponent<UIProgressBar>();
        m_BarLabel = attributes.m_lstGameObj[7].GetComponent<UILabel>();

        m_InputLabel = attributes.m_lstGameObj[8].GetComponent<UILabel>();

        m_GiftObj = attributes.m_lstGameObj[9];
        m_FriendPanel = attributes.m_lstGameObj[10];
        m_AddFriendPanel = attributes.m_lstGameObj[11];
        m_SendMessagePanel = attributes.m_lstGameObj[12];
        m_SendGiftPanel = attributes.m_lstGameObj[13];
        m_CloseBtn = attributes.m_lstGameObj[14];
        m_CommonGiftBtn = attributes.m_lstGameObj[15];
        m_SpecialGiftBtn = attributes.m_lstGameObj[16];
        m_CommonGiftPanel = attributes.m_lstGameObj[17];
        m_SpecialGiftPanel = attributes.m_lstGameObj[18];


        attributes.m_lstUIButton[0].onClick.Add(new EventDelegate(CommomGiftBtnOnClick));
        attributes.m_lstUIButton[1].onClick.Add(new EventDelegate(SpecialGiftBtnOnClick));

        attributes.m_lstUIButton[2].onClick.Add(new EventDelegate(SendGiftBtnOnClick));
        
        // Each row of the people list gets a FriendItem up front, so SetNotSelect and
        // UpdateGiftPeople can read Guid and IsSelect from any child.
        for (int i = 0; i < m_PeopleWrapContentTr.childCount; i++)
        {
            var obj = m_PeopleWrapContentTr.GetChild(i).gameObject;
            this.CheckAndAddComp<FriendItem>(obj);
        }
    }

    public override void Awake()
    {
        SetAttributes();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        m_Bar.value = 0f;
        m_CacheCommonGiftDict.Clear();
        m_CacheSpecicalGiftDict.Clear();
        // The helper calls OnRenderWrapContentPeople with a row object and its index whenever it
        // draws a row.
        m_PeopleWrapContentHelper = UIWrapContentHelper.Create(m_PeopleWrapContent);
        m_PeopleWrapContentHelper.OnRenderEvent = OnRenderWrapContentPeople;
        // Called directly so the grids are built and the events subscribed as soon as the widgets
        // are bound.
        OnEnable();
    }

    public override void OnEnable()
    {
        UpdateAllGift();
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_DoSendGiftTroubleOperation,
            DoSendGiftTroubleOperation);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAllGift, UpdateAllGift);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ClearCacheGift, ClearCacheGift);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSendItemCount, UpdateSendItemCount);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JumoToFriendPanel, JumoToFriendPanel);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_SetSelectPeopleGuid, SetCacheGuid);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetNotSelectPeople, SetNotSelect);
    }

    public override void OnDisable()
    {
        // Clear runs first, so the picked counts and the bar never carry over to the next time the
        // panel opens.
        Clear();
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_DoSendGiftTroubleOperation,
            DoSendGiftTroubleOperation);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAllGift, UpdateAllGift);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ClearCacheGift, ClearCacheGift);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSendItemCount, UpdateSendItemCount);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JumoToFriendPanel, JumoToFriendPanel);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_SetSelectPeopleGuid, SetCacheGuid);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetNotSelectPeople, SetNotSelect);
    }

    public override void OnDestroy()
    {
        // Teardown on destroy repeats the OnDisable path: clear the picks and unsubscribe.
        OnDisable();
    }

    public void SetCacheGuid(long lGuid)
    {
        m_CacheTargetGuid = lGuid;
    }

    public void RefreshPeople()
    {
        // The scroll goes back to the start before the row count changes. The count is
        // GiftList.Count, or 0 when GiftList is empty or RecentList is null.
        m_PeopleWrapContentHelper.ResetScroll(); 
        if (GameManager.gameManager.FriendManager.RecentList == null ||
            GameManager.gameManager.FriendManager.GiftList.Count == 0)
        {
            m_PeopleWrapContentHelper.Refresh(0);
        }
        else
        {
            m_PeopleWrapContentHelper.Refresh(GameManager.gameManager.FriendManager.GiftList.Count);
        }
    }

    private void OnRenderWrapContentPeople(GameObject gameObj, int idx)
    {
        var friendList = GameManager.gameManager.FriendManager.GiftList;
        if (friendList.Count > 0)
        {
            // Rows are drawn newest-last first: with 3 entries, idx 0 shows entry 2 and idx 2
            // shows entry 0.
            var r = friendList[friendList.Count - 1 - idx];
            // Group-line entries do not bind their row to a FriendItem.
            if (r.Type != (int)EFriendType.GroupLine)
            {
                var item = this.CheckAndAddComp<FriendItem>(gameObj);
                item.SetFriendItem(r);
            }
        }
    }

    public void SetNotSelect()
    {
        // Only the row objects' highlight is cleared here; the IsSelect flags on the FriendManager
        // data are reset by SetAllSelectFalse instead.
        for (int i = 0; i < m_PeopleWrapContentTr.childCount; i++)
        {
            var m_FriendItem=this.CheckAndAddComp<FriendItem>(m_PeopleWrapContentTr.GetChild(i).gameObject);
            m_FriendItem.IsSelect = false;
            m_FriendItem.UpdateIsSelectStatus();
        }
    }
    /// <summary>
    /// Prepares a send to friend lGuid. It hides the message and friend panels, makes lGuid the
    /// target, adds that friend to GiftList marked as selected, redraws the people list with that
    /// row highlighted and refreshes the bar.
    /// </summary>
    public void DoSendGiftTroubleOperation(long lGuid)
    {
        // The event is ignored while this panel's object is inactive.
        if(!gameObject.activeSelf)
            return;
        //发礼物前的操作
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBtnFalse);
        
        if (m_SendMessagePanel.activeSelf)
        {
            m_SendMessagePanel.SetActive(false);
        }

        if (m_FriendPanel.activeSelf)
        {
            m_FriendPanel.SetActive(false);
        }

        // The target, the GiftList entry and its selected flag are all set before the coroutine
        // redraws the list, so the redraw already includes this friend.
        m_CacheTargetGuid = lGuid;
        GameManager.gameManager.FriendManager.AddGiftList(lGuid);
        GameManager.gameManager.FriendManager.SetGiftListSelectTrue(lGuid);
        AddAndProcessCoroutine(UpdateGiftPeople(lGuid));
        
        // Sets the bar from what has already been sent to this friend; the local picks are not
        // included.
        UpdateSendItemCount();
    }

    private IEnumerator UpdateGiftPeople(long lGuid)
    {
        // The people list is redrawn 0.2 seconds after the request rather than in the same frame.
        yield return new WaitForSeconds(0.2f);
        RefreshPeople();
        for (int i = 0; i < m_PeopleWrapContentTr.childCount; i++)
        {
            var obj = m_PeopleWrapContentTr.GetChild(i).gameObject;
            FriendItem m_FriendItem = this.CheckAndAddComp<FriendItem>(obj);
            // Only the first row whose Guid matches is highlighted. A friend whose row is not
            // currently drawn gets no highlight from this loop.
            if (m_FriendItem.Guid == lGuid)
            {
                m_FriendItem.IsSelect = true;
                m_FriendItem.UpdateIsSelectStatus();
                break;
            }
        }
    }

    public void JumoToFriendPanel()
    {//跳到好友栏面板去
        // Acts only when the gift panel is showing and the friend panel is not, so repeated events
        // do nothing.
        if (!m_FriendPanel.activeSelf && m_SendGiftPanel.activeSelf)
        {
            m_FriendPanel.SetActive(true);
            m_SendGiftPanel.SetActive(false);
        }
    }

    public void UpdateAllGift() //刷新常规和特殊礼物面板
    {
        UpdateCommonGift();
        UpdateSpeciaGift();
    }

    public void Clear()
    {
        // Unlike ClearCacheGift, this also resets the bar to zero progress.
        m_CacheCommonGiftDict.Clear();
        m_CacheSpecicalGiftDict.Clear();
        m_Bar.value = 0;
        m_BarLabel.text = "0/5";
    }

    public void ClearCacheGift()
    {
        m_CacheCommonGiftDict.Clear();
        m_CacheSpecicalGiftDict.Clear();
    }

    public void UpdateSendItemCount()
    {
        //更新赠送个数
        int count = GameManager.gameManager.FriendManager.GetSendItemCount(m_CacheTargetGuid);
        // The bar fills in fifths of the daily-style cap of five: 3 already sent gives value 0.6
        // and the label "3/5".
        m_Bar.value = count / 5f;
        m_BarLabel.text = count + "/5";
    }

    public void UpdateCommonGift()
    {
        // Rebuilds the common grid from the backpack: existing children are hidden, then one
        // object per gift is taken from NGUITools.GetChild with m_GiftObj as the template.
        List<GiftBase> GiftList = GetCommonGiftList();
        NGUITools.HideChildren(m_CommonGiftGrid, itemRoot01);
        if (GiftList.Count > 0)
        {
            for (int i = 0; i < GiftList.Count; i++)
            {
                GameObject obj = NGUITools.GetChild(m_CommonGiftGrid.gameObject, itemRoot01, m_GiftObj);
                GiftItem m_GiftItem = this.CheckAndAddComp<GiftItem>(obj);
                m_GiftItem.SetGiftInfo(GiftList[i]);
                // Lets a drag that starts on a gift scroll the common list.
                UIDragScrollView m_DragScrollView = obj.GetComponent<UIDragScrollView>();
                if (m_DragScrollView == null)
                {
                    m_DragScrollView = obj.AddComponent<UIDragScrollView>();
                }
                m_DragScrollView.scrollView = m_CommonGiftScrollView;
                // Handlers are assigned, not added, so rebuilding the grid replaces a reused
                // object's old handler instead of stacking a second one.
                UIEventListener.Get(obj).onClick = CommonItemBtnOnClick;
                // The gift template must have a child named SubBtn, or Find returns null and this
                // line throws.
                UIEventListener.Get(obj.transform.Find("SubBtn").gameObject).onClick = CommonItemSubBtnOnClick;
            }
        }
        // Positions are recalculated at once so the hidden and reused children settle in order.
        m_CommonGiftGrid.RepositionNow = true;
        m_CommonGiftGrid.Reposition();
    }

    public void UpdateSpeciaGift()
    {
        // Same build as UpdateCommonGift, but uses the special list, itemRoot02, the special
        // scroll view and the special click handlers.
        List<GiftBase> GiftList = GetSpecialGiftList();
        NGUITools.HideChildren(m_SpecicalGiftGrid, itemRoot02);
        if (GiftList.Count > 0)
        {
            for (int i = 0; i < GiftList.Count; i++)
            {
                GameObject obj = NGUITools.GetChild(m_SpecicalGiftGrid.gameObject, itemRoot02, m_GiftObj);
                GiftItem m_GiftItem = this.CheckAndAddComp<GiftItem>(obj);
                m_GiftItem.SetGiftInfo(GiftList[i]);
                UIDragScrollView m_DragScrollView = obj.GetComponent<UIDragScrollView>();
                if (m_DragScrollView == null)
                {
                    m_DragScrollView = obj.AddComponent<UIDragScrollView>();
                }
                m_DragScrollView.scrollView = m_SpecialGiftSrcollView;
                
                UIEventListener.Get(obj).onClick = SpecialItemBtnOnClick;
                
                UIEventListener.Get(obj.transform.Find("SubBtn").gameObject).onClick = SpecialItemSubBtnOnClick;
            }
        }
        m_SpecicalGiftGrid.RepositionNow = true;
        m_SpecicalGiftGrid.Reposition();
    }
    private List<GiftBase> GetCommonGiftList()
    {
        // Common gifts are items whose row has CanGift, that the backpack holds, and that have no
        // Tab_ItemGiftBase row; any item with that row is shown only on the special tab.
        List<GiftBase> GiftList = new List<GiftBase>();
        List<Tab_CommonItem> TabIdList = DataInstance<Tab_CommonItem>.Instance.ListData;
        List<Tab_ItemGiftBase> GiftBaselist = DataInstance<Tab_ItemGiftBase>.Instance.ListData;
        
        string sIcon = string.Empty; //图标
        for (int i = 0; i < TabIdList.Count; i++) //常规道具
        {
            sIcon = string.Empty;
            Tab_CommonItem m_Tab_CommonItem = TabIdList[i];
            // Icon choice: with a per-sex row, Sex 1 takes MenIcon and any other value takes
            // WomenIcon; with no such row, the item's own Icon is used.
            Tab_CommonItemDataAboutSex sex = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(m_Tab_CommonItem.Id);
            if (sex != null)
            {
                if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)
                {//男性
                    sIcon = sex.MenIcon;
                }
                else
                {
                    sIcon = sex.WomenIcon;
                }
            }
            else
            {
                sIcon = m_Tab_CommonItem.Icon;
            }
            bool m_IsHasInSpecial = false;//是否已经有此道具加入特殊道具，如果有则不添加入常规道具
            // Linear scan of the gift-base table for this id; it stops at the first match.
            for (int j = 0; j < GiftBaselist.Count; j++)
            {
                if (GiftBaselist[j].Id == m_Tab_CommonItem.Id)
                {//已有此id
                    m_IsHasInSpecial = true;
                    break;
                }
            }
            if (m_Tab_CommonItem.CanGift && GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(m_Tab_CommonItem.Id) != null && !m_IsHasInSpecial)
            {
                var vGiftBase = new GiftBase(sIcon,GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(m_Tab_CommonItem.Id),m_Tab_CommonItem.Id);
                GiftList.Add(vGiftBase);
            }
        }
        
        return GiftList;
    }

    private List<GiftBase> GetSpecialGiftList()
    {
        // Every gift-base row that has a Tab_CommonItem row is listed, whether or not it is owned;
        // rows without a common-item row are skipped.
        List<GiftBase> GiftList = new List<GiftBase>();
        List<Tab_ItemGiftBase> GiftBaselist = DataInstance<Tab_ItemGiftBase>.Instance.ListData;
        string sIcon = string.Empty; //图标
        for (int i = 0; i < GiftBaselist.Count; i++) //特殊道具
        {
            GiftBase m_GiftInfo = null;
            Tab_ItemGiftBase TabItem = GiftBaselist[i];
            var CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(TabItem.Id);
            if (CommonItem==null)
                continue;

            sIcon = string.Empty;
            Tab_CommonItemDataAboutSex sex = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(TabItem.Id);
            if (sex != null)
            {
                if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)
                {//男性
                    sIcon = sex.MenIcon;
                }
                else
                {
                    sIcon = sex.WomenIcon;
                }
            }
            else
            {
                sIcon = CommonItem.Icon;
            }
          
            
            // An item the player does not own gets a null item, which SpecialItemBtnOnClick uses
            // to take the not-owned branch.
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(TabItem.Id) != null)
            {
                m_GiftInfo = new GiftBase(sIcon,GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(TabItem.Id),TabItem.Id);
            }
            else
            {
                m_GiftInfo = new GiftBase(sIcon,null,TabItem.Id);
            }
            
            GiftList.Add(m_GiftInfo);
        }
        return GiftList;
    }

    private int GetCacheCommonGiftCount()
    {
        // Total count picked on the common tab: {101: 2, 205: 1} gives 3.
        if (m_CacheCommonGiftDict.Count == 0)
        {
            return 0;
        }
        else
        {
            int totalCount = 0;
            foreach (var index in m_CacheCommonGiftDict.Keys)
            {
                totalCount += m_CacheCommonGiftDict[index];

            }
            return totalCount;
        }
    }

    public void SendGiftBtnOnClick()
    {
        // The visible tab decides what is sent. Only the common tab is checked against the
        // five-item limit here.
        if (m_CommonGiftPanel.activeSelf)
        {
            // If 5 have already been sent to this friend, tip 2718 is shown and nothing is sent.
            if (GameManager.gameManager.FriendManager.GetSendItemCount(m_CacheTargetGuid) == 5)
            {
                MessageTipManager.ShowTips(2718);
                return;
            }
            // With no common picks, tip 2717 is shown; otherwise the whole dictionary goes to
            // SendItem.
            if (m_CacheCommonGiftDict.Count == 0)
            {
                MessageTipManager.ShowTips(2717);
                return;
            }
            else
            	GameManager.gameManager.FriendManager.SendItem(m_CacheTargetGuid, m_CacheCommonGiftDict);
        }
        else if (m_SpecialGiftPanel.activeSelf)
        {
            // With no special picks, tip 2721 is shown instead of sending.
            if (m_CacheSpecicalGiftDict.Count == 0)
            {
                MessageTipManager.ShowTips(2721);
                return;
            }
            else
            {
                // An empty label, or one that still shows the client string 2003187, is sent as an
                // empty message.
                if (string.IsNullOrEmpty(m_InputLabel.text) ||
                    m_InputLabel.text.Equals(StrDictionary.GetClientDictionaryString(2003187)))
                {
                    GameManager.gameManager.FriendManager.SendGift(m_CacheTargetGuid, m_CacheSpecicalGiftDict, "");
                }
                else
                {
                    GameManager.gameManager.FriendManager.SendGift(m_CacheTargetGuid, m_CacheSpecicalGiftDict,
                        m_InputLabel.text);
                }
            }
        }
    }

    /// <summary>
    /// Adds one of this item to the common picks, within a limit of five counting both local picks
    /// and items already sent to the target.
    /// </summary>
    public void CommonItemBtnOnClick(GameObject go)
    {
        // Example: 2 already sent plus 2 picked gives 4, which is below 5, so the click is
        // accepted and the bar becomes 5/5.
        int giftCount = GetCacheCommonGiftCount() + GameManager.gameManager.FriendManager.GetSendItemCount(m_CacheTargetGuid);
        if (giftCount < 5)
        {
            GiftItem m_GiftItem = this.CheckAndAddComp<GiftItem>(go);
            var item = m_GiftItem.m_CacheItem;
            // A pick cannot exceed the player's total stock of the item; at the limit, tip 2713
            // with the item name is shown.
            if (m_GiftItem.Count == GetItemCount(item))
            {
                string tips = StrDictionary.GetClientDictionaryString(2713,item.GetName());
                MessageTipManager.ShowTips(tips);
                return;
            }
            if (!m_GiftItem.IsSelect)//如果没有被选中，则选中
            {
                m_GiftItem.IsSelect = true;//选中
                m_GiftItem.SelectIcon.SetActive(true);
                m_GiftItem.SubBtn.SetActive(true);
            }

            StringBuilder m_CacheSB = MyStrBuilder.Get();
            // The count goes up before it is shown, so the label reads the new value over the
            // stock, such as "2/7".
            m_CacheSB.Append(++m_GiftItem.Count);
            m_CacheSB.Append("/");
            m_CacheSB.Append(GetItemCount(item));
            string sCount = m_CacheSB.ToString();
            MyStrBuilder.Recycle(m_CacheSB);

            m_GiftItem.CountLabel.text = sCount;

            // The dictionary stores the item's running count, not a delta, so repeated clicks
            // overwrite the same key.
            if (!m_CacheCommonGiftDict.ContainsKey(item.ItemId))
            {
                m_CacheCommonGiftDict.Add(item.ItemId, m_GiftItem.Count);
            }
            else
            {
                m_CacheCommonGiftDict[item.ItemId] = m_GiftItem.Count;
            }


            // giftCount was measured before this click, so one is added for the bar and label.
            m_Bar.value = (giftCount + 1) / 5F;

            m_CacheSB = MyStrBuilder.Get();
            m_CacheSB.Append(giftCount + 1);
            m_CacheSB.Append("/5");
            string sBar = m_CacheSB.ToString();
            MyStrBuilder.Recycle(m_CacheSB);

            m_BarLabel.text = sBar;
        }
        else
        {
            string tips = StrDictionary.GetClientDictionaryString(2715);
            MessageTipManager.ShowTips(tips);
        }
    }

    /// <summary>
    /// 获取现有的物品数目
    /// </summary>
    /// <param name="vItem">Item.</param>
    private int GetItemCount(CItem vItem)
    {
        // Sums ItemCount over every backpack entry with the same ItemId, so stacks of 3 and 4 give
        // 7.
        int iCount = 0;
        var items = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].ItemId == vItem.ItemId)
            {
                iCount += items[i].ItemCount;
            }
        }
        return iCount;
    }

    public void CommonItemSubBtnOnClick(GameObject go)
    {
        // Removes one common pick. The guard checks the total, including items already sent, not
        // this item's own count.
        int giftCount = GetCacheCommonGiftCount() + GameManager.gameManager.FriendManager.GetSendItemCount(m_CacheTargetGuid);
        if (giftCount > 0)
        {
            GiftItem m_GiftItem = this.CheckAndAddComp<GiftItem>(go);
            var item = m_GiftItem.m_CacheItem;
            // The count goes down before it is shown; at zero the item loses its selection mark
            // and its minus button.
            int count = --m_GiftItem.Count;
            if (count == 0)
            {
                m_GiftItem.IsSelect = false;
                m_GiftItem.SelectIcon.SetActive(false);
                m_GiftItem.SubBtn.SetActive(false);
            }

            StringBuilder m_CacheSB = MyStrBuilder.Get();
            m_CacheSB.Append(count);
            m_CacheSB.Append("/");
            m_CacheSB.Append(GetItemCount(item));
            string sCount = m_CacheSB.ToString();
            MyStrBuilder.Recycle(m_CacheSB);

            m_GiftItem.CountLabel.text = sCount;
            // The key is updated in place and may hold 0; it is not removed.
            m_CacheCommonGiftDict[item.ItemId]= m_GiftItem.Count;
            
            // The bar and label move back by one from the total measured before this click.
            m_Bar.value = (giftCount - 1) / 5F;

            m_BarLabel.text = (giftCount - 1) + "/5";
        }
    }

    public void SpecialItemBtnOnClick(GameObject go)
    {
        // Adds one of a special gift to the picks. Special picks have no five-item check and do
        // not move the bar.
        GiftItem m_GiftItem = this.CheckAndAddComp<GiftItem>(go);
        var item = m_GiftItem.m_CacheItem;
        // For a gift the player does not own, an item is built from the id shown in the "ItemId"
        // label, and the object's UIItemCtrl becomes the player's current ItemCtrl. int.Parse
        // throws if that label is not a number.
        if (item == null)
        {
            CItem vItem = new CItem();
            vItem.ItemId = int.Parse(go.transform.Find("ItemId").GetComponent<UILabel>().text);
            vItem.ItemGuid = -1;
            Vector3 m_Pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            m_Pos.x -= go.GetComponent<UIWidget>().width / 2;
            m_Pos.y += go.GetComponent<UIWidget>().height / 2;
            GameManager.gameManager.PlayerDataPool.ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(go);
        }
        else
        {
            // At the limit of owned stock, tip 2715 is shown and the count stays the same.
            if (m_GiftItem.Count == GetItemCount(item))
            {
                MessageTipManager.ShowTips(2715);
                return;
            }
            if (!m_GiftItem.IsSelect)
            {
                m_GiftItem.IsSelect = true;
                m_GiftItem.SelectIcon.SetActive(true);
                m_GiftItem.SubBtn.SetActive(true);
            }

            StringBuilder m_CacheSB = MyStrBuilder.Get();
            m_CacheSB.Append(++m_GiftItem.Count);
            m_CacheSB.Append("/");
            m_CacheSB.Append(GetItemCount(item));
            string sCount = m_CacheSB.ToString();
            MyStrBuilder.Recycle(m_CacheSB);

            m_GiftItem.CountLabel.text = sCount;


            // The special dictionary stores the item's running count, so repeated clicks overwrite
            // the same key.
            if (!m_CacheSpecicalGiftDict.ContainsKey(item.ItemId))
            {
                m_CacheSpecicalGiftDict.Add(item.ItemId, m_GiftItem.Count);
            }
            else
            {
                m_CacheSpecicalGiftDict[item.ItemId] = m_GiftItem.Count;
            }
        }
    }


    public void SpecialItemSubBtnOnClick(GameObject go)
    {
        GiftItem m_GiftItem = this.CheckAndAddComp<GiftItem>(go);

        // At zero the click is ignored, so the count never goes below 0.
        if (m_GiftItem.Count == 0)
        {
            return;
        }
        int count = --m_GiftItem.Count;
        if (count == 0)
        {
            m_GiftItem.IsSelect = false;
            m_GiftItem.SelectIcon.SetActive(false);
            m_GiftItem.SubBtn.SetActive(false);
        }

        var item = m_GiftItem.m_CacheItem;
        // The key keeps its new value even at 0, so SendGiftBtnOnClick still sees a non-empty
        // dictionary.
        m_CacheSpecicalGiftDict[item.ItemId]= m_GiftItem.Count;
        StringBuilder m_CacheSB = MyStrBuilder.Get();
        m_CacheSB.Append(count);
        m_CacheSB.Append("/");
        m_CacheSB.Append(GetItemCount(item));
        string sCount = m_CacheSB.ToString();
        MyStrBuilder.Recycle(m_CacheSB);

        m_GiftItem.CountLabel.text = sCount;
    }

    public void CloseBtnOnClick()
    {
        // Clears selection flags on the friend data, then switches back to the friend panel and
        // fires Event_CloseBtnTrue.
        SetAllSelectFalse();
        m_SendGiftPanel.SetActive(false);
        m_FriendPanel.SetActive(true);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBtnTrue);
    }

    public void SetAllSelectFalse()
    {
        //所有朋友设置未被选中
        Dictionary<long, FriendUnit> DIct = GameManager.gameManager.FriendManager.FriendDict;
        foreach (long id in DIct.Keys)
        {
            FriendUnit friend = DIct[id];
            friend.IsSelect = false;
        }

        List<FriendUnit> list = GameManager.gameManager.FriendManager.RecentList;
        for (int i = 0; i < list.Count; i++)
        {
            list[i].IsSelect = false;
        }
    }

    public void CommomGiftBtnOnClick()
    {
        // The active state of the tab buttons marks the current tab; the switch happens only when
        // the special tab is showing.
        if (!m_CommonGiftBtn.activeSelf && m_SpecialGiftBtn.activeSelf)
        {
            m_CommonGiftBtn.SetActive(true);
            m_SpecialGiftBtn.SetActive(false);

            m_CommonGiftPanel.SetActive(true);
            m_SpecialGiftPanel.SetActive(false);
        }
    }

    public void SpecialGiftBtnOnClick()
    {
        // Mirror of CommomGiftBtnOnClick: the switch happens only when the common tab is showing,
        // and it shows the special panel.
        if (m_CommonGiftBtn.activeSelf && !m_SpecialGiftBtn.activeSelf)
        {
            m_CommonGiftBtn.SetActive(false);
            m_SpecialGiftBtn.SetActive(true);

            m_CommonGiftPanel.SetActive(false);
            m_SpecialGiftPanel.SetActive(true);
        }
    }

}
