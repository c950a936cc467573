/*
 * Drives the nine-cell box window. It copies the player's box state from PlayerDataPool into its
 * temp_ fields and builds one TianJiItem per table entry in a grid. Button clicks become
 * CG_TianJiBaoGe_Ask requests: Type 2 from the refresh handler, 3 from the reconfirm handler and 4
 * from the reset handler. Server replies arrive as CEventManager events, and each handler re-reads
 * the pool through GetData before repainting only what that event can change. temp_ConfirmCount
 * splits the flow: at 1 the player picks an item and may refresh, and otherwise the confirm button
 * opens TianJiOptionPanel with the stored cell states.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Games.Item;

//款像盒数据初始化
public class TianJiBoxPanel : ComponentBase
{
    private GameObject m_TianJiItem;
    private UIGrid m_Grid;
    private GameObject m_ResetPanel;
    private GameObject m_ConfirmPanel;
    private TianJiOptionPanel m_OptionPanel;

    private UILabel m_ConfirmBtnLabel;

    private UIButton m_RefreshBtn;
    private UIButton m_ResetBtn;
    private UILabel m_RefreshPriceLabel;

    private UILabel m_ResetCountLabel;
    private UILabel m_ResetTipLabel;


    private UIMoneyOpt m_Money;

    private List<TianJiItem> m_Items;
    private TianJiItem m_SelectItem;

    /// <summary>
    /// Binds fields to the prefab's AttributeList slots, so the indexes must match that list.
    /// Button slot 1 carries the refresh click, while slot 4 is the one kept in m_RefreshBtn and
    /// styled later. Both subpanel titles route their close button to hiding their own subpanel.
    /// </summary>
    private void InitInspector()
    {
        AttributeList tmpAttrList = GetAttrList();
        m_TianJiItem = tmpAttrList.m_lstGameObj[1];
        m_Grid = tmpAttrList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_ResetPanel = tmpAttrList.m_lstGameObj[3];
        m_ConfirmPanel = tmpAttrList.m_lstGameObj[4];
        m_OptionPanel = CheckAndAddComp<TianJiOptionPanel>(tmpAttrList.m_lstGameObj[5]);
        m_Money = CheckAndAddComp<UIMoneyOpt>(tmpAttrList.m_lstGameObj[6]);

        UICommonTitle tmpTitle1 = CheckAndAddComp<UICommonTitle>(m_ResetPanel.transform.Find("UICommonTitle4").gameObject);
        tmpTitle1.Init(-1, true, false, MONEYTYPE.MONEYTYPE_COUPON, MONEYTYPE.MONEYTYPE_BINDYUANBAO,
            MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_NULL);
        tmpTitle1.closeCallBack = OnCloseResetPanel;
        tmpTitle1.SetTitle(StrDictionary.GetClientDictionaryString(30075006));

        UICommonTitle tmpTitle2 = CheckAndAddComp<UICommonTitle>(m_ConfirmPanel.transform.Find("UICommonTitle4").gameObject);
        tmpTitle2.Init(-1, true, false, MONEYTYPE.MONEYTYPE_COUPON, MONEYTYPE.MONEYTYPE_BINDYUANBAO,
            MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_NULL);
        tmpTitle2.closeCallBack = OnCloseConfirmPanel;
        tmpTitle2.SetTitle(StrDictionary.GetClientDictionaryString(30075000));

        tmpAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickReset));
        tmpAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickRefresh));
        tmpAttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickConfirm));
        tmpAttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickReconfirm));
        tmpAttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickConfirmReset));
        tmpAttrList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnClickInfo));
        tmpAttrList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnClickClose));

        m_ResetBtn = tmpAttrList.m_lstUIButton[0];
        m_RefreshBtn = tmpAttrList.m_lstUIButton[4];
        m_ConfirmBtnLabel = tmpAttrList.m_lstLabel[0];
        m_RefreshPriceLabel = tmpAttrList.m_lstLabel[1];
        m_ResetCountLabel = tmpAttrList.m_lstLabel[2];
        m_ResetTipLabel = tmpAttrList.m_lstLabel[3];
    }

    /// <summary>
    /// Runs setup, enable and start by hand in that order, so the inspector references exist before
    /// OnEnable reads them.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
    }

    /// <summary>
    /// Unregisters the event handlers through OnDisable after the base teardown.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    void Start()
    {
        m_Money.InitBtn(MONEYTYPE.MONEYTYPE_COUPON, MONEYTYPE.MONEYTYPE_BINDYUANBAO, MONEYTYPE.MONEYTYPE_YUANBAO,
            MONEYTYPE.MONEYTYPE_NULL, MONEYTYPE.MONEYTYPE_NULL);
        m_Money.InitBtnAddShow(false, false, true, false, false);
    }

    /// <summary>
    /// Hides every subpanel and rebuilds the window from pool data. GetData must come before
    /// UpdateItemList, which looks up the table row by temp_TableID. SetConfirmItem must come after
    /// it, because it indexes m_Items, which UpdateItemList creates on first use.
    /// </summary>
    public override void OnEnable()
    {
        GameManager.gameManager.PlayerDataPool.TianJiBaoGeRedPoint = false;
        m_ResetPanel.SetActive(false);
        m_ConfirmPanel.SetActive(false);
        m_OptionPanel.SetRootObjActive(false);
        // Both prices are read from the client config table and replace the field defaults.
        temp_RefreshPrice = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2710).Param;
        temp_ResetPrice = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2711).Param;
        GetData();
        UpdateItemList(temp_StepIndex);
        SetConfirmBtnText();
        SetResetBtnState();
        SetRefreshBtnState();
        SetConfirmItem();
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianJiBaoHe_Sync, OnEvent_TianJiBaoHe_Sync);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianJiBaoHe_Reset, OnEvent_TianJiBaoHe_Reset);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianJiBaoHe_Refresh, OnEvent_TianJiBaoHe_Refresh);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianJiBaoHe_Confirm, OnEvent_TianJiBaoHe_Confirm);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_TianJiBaoHe_OpenCell, OnEvent_TianJiBaoHe_OpenCell);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianJiBaoHe_Sync, OnEvent_TianJiBaoHe_Sync);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianJiBaoHe_Reset, OnEvent_TianJiBaoHe_Reset);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianJiBaoHe_Refresh, OnEvent_TianJiBaoHe_Refresh);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianJiBaoHe_Confirm, OnEvent_TianJiBaoHe_Confirm);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_TianJiBaoHe_OpenCell, OnEvent_TianJiBaoHe_OpenCell);
    }

    /// <summary>
    /// Local copy of the pool state; these defaults hold only until the first GetData call.
    /// </summary>
    private int temp_TableID = -1;
    private int temp_StepIndex = 1;
    private int temp_ConfirmItemIndex = -1;
    private int temp_ConfirmCount = 1;
    private int temp_ResetCount = 2;
    /// <summary>
    /// Nine cell states. GetData copies into this same array, so the reference handed to
    /// TianJiOptionPanel.Open keeps seeing later updates.
    /// </summary>
    private int[] temp_CellState = new int[9];
    private int temp_WinIndex = -1;
    private int temp_RefreshPrice = 50;
    private int temp_ResetPrice = 50;

    /// <summary>
    /// Copies the cell states element by element instead of replacing the array, which keeps
    /// temp_CellState's identity stable; BoxStatus must hold at least nine entries.
    /// </summary>
    private void GetData()
    {
        SMDTianJiBaoGeData data = GameManager.gameManager.PlayerDataPool.TianJiBaoGeData;
        temp_TableID = data.TableID;
        temp_StepIndex = data.CurrentSet;
        temp_ConfirmItemIndex = data.PrizeItem;
        temp_ConfirmCount = data.Confirm;
        temp_ResetCount = data.ResetTimes;
        temp_WinIndex = data.PrizePosition;
        for (int i = 0; i < 9; ++i)
        {
            temp_CellState[i] = data.BoxStatus[i];
        }
    }

    /// <summary>
    /// A non-negative temp_ConfirmItemIndex means an item is already confirmed. Every entry is
    /// locked, only that one is highlighted (index 2 highlights the third grid entry), and
    /// m_SelectItem points at it so the option panel can read its id and count. A negative value
    /// frees all entries and clears every highlight, but leaves m_SelectItem unchanged.
    /// </summary>
    private void SetConfirmItem()
    {
        if (temp_ConfirmItemIndex >= 0)
        {
            for (int i = 0; i < m_Items.Count; ++i)
            {
                m_Items[i].SetEnabled(false);
                m_Items[i].SetSelect(i == temp_ConfirmItemIndex);
            }
            m_SelectItem = m_Items[temp_ConfirmItemIndex];
        }
        else
        {
            for (int i = 0; i < m_Items.Count; ++i)
            {
                m_Items[i].SetEnabled(true);
                m_Items[i].SetSelect(false);
            }
        }
    }

    /// <summary>
    /// Grid entries are built only on the first call, one view per non-negative id in ItemIDList.
    /// Later calls reuse those views and re-run Init with the list values at the same position, so
    /// a new table row redraws the existing views without adding children.
    /// </summary>
    private void UpdateItemList(int setIndex)
    {
        Tab_TianJiBaoGe tianJiBaoGe = DataInstance<Tab_TianJiBaoGe>.Instance.GetDataById(temp_TableID);

        if (m_Items == null)
        {
            m_Items = new List<TianJiItem>();
            for (int i = 0; i < tianJiBaoGe.ItemIDList.Count; ++i)
            {
                if (tianJiBaoGe.ItemIDList[i] < 0)
                {
                    continue;
                }
                GameObject item = NGUITools.AddChild(m_Grid.gameObject, m_TianJiItem);
                m_Items.Add(CheckAndAddComp<TianJiItem>(item));
            }
        }

        for (int i = 0; i < m_Items.Count; ++i)
        {
            m_Items[i].SetEnabled(true);
            m_Items[i].Init(i, this, tianJiBaoGe.ItemIDList[i], tianJiBaoGe.ItemNumberList[i], tianJiBaoGe.MoneyTypeList[i],
                tianJiBaoGe.PriceList[i], tianJiBaoGe.PriceSaleList[i]);
        }
    }

    private void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.TianJiBox);
    }

    private void OnClickReset()
    {
        UIAnimationUtil.AddPopUIAnimation(UIAnimationUtil.UiPopAnimationType.Center, m_ResetPanel);

        // The format string takes the remaining reset count and a second value read from the
        // client config table.
        m_ResetCountLabel.text = string.Format(StrDictionary.GetClientDictionaryString(30075008), temp_ResetCount,DataInstance<Tab_ClientConfig>.Instance.GetDataById(2712).Param);
        m_ResetTipLabel.text = StrDictionary.GetClientDictionaryString(30075007);
    }

    /// <summary>
    /// Does nothing when temp_ConfirmCount is 0. Otherwise it compares bound currency with the
    /// price and sends at once if that covers it. If not, the shortfall is checked against the
    /// other currency: price 50 with 30 bound gives diff 20. With at least 20, an OK/Cancel box
    /// sends Type 2 only on OK; with less, a tip is shown and nothing is sent.
    /// </summary>
    private void OnClickRefresh()
    {
        if (temp_ConfirmCount == 0)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao() < temp_RefreshPrice)
        {//转元宝弹窗
            int diff = temp_RefreshPrice - GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < diff)
            {
                MessageTipManager.ShowTips(11413);
            }
            else
            {
                string tepmStr = StrDictionary.GetClientDictionaryString(740125, diff);
                MessageBoxLogic.OpenOKCancelBox(tepmStr, null, delegate (System.Object param)
                {
                    CG_TianJiBaoGe_Ask protocol = new CG_TianJiBaoGe_Ask();
                    protocol.Type = 2;
                    protocol.Param = 0;
                    NetworkSystem.Instance.SendMessage(protocol);
                }, null, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001),
                StrDictionary.GetClientDictionaryString(1990002), null, null, null);
            }
        }
        else
        {
            CG_TianJiBaoGe_Ask protocol = new CG_TianJiBaoGe_Ask();
            protocol.Type = 2;
            protocol.Param = 0;
            NetworkSystem.Instance.SendMessage(protocol);
        }
    }

    /// <summary>
    /// When temp_ConfirmCount is 1, an item must be selected before the confirm subpanel pops up.
    /// In any other state the button reopens the option panel from the stored cell states, using
    /// the confirmed item's sale price and money type.
    /// </summary>
    private void OnClickConfirm()
    {
        if (temp_ConfirmCount == 1)
        {
            if (m_SelectItem == null)
            {
                MessageTipManager.ShowTips(30075012);
            }
            else
            {
                UIAnimationUtil.AddPopUIAnimation(UIAnimationUtil.UiPopAnimationType.Center, m_ConfirmPanel);
            }
        }
        else
        {
            Tab_TianJiBaoGe tianJiBaoGe = DataInstance<Tab_TianJiBaoGe>.Instance.GetDataById(temp_TableID);
            LogModule.DebugLog($"data.RewardID = {tianJiBaoGe.RewardID}");
            LogModule.DebugLog($"data.RewardNumber = {tianJiBaoGe.RewardNumber}");

            m_OptionPanel.Open(
                m_SelectItem.ItemId,
                m_SelectItem.ItemCount,
                tianJiBaoGe.RewardID,
                tianJiBaoGe.RewardNumber,
                temp_CellState,
                temp_WinIndex,
                tianJiBaoGe.PriceSaleList[temp_ConfirmItemIndex],
                tianJiBaoGe.MoneyTypeList[temp_ConfirmItemIndex]);
        }
    }

    /// <summary>
    /// Sends Type 3 with the selected entry's grid index. It is reached from the confirm subpanel,
    /// which OnClickConfirm opens only when an item is selected.
    /// </summary>
    private void OnClickReconfirm()
    {
        CG_TianJiBaoGe_Ask protocol = new CG_TianJiBaoGe_Ask();
        protocol.Type = 3;
        protocol.Param = m_SelectItem.Index;
        NetworkSystem.Instance.SendMessage(protocol);
    }

    /// <summary>
    /// Checks remaining resets first, then the non-bound currency against the reset price, and
    /// sends Type 4 only if both pass.
    /// </summary>
    private void OnClickConfirmReset()
    {
        if (temp_ResetCount <= 0)
        {
            MessageTipManager.ShowTips(30075010);
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < temp_ResetPrice)
        {
            MessageTipManager.ShowTips(30075011);
            return;
        }

        CG_TianJiBaoGe_Ask protocol = new CG_TianJiBaoGe_Ask();
        protocol.Type = 4;
        protocol.Param = 0;
        NetworkSystem.Instance.SendMessage(protocol);
    }

    private void OnClickInfo()
    {
        Tab_UIInfo uiInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(642);
        string tmpStrTitle = StrDictionary.GetClientDictionaryString(uiInfo.MoreInfoTitleIdList[0]);
        string tmpStrContent = StrDictionary.GetClientDictionaryString(uiInfo.MoreInfoContentIdList[0]);
        HelpTipsUI.OpenWaitBox(tmpStrContent, tmpStrTitle, NGUIText.Alignment.Left, 0);
    }

    private void OnCloseResetPanel()
    {
        m_ResetPanel.SetActive(false);
    }

    private void OnCloseConfirmPanel()
    {
        m_ConfirmPanel.SetActive(false);
    }

    /// <summary>
    /// Called from TianJiItem clicks, and with null from the event handlers. It clears the old
    /// highlight before moving it, so this path leaves at most one entry highlighted.
    /// </summary>
    public void SelectItem(TianJiItem item)
    {
        if (m_SelectItem != null)
        {
            m_SelectItem.SetSelect(false);
        }
        m_SelectItem = item;
        if (m_SelectItem != null)
        {
            m_SelectItem.SetSelect(true);
        }
    }

    /// <summary>
    /// The label text depends only on whether temp_ConfirmCount is 1.
    /// </summary>
    private void SetConfirmBtnText()
    {
        if (temp_ConfirmCount == 1)
        {
            m_ConfirmBtnLabel.text = StrDictionary.GetClientDictionaryString(30075002);
        }
        else
        {
            m_ConfirmBtnLabel.text = StrDictionary.GetClientDictionaryString(30075003);
        }
    }

    /// <summary>
    /// Every sprite state uses the same name, so the button looks the same when pressed or hovered.
    /// It is clickable only while temp_ConfirmCount is 1, matching the early return in
    /// OnClickRefresh.
    /// </summary>
    private void SetRefreshBtnState()
    {
        m_RefreshBtn.gameObject.GetComponent<UISprite>().spriteName = temp_ConfirmCount == 1 ? "ButtonLightBlue" : "ButtonGray";
        m_RefreshBtn.pressedSprite = temp_ConfirmCount == 1 ? "ButtonLightBlue" : "ButtonGray";
        m_RefreshBtn.hoverSprite = temp_ConfirmCount == 1 ? "ButtonLightBlue" : "ButtonGray";
        m_RefreshBtn.disabledSprite = temp_ConfirmCount == 1 ? "ButtonLightBlue" : "ButtonGray";
        m_RefreshBtn.normalSprite = temp_ConfirmCount == 1 ? "ButtonLightBlue" : "ButtonGray";
        m_RefreshBtn.isEnabled = temp_ConfirmCount == 1;
        m_RefreshPriceLabel.text = temp_RefreshPrice.ToString();
    }

    private void SetResetBtnState()
    {
        // Shown only when temp_ConfirmCount is 0 and a prize position is known. Once shown, it is
        // greyed and disabled when no resets remain.
        m_ResetBtn.gameObject.SetActive(temp_ConfirmCount == 0 && temp_WinIndex >= 0);
        m_ResetBtn.gameObject.GetComponent<UISprite>().spriteName = temp_ResetCount > 0 ? "ButtonBlue" : "ButtonGray";
        m_ResetBtn.pressedSprite = temp_ResetCount > 0 ? "ButtonBlue" : "ButtonGray";
        m_ResetBtn.hoverSprite = temp_ResetCount > 0 ? "ButtonBlue" : "ButtonGray";
        m_ResetBtn.disabledSprite = temp_ResetCount > 0 ? "ButtonBlue" : "ButtonGray";
        m_ResetBtn.normalSprite = temp_ResetCount > 0 ? "ButtonBlue" : "ButtonGray";
        m_ResetBtn.isEnabled = temp_ResetCount > 0;
    }

    /// <summary>
    /// Full resync. The selection is cleared before SetConfirmItem so that an item the server
    /// reports as confirmed sets m_SelectItem again, and all three subpanels are closed.
    /// </summary>
    private void OnEvent_TianJiBaoHe_Sync()
    {
        GetData();
        SelectItem(null);
        SetConfirmBtnText();
        SetResetBtnState();
        SetRefreshBtnState();
        UpdateItemList(temp_StepIndex);
        SetConfirmItem();
        m_ResetPanel.SetActive(false);
        m_ConfirmPanel.SetActive(false);
        m_OptionPanel.SetRootObjActive(false);
    }

    /// <summary>
    /// The entries are not rebuilt here; they are re-enabled, the button states follow the new
    /// counts, and the currency display is refreshed after the paid reset.
    /// </summary>
    private void OnEvent_TianJiBaoHe_Reset()
    {
        GetData();
        SelectItem(null);
        SetConfirmBtnText();
        SetResetBtnState();
        SetRefreshBtnState();
        m_ResetPanel.SetActive(false);
        for (int i = 0; i < m_Items.Count; ++i)
        {
            m_Items[i].SetEnabled(true);
        }
        m_Money.RefreshAll();
    }

    /// <summary>
    /// Re-inits the entries from the row for the new temp_TableID and clears the selection, so no
    /// stale highlight survives.
    /// </summary>
    private void OnEvent_TianJiBaoHe_Refresh()
    {
        GetData();
        SelectItem(null);
        UpdateItemList(temp_StepIndex);
        m_Money.RefreshAll();
    }

    /// <summary>
    /// SetConfirmItem must run before Open, because it points m_SelectItem at the confirmed entry
    /// whose id and count Open reads.
    /// </summary>
    private void OnEvent_TianJiBaoHe_Confirm()
    {
        GetData();
        SetConfirmBtnText();
        SetResetBtnState();
        SetRefreshBtnState();
        SetConfirmItem();
        m_ConfirmPanel.SetActive(false);
        Tab_TianJiBaoGe tianJiBaoGe = DataInstance<Tab_TianJiBaoGe>.Instance.GetDataById(temp_TableID);
        m_OptionPanel.Open(
            m_SelectItem.ItemId,
            m_SelectItem.ItemCount,
            tianJiBaoGe.RewardID,
            tianJiBaoGe.RewardNumber,
            temp_CellState,
            temp_WinIndex,
            tianJiBaoGe.PriceSaleList[temp_ConfirmItemIndex],
            tianJiBaoGe.MoneyTypeList[temp_ConfirmItemIndex]);
    }

    /// <summary>
    /// GetData runs first so that SetResetBtnState sees the updated prize position; the cell
    /// animation is handed to the option panel.
    /// </summary>
    private void OnEvent_TianJiBaoHe_OpenCell(int index, bool win)
    {
        GetData();
        SetResetBtnState();
        m_OptionPanel.OnEvent_TianJiBaoHe_OpenCell(index, win);
        m_Money.RefreshAll();
    }
}
