/*
 * Shows the results of a treasure draw and offers buttons for further draws. On enable it sends a
 * request of type -1 and listens for the result event, which supplies parallel lists of items and
 * numbers. SetJianBaoGeTip stores those lists, picks the button group once and relabels the
 * buttons. It then either fills the grid at once, when the option toggle is on, or starts a timer
 * whose ShowItem callback reveals one item per tick. Each draw button checks the current period's
 * table rows and sets the static draw size, then either opens a confirmation box when the backpack
 * holds too few cost items or calls OnClickOK directly, which sends that size to the server.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Shark;

public class JianBaoGeTip : ComponentBase
{
    private MissionContainer m_Missions
    {
        get { return GameManager.gameManager.MissionManager.Missions; }
    }
    #region 变量
    private UIPanel m_Panel;
    private UIScrollView m_SV;
    private UIGrid m_Grid;
    private GameObject m_Item;
    private UILabel m_OneName;
    private UILabel m_TenName;
    private UILabel m_TenName2;
    private UILabel m_FiftyName;
    /// <summary>
    /// Makes SetBtnGroup run for the first non-null result only, so the group chosen then stays
    /// visible for this panel's lifetime.
    /// </summary>
    private bool isSetBtn = false;
    private GameObject FiftyGroup;
    private GameObject OtherGroup;
    private GameObject m_OptionIcon;
    private GameObject m_ItemRoot01;
    private List<CItem> vItemList;
    private List<int> vStrNum;
    /// <summary>
    /// Position in vItemList of the next item ShowItem will reveal; reset to 0 for each new result.
    /// </summary>
    private int nIndex;
    /// <summary>
    /// Handle of the reveal timer, or -1 before any timer exists; the old timer is removed before a
    /// new one is stored.
    /// </summary>
    private int m_TimerNum;
    /// <summary>
    /// Static because OnClickOK is static and sends this as the request type; each draw button sets
    /// it to its own draw size before OnClickOK runs.
    /// </summary>
    private static int m_JianBaoNum;
    /// <summary>
    /// Draw size of the larger button; it stays 0 until SetButtonInfo reaches its assignment, which
    /// happens only after a result arrives.
    /// </summary>
    private int m_MoreTimes = 0;
    /// <summary>
    /// When true, a result is laid out all at once by UpdateAwardList instead of being revealed by
    /// the timer; OnOptionClick flips it.
    /// </summary>
    private bool m_OptionEnable = false;
    #endregion

    private void InitVariables()
    {
        //从代码层挂接UI预设体上的脚本组件或Unity组件
        if (null == m_ItemRoot01)
            m_ItemRoot01 = UIManager.CreateEmptyNode(gameObject);

        vItemList = new List<CItem>();
        vStrNum = new List<int>();
        m_TimerNum = -1;
        // Static, so this reset affects every instance of the panel, not just this one.
        m_JianBaoNum = 1;
    }

    //自动寻找赋值
    private void InitInspector()
    {
        // Widgets are bound by position in the prefab's attribute lists, so reordering those lists
        // would bind the wrong objects and buttons.
        AttributeList attr = GetAttrList();
        List<GameObject> goList = attr.m_lstGameObj;
        List<UILabel> labelList = attr.m_lstLabel;
        List<UIButton> btnList = attr.m_lstUIButton;

        m_Panel = goList[0].GetComponent<UIPanel>();
        m_SV = goList[0].GetComponent<UIScrollView>();
        m_Grid = goList[1].GetComponent<UIGrid>();
        m_Item = goList[2];

        m_OneName = goList[3].GetComponent<UILabel>();
        m_TenName = goList[4].GetComponent<UILabel>();
        OtherGroup = goList[5];
        FiftyGroup = goList[6];
        m_TenName2 = goList[7].GetComponent<UILabel>();
        m_FiftyName = goList[8].GetComponent<UILabel>();

        m_OptionIcon = goList[9];
        btnList[0].onClick.Add(new EventDelegate(OnOneBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnTenBtnClick));
        btnList[2].onClick.Add(new EventDelegate(OnCloseBtnClick));
        // Two different buttons invoke the same 20-draw handler.
        btnList[3].onClick.Add(new EventDelegate(OnTenBtnClick));
        btnList[4].onClick.Add(new EventDelegate(OnFiftyBtnClick));

        btnList[5].onClick.Add(new EventDelegate(OnOptionClick));

    }
    /// <summary>
    ///UI管理器中调用此函数
    ///标准开发流程，在此函数中调用UIBase类内变量进行初始化的函数
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector(); 
        // OnEnable is called by hand here, so the first request goes out and the result listener
        // is registered as soon as the panel is built.
        OnEnable();
        Start();
    }

    /// <summary>
    ///UI管理器中调用此函数
    ///标准开发流程用此方法替代UnityEngine的Start生命周期
    /// </summary>
    private void Start()
    {

    }

    public override void OnEnable()
    {
        // Request type -1 differs from every draw size the buttons send (1, 20 or m_MoreTimes).
        GetMsg();
        CEventManager.Instance.RegisterEvent<List<CItem>, List<int>>(EEventType.Event_JianBaoGeResult, SetJianBaoGeTip);
    }

    /// <summary>
    ///UI管理器中调用此函数
    /// </summary>
    public override void Update()
    {

    }

    public override void OnDisable()
    {
        // Must name the same event, type arguments and handler as the RegisterEvent call;
        // otherwise the handler stays subscribed.
        CEventManager.Instance.UnRegisterEvent<List<CItem>, List<int>>(EEventType.Event_JianBaoGeResult, SetJianBaoGeTip);
    }

    private void Dispose()
    {

    }

    /// <summary>
    ///UI管理器中调用此函数
    ///一般为在UIBase子类中实现资源的加载和卸载
    ///按钮回调方法的挂接解挂
    /// </summary>
    public override void OnDestroy()
    {
        Dispose();
        // Calling OnDisable here removes the listener even when the panel is destroyed while still
        // enabled.
        OnDisable();
    }

    public void OnShow()
    {

    }

    public void OnHide()
    {

    }

    #region --------------------异步处理--------------------
    /// <summary>
    /// StrNum is read with the same index as Item, so it needs at least as many entries as Item.
    /// </summary>
    void SetJianBaoGeTip(List<CItem> Item, List<int> StrNum)
    {
        if (null == Item)
            return;
        // The reveal speed below follows the size of the returned list; each draw button sets its
        // own size again before it asks.
        m_JianBaoNum = Item.Count;
        if (!isSetBtn)
        {
            SetBtnGroup(Item.Count);
            isSetBtn = true;
        }
        SetButtonInfo();
        // Clears the previous result's rows from the grid before the new rows are added.
        NGUITools.HideChildren(m_Grid, m_ItemRoot01, 0);
        vItemList.Clear();
        vStrNum.Clear();
        nIndex = 0;
        vItemList.AddRange(Item);
        vStrNum.AddRange(StrNum);
        // An empty result closes the panel instead of showing an empty grid.
        if (vItemList.Count == 0)
        {
            UIManager.CloseUI(UIInfo.JianBaoGeTip);
        }
        else
        {
            // A single item sits at the grid origin; several items are laid out starting from
            // (-288, 82).
            if (vItemList.Count == 1)
                m_Grid.transform.localPosition = new Vector3(0, 0, 0);
            else
                m_Grid.transform.localPosition = new Vector3(-288, 82, 0);
            // Resets the scroll view and the clip offset so each new result starts from the top.
            m_SV.transform.localPosition = Vector3.zero;
            m_Panel.clipOffset = Vector2.zero;
            if (m_OptionEnable)
                UpdateAwardList();
            else
            {
                // Removes the earlier reveal timer first, so two timers never advance nIndex at
                // the same time.
                RemoveTimer(m_TimerNum);
                // For example, a 50-item result ticks every 0.1 s (about 5 s in all), while a
                // 20-item result ticks every 0.2 s (about 4 s).
                if (m_JianBaoNum >= 30)
                    m_TimerNum = CreateAndAddTimer(0, 0.1f, -1, false, ShowItem);
                else
                    m_TimerNum = CreateAndAddTimer(0, 0.2f, -1, false, ShowItem);
            }
            m_OptionIcon.SetActive(m_OptionEnable);
        }

    }

    void SetBtnGroup(int count)
    {
        // Exactly one group is shown: a count of 20 shows OtherGroup, and 21 or more shows
        // FiftyGroup.
        FiftyGroup.SetActive(count > 20);
        OtherGroup.SetActive(count <= 20);
    }


    /// <summary>
    /// Timer callback that builds one row per tick and removes its own timer once nIndex passes the
    /// last item; the parameter is not read.
    /// </summary>
    public void ShowItem(object o)
    {
        if (nIndex >= vItemList.Count)
            RemoveTimer(m_TimerNum);
        else
        {
            GameObject go = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot01, m_Item);
            var treasureShowItem = CheckAndAddComp<TreasureShowItem>(go);
            treasureShowItem.Init(vItemList[nIndex], vStrNum[nIndex]);
            m_Grid.Reposition();
            nIndex++;

            //效果
            GameObject child = go.transform.Find("EffectPoint").gameObject;
            // Adds the effect only when EffectPoint has no children, so a reused row does not gain
            // a second copy.
            if (child.transform.childCount == 0)
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", child, 0, "BG_UI_baoxiang_03");
            GameManager.gameManager.SoundManager.PlaySoundEffect(22013);
        }
    }

    /// <summary>
    /// Builds every row in one pass and repositions the grid once at the end; the sound plays once
    /// per item.
    /// </summary>
    void UpdateAwardList()
    {
        GameObject go;
        int ItemNumMax = 0;
        for (int i = 0; i < vItemList.Count; i++)
        {
            go = NGUITools.GetChild(m_Grid.transform, m_ItemRoot01, m_Item);
            var treasureShowItem = CheckAndAddComp<TreasureShowItem>(go);
            treasureShowItem.Init(vItemList[i], vStrNum[i]);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22013);
            ItemNumMax++;
        }
        m_Grid.Reposition();
    }

    void SetButtonInfo()
    {
        int eventId = m_Missions.GetMissionDataById(EMissionDataId.EMDI_CURRENT_PERIOD);
        Tab_SYHJianBaoGe BaoGeData = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(eventId);
        // If either table row is missing, the method returns before the labels change, so the
        // labels and m_MoreTimes keep their previous values.
        if (null == BaoGeData) return;
        Tab_ShopItem BaoGeShopData = DataInstance<Tab_ShopItem>.Instance.GetDataById(BaoGeData.ShopItemId);
        if (null == BaoGeShopData) return;

        // The larger button's count comes from UITool, and that button draws this many.
        m_MoreTimes = UITool.GetMoreDrawTimes();
        // The labels match the sizes the click handlers send: 1, 20 on both 20-draw labels, and
        // m_MoreTimes on the larger button.
        UIManager.SetLabel(m_OneName, StrDictionary.GetClientDictionaryString(30212000, 1));
        UIManager.SetLabel(m_TenName, StrDictionary.GetClientDictionaryString(30212000, 20));
        UIManager.SetLabel(m_TenName2, StrDictionary.GetClientDictionaryString(30212000, 20));
        UIManager.SetLabel(m_FiftyName, StrDictionary.GetClientDictionaryString(30212000, m_MoreTimes));
    }

    void OnOneBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int eventId = m_Missions.GetMissionDataById(EMissionDataId.EMDI_CURRENT_PERIOD);
        Tab_SYHJianBaoGe BaoGeData = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(eventId);
        if (null == BaoGeData)
            return;
        Tab_ShopItem BaoGeShopData = DataInstance<Tab_ShopItem>.Instance.GetDataById(BaoGeData.ShopItemId);
        if (null == BaoGeShopData)
            return;
        m_JianBaoNum = 1;
        int TotalCost = BaoGeShopData.PayGold;
        int CurNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(BaoGeData.CostItem);
        // Asks for confirmation only when the skip option is off and the backpack has no cost
        // item; the message shows the PayGold of one draw.
        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && CurNum < 1)
        {
            string title = StrDictionary.GetClientDictionaryString(13206);
            string message = StrDictionary.GetClientDictionaryString(30212007, TotalCost);
            string CancelText = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(message, title, OnClickOK, null, CancelText);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            return;
        }

        // Passing null sends the request without changing the stored skip option.
        OnClickOK(null);
    }
    void OnTenBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int eventId = m_Missions.GetMissionDataById(EMissionDataId.EMDI_CURRENT_PERIOD);
        Tab_SYHJianBaoGe BaoGeData = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(eventId);
        if (null == BaoGeData)
            return;
        Tab_ShopItem BaoGeShopData = DataInstance<Tab_ShopItem>.Instance.GetDataById(BaoGeData.ShopItemId);
        if (null == BaoGeShopData)
            return;

        m_JianBaoNum = 20;
        int TotalCost = BaoGeShopData.PayGold;
        int CurNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(BaoGeData.CostItem);
        // The confirmation appears when the backpack holds fewer cost items than the draw size,
        // unless the skip option is set.
        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && CurNum < m_JianBaoNum)
        {
            string title = StrDictionary.GetClientDictionaryString(13206);
            // The cost covers only the missing items: with PayGold 10 and 5 items held, the
            // message shows 10 × (20 − 5) = 150.
            string message = StrDictionary.GetClientDictionaryString(30212007, TotalCost * (m_JianBaoNum - CurNum));
            string CancelText = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(message, title, OnClickOK, null, CancelText);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            return;
        }

        OnClickOK(null);
    }

    void GetMsg()
    {
        CG_JianBaoGe_Ask Req_JianBaoGeData = new CG_JianBaoGe_Ask();
        Req_JianBaoGeData.RequestType = -1;
        NetworkSystem.Instance.SendMessage(Req_JianBaoGeData);
    }

    /// <summary>
    /// A non-null param stores the box's checkbox as the skip-confirmation option; the direct path
    /// passes null and leaves it as it was.
    /// </summary>
    static void OnClickOK(object param)
    {
        // Convert.ToBoolean reads the box's checkbox state, which then becomes the stored
        // skip-confirmation option.
        if (param != null)
        {
            bool bIsChecked = System.Convert.ToBoolean(param);
            GameManager.gameManager.PlayerDataPool.JianBaoGeOption = bIsChecked;
        }

        CG_JianBaoGe_Ask Req_JianBaoGeData = new CG_JianBaoGe_Ask();
        // Sends whatever size the last button set, because the field is static and shared.
        Req_JianBaoGeData.RequestType = m_JianBaoNum;
        NetworkSystem.Instance.SendMessage(Req_JianBaoGeData);
    }

    void OnFiftyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int eventId = m_Missions.GetMissionDataById(EMissionDataId.EMDI_CURRENT_PERIOD);

        Tab_SYHJianBaoGe BaoGeData = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(eventId);
        if (null == BaoGeData)
            return;
        Tab_ShopItem BaoGeShopData = DataInstance<Tab_ShopItem>.Instance.GetDataById(BaoGeData.ShopItemId);
        if (null == BaoGeShopData)
            return;

        m_JianBaoNum = m_MoreTimes;
        // Draw sizes of 30 or more also need UITool.CanDrawFifty; if it refuses, a tip is shown
        // and nothing is sent.
        if (m_JianBaoNum >= 30)
        {
            bool Flag = UITool.CanDrawFifty();
            if (!Flag)
            {
                MessageTipManager.ShowTips(3112);
                return;
            }
        }

        int TotalCost = BaoGeShopData.PayGold;
        int CurNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(BaoGeData.CostItem);
        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && CurNum < m_JianBaoNum)
        {
            string title = StrDictionary.GetClientDictionaryString(13206);
            // Same shortfall pricing as the 20-draw: PayGold × (draw size − items held).
            string message = StrDictionary.GetClientDictionaryString(30212007, TotalCost * (m_JianBaoNum - CurNum));
            string CancelText = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(message, title, OnClickOK, null, CancelText);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            return;
        }

        OnClickOK(null);
    }
    void OnOptionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Takes effect from the next result onward; a reveal timer that is already running keeps
        // going.
        m_OptionEnable = !m_OptionEnable;
        m_OptionIcon.SetActive(m_OptionEnable);
    }
    #endregion

    #region --------------------UI控件点击事件捕捉函数--------------------
    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // Closing the panel also closes three related panels.
        UIManager.CloseUI(UIInfo.JianBaoGeTip);
        UIManager.CloseUI(UIInfo.TrialTreasure);
        UIManager.CloseUI(UIInfo.TreasureResultUI);
        UIManager.CloseUI(UIInfo.GetCarnivalTipUI);
    }
    #endregion
}
