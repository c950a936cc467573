/*
 * Runs a card draw screen: an auto-scrolling carousel of showcased cards, a preview of the draw
 * pool, and draw buttons for one, m_TenTimes or m_MoreTimes cards. A draw button checks the
 * re-entry flag, backpack space and the held count of the draw item, or opens a confirm box priced
 * in gold. It then sends CG_CardXunBao_Ask at once, or through DelaySendTreasure, which plays
 * effects, speeds the carousel and sends after one second unless a press in CheckToDraging has
 * already sent it. The server answer comes back through Event_ShowCardTreasureResult into
 * ShowResults, which fills the single-card slot or the multi-card grid. IsClickBuy, IsAlreadyBuy,
 * IsTwoClickBuy and Speed are shared between the buttons, Update and the coroutines. Awake must
 * bind fields in SetAttributes before Init reads them.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Shark;
using Games.LogicObj;

/// <summary>
/// Screen component whose fields come from its AttributeList by index. It is driven by button
/// delegates, per-frame Update and three CEventManager events.
/// </summary>
public class CardTreasureHuntPanel : ComponentBase
{
    /// <summary>
    /// True while the pointer is held on a carousel card or the Container. Update stops
    /// auto-scrolling while it is set, and CheckToDraging clears it once the mouse or every touch
    /// is released.
    /// </summary>
    private bool IsDraging = false;

    /// <summary>
    /// False right after a drag. The first auto-scroll frame then reloads both offsets from the
    /// scroll view's current position, so scrolling resumes from where the user left it.
    /// </summary>
    private bool IsResetTime = false;

    /// <summary>
    /// While true, raycast hits in CheckToDraging are not treated as drags. It is also set while a
    /// draw confirm box is open, not only while the preview panel is shown.
    /// </summary>
    private bool IsShowPreviewPanel = false;

    /// <summary>
    /// Seconds since the last drag began. Auto-scroll resumes once this passes 0.5.
    /// </summary>
    private float BeginTime = 0f;

    private DateTime NowTime;

    private DateTime EndTime;

    private bool IsAutoBuy = false;

    private int nTimeId = 0;

    /// <summary>
    /// Set when a draw has been accepted but its request is not yet sent. It blocks repeated draw
    /// clicks and arms the early-send branch in CheckToDraging; SendXunBaoMessAge clears it.
    /// </summary>
    private bool IsClickBuy = false;

    /// <summary>
    /// Set when a press during the one-second delay sent the request early. DelaySendTreasure then
    /// skips its own send, and ShowCardTipsPanel ignores card clicks until a result-panel button
    /// clears the flag.
    /// </summary>
    private bool IsTwoClickBuy = false;

    /// <summary>
    /// Makes the early-send branch in CheckToDraging run once per draw. It stays set until
    /// OnceAgain, TenAgain, FiftyAgain or Ok resets it.
    /// </summary>
    private bool IsAlreadyBuy = false;

    /// <summary>
    /// Draw type of the pending request: 1 single, 2 for m_TenTimes, 3 for m_MoreTimes.
    /// DelaySendTreasure stores it so an early press can send the same type.
    /// </summary>
    private int BuyType = 0;

    /// <summary>
    /// Multiplier on the carousel's 100 units per second scroll. It is 1 normally, 25 during the
    /// draw delay and 0 while results are shown.
    /// </summary>
    private float Speed = 1f;

    /// <summary>
    /// Seconds component of the remaining time when the countdown label was last built. The label
    /// is rebuilt only when this changes.
    /// </summary>
    private int LastSecond = -1;

    /// <summary>
    /// Handle of the pending DelaySendTreasure run, kept so an early press can stop it.
    /// </summary>
    private Coroutine runCoroutine = null;

    /// <summary>
    /// Handle of the staggered multi-result display, stopped before a new one starts so two runs
    /// never fill the grid at once.
    /// </summary>
    private Coroutine showResultCoroutine = null;

    /// <summary>
    /// Target local position of the carousel scroll view. Update moves it left by the same amount
    /// it moves offsetVe2 right, so the content slides while the clip window stays in place.
    /// </summary>
    private Vector3 offsetVe3 = Vector3.zero;

    /// <summary>
    /// Target clip offset of the carousel panel, kept opposite to offsetVe3.
    /// </summary>
    private Vector2 offsetVe2 = Vector2.zero;

    /// <summary>
    /// Scratch result of ResetShowItem's index mapping.
    /// </summary>
    private int index = 0;

    /// <summary>
    /// Order matters: SetAttributes binds every field, OnEnable subscribes events, and Init then
    /// reads the bound fields and config tables.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        OnEnable();
        Init();
    }

    private List<ListCardInfo> m_currentListCardInfo = null;

    /// <summary>
    /// Cards with CardShow == 1 in the active group, in table order. These feed the carousel items
    /// and the wrap-content callback.
    /// </summary>
    private List<ListCardInfo> showDataList = new List<ListCardInfo>();

    /// <summary>
    /// All CardXunBaoShow rows. The carousel and the preview are filtered from this list.
    /// </summary>
    private List<Tab_CardXunBaoShow> dataList;

    /// <summary>
    /// Base row for the server's CardTreasureHuntGroup. It supplies NeedItemId, ShopItemId and the
    /// description sprite and label.
    /// </summary>
    private Tab_CardXunBaoBase cardXunBaoBase;

    /// <summary>
    /// Shop row whose PayGold is the per-draw gold price used when the draw item is lacking.
    /// </summary>
    private Tab_ShopItem shopItem;

    private GameObject UICommonTitle1;

    private GameObject OnceResultRoot;

    private GameObject TenResultRoot;

    private GameObject OnceResultParent;

    private GameObject m_CardTableItemPrefab = null;

    private GameObject m_PreviewPanel = null;

    private GameObject m_SquareItemBigPrefab = null;

    private GameObject m_ResultPanel = null;

    private GameObject m_ShowRoot = null;

    private GameObject m_LuckyDrawingMask = null;

    private UIScrollView m_MainScrollView = null;
    private UIWrapContent m_UIWrapContent = null;

    private UIPanel m_MainScrollViewPanel = null;

    private UIGrid m_PreviewGird01 = null;

    private UIGrid m_PreviewGird02 = null;

    private UIScrollView m_PreviewScrollView = null;

    private UISprite m_PreviewTitle01 = null;

    private UISprite m_PreviewTitle02 = null;

    private UISprite m_NeedIcon01 = null;

    private UISprite m_NeedIcon02 = null;

    private UISprite m_ItemBg1 = null;
    private UISprite m_ItemBg2 = null;
    private UISprite m_DesSprite = null;

    private UILabel m_DesLabel;

    private UILabel m_ResidualActivityTime = null;

    private UILabel m_NeedCountLabel01 = null;

    private UILabel m_NeedCountLabel02 = null;

    private UILabel m_HaveCountLabel = null;

    private GameObject TreasureEffect01;

    private GameObject TreasureEffect02;

    /// <summary>
    /// Ten fixed result slots, filled in Init from TenResultRoot's children. ResetTenScale walks
    /// all ten, so the root is expected to hold ten children, each with an EffectRoot child.
    /// </summary>
    private GameObject[] TenResultParentArr = new GameObject[10];

    //卡片tip面板
    private GameObject m_CardTipsPanel = null;

    //卡片合成面板
    private GameObject m_CardCompoundDialog = null;

    private GameObject m_OneRedPoint = null;

    private GameObject m_TenRedPoint = null;

    private GameObject m_FiftyRedPoint = null;

    private UILabel m_NeedCountLabel03 = null;

    private UILabel m_FiftyBtnLabel = null;

    private UILabel m_TenBtnLabel = null;

    private UISprite m_NeedIcon03 = null;

    private GameObject TenResultSV = null;

    private GameObject FiftyGroup;

    private GameObject OtherGroup;

    /// <summary>
    /// Makes SetBtnGroup run only on the first result after the panel opens or after OkBtnClick
    /// resets it. Later "again" draws keep the same button group.
    /// </summary>
    private bool isSetBtn = false;

    /// <summary>
    /// Card count of the large draw, read once in Init. It sets the type-3 item need and the button
    /// labels.
    /// </summary>
    private int m_MoreTimes = 0;

    /// <summary>
    /// Card count of the medium draw, read once in Init. It also sets the threshold SetBtnGroup
    /// compares against.
    /// </summary>
    private int m_TenTimes = 0;

    private UILabel m_TipFiftyBtnLabel = null;

    private UILabel m_TipTebBtnLabel1 = null;

    private UILabel m_TipTebBtnLabel2 = null;

    /// <summary>
    /// Toggled by the option button. When on, single draws from the draw buttons send at once,
    /// multi results appear together, and effects for orange, purple and blue cards are skipped.
    /// </summary>
    private bool m_OptionEnable = false;

    private GameObject m_OptionIcon = null;

    /// <summary>
    /// Binds widgets by fixed index into the attribute lists, so each index must match the prefab's
    /// list order. Game-object slots 15 and 16 and button 0 are not read here.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attList = GetAttrList();

        this.m_CardTableItemPrefab = attList.m_lstGameObj[0];

        this.m_MainScrollView = attList.m_lstGameObj[1].GetComponent<UIScrollView>();

        this.m_MainScrollViewPanel = attList.m_lstGameObj[1].GetComponent<UIPanel>();

        this.m_UIWrapContent = attList.m_lstGameObj[2].GetComponent<UIWrapContent>();

        this.m_PreviewPanel = attList.m_lstGameObj[3];

        this.m_SquareItemBigPrefab = attList.m_lstGameObj[4];

        this.m_PreviewGird01 = attList.m_lstGameObj[5].GetComponent<UIGrid>();

        this.m_PreviewScrollView = attList.m_lstGameObj[6].GetComponent<UIScrollView>();

        this.m_PreviewGird02 = attList.m_lstGameObj[7].GetComponent<UIGrid>();

        this.m_ResultPanel = attList.m_lstGameObj[8];

        this.m_ShowRoot = attList.m_lstGameObj[9];

        this.OnceResultRoot = attList.m_lstGameObj[10];

        this.TenResultRoot = attList.m_lstGameObj[11];

        this.UICommonTitle1 = attList.m_lstGameObj[12];


        this.TreasureEffect01 = attList.m_lstGameObj[13];

        this.TreasureEffect02 = attList.m_lstGameObj[14];

        this.m_CardTipsPanel = attList.m_lstGameObj[17];

        this.m_CardCompoundDialog = attList.m_lstGameObj[18];

        this.m_LuckyDrawingMask = attList.m_lstGameObj[19];
        this.m_LuckyDrawingMask.SetActive(false);

        this.m_OneRedPoint = attList.m_lstGameObj[20];

        this.m_TenRedPoint = attList.m_lstGameObj[21];

        this.OtherGroup = attList.m_lstGameObj[22];

        this.FiftyGroup = attList.m_lstGameObj[23];
        this.m_FiftyRedPoint = attList.m_lstGameObj[24];

        TenResultSV = attList.m_lstGameObj[25];

        m_OptionIcon = attList.m_lstGameObj[26];

        this.m_PreviewTitle01 = attList.m_lstSprite[0];

        this.m_PreviewTitle02 = attList.m_lstSprite[1];

        this.m_NeedIcon01 = attList.m_lstSprite[2];

        this.m_NeedIcon02 = attList.m_lstSprite[3];

        this.m_ItemBg1 = attList.m_lstSprite[4];

        this.m_ItemBg2 = attList.m_lstSprite[5];

        this.m_NeedIcon03 = attList.m_lstSprite[6];

        m_DesSprite = attList.m_lstSprite[7];


        this.m_ResidualActivityTime = attList.m_lstLabel[0];

        this.m_NeedCountLabel01 = attList.m_lstLabel[1];

        this.m_NeedCountLabel02 = attList.m_lstLabel[2];

        this.m_HaveCountLabel = attList.m_lstLabel[3];

        this.m_FiftyBtnLabel = attList.m_lstLabel[4];

        this.m_NeedCountLabel03 = attList.m_lstLabel[5];

        this.m_TipFiftyBtnLabel = attList.m_lstLabel[6];

        m_TenBtnLabel = attList.m_lstLabel[7];

        this.m_TipTebBtnLabel1 = attList.m_lstLabel[8];

        this.m_TipTebBtnLabel2 = attList.m_lstLabel[9];

        this.m_DesLabel = attList.m_lstLabel[10];

        // The exchange button is shown only when FestivalShopActivityRefreshType3 is not 2.
        attList.m_lstUIButton[1].gameObject.SetActive( GameManager.gameManager.ServerCfg.FestivalShopActivityRefreshType3 != 2);
        attList.m_lstUIButton[1].onClick.Add(new EventDelegate(ExchangeBtnClick));
        attList.m_lstUIButton[2].onClick.Add(new EventDelegate(PreviewBtnClick));
        attList.m_lstUIButton[3].onClick.Add(new EventDelegate(HelpBtnClick));
        attList.m_lstUIButton[4].onClick.Add(new EventDelegate(TreasureBtn1));
        attList.m_lstUIButton[5].onClick.Add(new EventDelegate(TreasureBtn2));
        attList.m_lstUIButton[6].onClick.Add(new EventDelegate(ClosePreviewBtnClick));
        attList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnceAgainBtnClick));
        attList.m_lstUIButton[8].onClick.Add(new EventDelegate(TenAgainBtnClick));
        attList.m_lstUIButton[9].onClick.Add(new EventDelegate(OkBtnClick));
        attList.m_lstUIButton[10].onClick.Add(new EventDelegate(TreasureFiftyBtn));
        // Buttons 8 and 11 both start the same medium repeat draw, presumably one in each result
        // button group.
        attList.m_lstUIButton[11].onClick.Add(new EventDelegate(TenAgainBtnClick));
        attList.m_lstUIButton[12].onClick.Add(new EventDelegate(FiftyAgainBtnClick));

        attList.m_lstUIButton[13].onClick.Add(new EventDelegate(OnOptionClick));

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Awake calls this directly, and OnDestroy calls OnDisable, so subscriptions are paired with
    /// removals for the same three handlers.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowCardCompoundDlg, ShowCardCompoundDialog);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateNeedItemInformation, UpdateNeedItemInformation);
        CEventManager.Instance.RegisterEvent<int, List<int>, List<int>>(EEventType.Event_ShowCardTreasureResult, ShowResults);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowCardCompoundDlg, ShowCardCompoundDialog);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateNeedItemInformation, UpdateNeedItemInformation);
        CEventManager.Instance.UnRegisterEvent<int, List<int>, List<int>>(EEventType.Event_ShowCardTreasureResult, ShowResults);
    }

    /// <summary>
    /// Each frame: detect drags and early presses, then auto-scroll if not dragging, then refresh
    /// the countdown. At 60 fps and Speed 1 the carousel moves about 1.67 units per frame. At Speed
    /// 25 it moves about 41.7 units per frame.
    /// </summary>
    public override void Update()
    {
        CheckToDraging();
        if (IsDraging == false)
        {
            BeginTime = BeginTime + Time.deltaTime;
            if (BeginTime > 0.5f)
            {
                // Reloads the offsets once after a drag, because the user has moved the scroll
                // view and the cached values are stale.
                if (!IsResetTime)
                {
                    offsetVe3.x = this.m_MainScrollView.transform.localPosition.x;
                    offsetVe2.x = this.m_MainScrollViewPanel.clipOffset.x;
                    IsResetTime = true;
                }
                offsetVe3.x -= Time.deltaTime * 100f * Speed;
                this.m_MainScrollView.transform.localPosition = offsetVe3;
                offsetVe2.x += Time.deltaTime * 100f * Speed;
                this.m_MainScrollViewPanel.clipOffset = offsetVe2;
            }
        }
        UpdateEndTime();
    }

    public override void OnDestroy()
    {
        this.OnDisable();
    }

    /// <summary>
    /// Sets up the shared title bar, configures the wrap content, gathers result slots, and loads
    /// the tables for the server's group before building the carousel.
    /// </summary>
    private void Init()
    {
        UICommonTitle uiCommonTitle = this.CheckAndAddComp<UICommonTitle>(this.UICommonTitle1, true);
        uiCommonTitle.Init(86, true, true, MONEYTYPE.MONEYTYPE_YUANBAO_BIND, MONEYTYPE.MONEYTYPE_CARD_SCORE, MONEYTYPE.MONEYTYPE_CARD, MONEYTYPE.MONEYTYPE_INVALID);
        uiCommonTitle.closeCallBack = this.CloseUIBtnClick;
        Transform transform = this.UICommonTitle1.transform;
        // Hides three sections of the title bar by child name, so the title prefab must contain
        // these children.
        transform.Find("LeftTopRoot").gameObject.SetActive(false);
        transform.Find("TopRoot").gameObject.SetActive(false);
        transform.Find("Center").gameObject.SetActive(false);

        this.m_UIWrapContent.IsChangeScale = true;
        // The wrap content calls ResetShowItem whenever it recycles a carousel item to a new
        // logical index.
        this.m_UIWrapContent.onInitializeItem = ResetShowItem;
        // Spacing between carousel items. This is the stride the wrap content uses to recycle the
        // seven children.
        this.m_UIWrapContent.itemSize = 360;
        // Starting offsets for auto-scroll, taken before any drag has happened.
        offsetVe3 = this.m_MainScrollView.transform.localPosition;
        offsetVe2 = Vector2.zero;

        // The single-draw result card and its EffectRoot live under the first child of
        // OnceResultRoot.
        OnceResultParent = OnceResultRoot.transform.GetChild(0).gameObject;

        Transform tenResultTra = TenResultRoot.transform;
        for (int i = 0; i < tenResultTra.childCount; i++)
        {
            TenResultParentArr[i] = tenResultTra.GetChild(i).gameObject;
        }
        dataList = DataInstance<Tab_CardXunBaoShow>.Instance.ListData;
        int group = GameManager.gameManager.ServerCfg.CardTreasureHuntGroup;
        cardXunBaoBase = DataInstance<Tab_CardXunBaoBase>.Instance.GetDataById(group);
        shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(cardXunBaoBase.ShopItemId);
        m_MoreTimes = UITool.GetMoreDrawTimes();
        m_TenTimes = UITool.GetTenDrawTimes();
        UpdateEndTime();

        InitMainPanel();
        // Only the description depends on the base row here. The earlier lines already read
        // cardXunBaoBase.ShopItemId directly.
        if (null != cardXunBaoBase)
        {
            UIManager.SetSprite(m_DesSprite,cardXunBaoBase.DesSprite);
            UIManager.SetLabel(m_DesLabel, StrDictionary.GetClientDictionaryString(cardXunBaoBase.DesLabel));
        }
        
    }

    /// <summary>
    /// Fills the preview panel on first open: CardType 3 rows of the active group go into the upper
    /// grid and CardType 2 rows into the lower grid. It then sizes the backgrounds and places the
    /// second title and grid under the first.
    /// </summary>
    private void InitPreviewPanel()
    {
        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i].CardType == 3)
            {
                if (!IsActivityGroupByConfig(dataList[i])) continue;
                GameObject itemGoj = NGUITools.AddChild(m_PreviewGird01.gameObject, m_SquareItemBigPrefab);
                UIItemCtrl uiItem = this.CheckAndAddComp<UIItemCtrl>(itemGoj, true);
                CItem item = uiItem.Item;
                if (item == null)
                {
                    item = new CItem();
                }
                item.CleanUp();
                item.ItemId = dataList[i].ID;
                item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataList[i].ID);
                uiItem.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(ItemShowType.ITEMSHOWTYPE_CARD_XUNBAO_SHOW_SHOP));
                uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }

        // Row count for five items per row, rounded up. For example, 12 items give 12 % 5 = 2, so
        // 12 / 5 + 1 = 3 rows. That makes a background height of 279, puts title 2 at 355 below
        // title 1, and puts grid 2 at 80 below title 2.
        int cnt = m_PreviewGird01.transform.childCount % 5 == 0 ? m_PreviewGird01.transform.childCount / 5 : m_PreviewGird01.transform.childCount / 5 + 1;
        m_ItemBg1.height = cnt * 93;
        m_PreviewTitle02.transform.localPosition = new Vector3(0, m_PreviewTitle01.transform.localPosition.y - cnt * 100 - 55f, 0);
        m_PreviewGird02.transform.localPosition = new Vector3(m_PreviewGird01.transform.localPosition.x, m_PreviewTitle02.transform.localPosition.y - 80f, 0);

        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i].CardType == 2)
            {
                if (!IsActivityGroupByConfig(dataList[i])) continue;
                GameObject itemGoj = NGUITools.AddChild(m_PreviewGird02.gameObject, m_SquareItemBigPrefab);
                UIItemCtrl uiItem = this.CheckAndAddComp<UIItemCtrl>(itemGoj, true);
                CItem item = uiItem.Item;
                if (item == null)
                {
                    item = new CItem();
                }
                item.CleanUp();
                item.ItemId = dataList[i].ID;
                item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataList[i].ID);
                uiItem.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(ItemShowType.ITEMSHOWTYPE_CARD_XUNBAO_SHOW_SHOP));
                uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        // Same rounding for the lower grid, at 90 units per row.
        int cnt2 = m_PreviewGird02.transform.childCount % 5 == 0 ? m_PreviewGird02.transform.childCount / 5 : m_PreviewGird02.transform.childCount / 5 + 1;
        m_ItemBg2.height = cnt2 * 90;
    }

    #region 初始化

    /// <summary>
    /// Collects the showcase cards, then creates at most seven carousel children for the wrap
    /// content to recycle. It ends by filling the cost display and the draw-count labels.
    /// </summary>
    private void InitMainPanel()
    {
        ListCardInfo info = null;
        for (int j = 0; j < this.dataList.Count; j++)
        {
            if (!IsActivityGroupByConfig(dataList[j]))continue;
            if (this.dataList[j].CardShow == 1)
            {
                info = new ListCardInfo();
                info.Id = this.dataList[j].ID;
                info.Quanlity = GameManager.gameManager.PlayerDataPool.CardGameData.GetCardQuality(info.Id);
                this.showDataList.Add(info);
            }
        }
        // If fewer than seven showcase cards exist, only that many children are created.
        for (int i = 0; i < 7; i++)
        {
            if (this.showDataList.Count <= i)
            {
                continue;
            }
            GameObject item = NGUITools.AddChild(this.m_UIWrapContent.gameObject, this.m_CardTableItemPrefab);
            StringBuilder sb = MyStrBuilder.Get();
            // The "CardItem_<id>" name is load-bearing. ShowCardTipsPanel parses the id from it,
            // and CheckToDraging matches the prefix to detect drags.
            sb.Append("CardItem_");
            sb.Append(this.showDataList[i].Id);
            string vName = sb.ToString();
            MyStrBuilder.Recycle(sb);
            item.gameObject.name = vName;
            CardTableItem cardTableItem = this.CheckAndAddComp<CardTableItem>(item, true);
            cardTableItem.Init(this.showDataList[i], true, false);
            cardTableItem.ShowTreasureHuntBg(true);
            item.transform.Find("NumLabel").gameObject.SetActive(false);
            UIEventListener.Get(item).onClick = new UIEventListener.VoidDelegate(this.ShowCardTipsPanel);
        }

        // The two draw-count formats are filled once from counts read in Init, so they do not
        // follow later count changes.
        UpdateNeedItemInformation();
        UIManager.SetLabel(m_FiftyBtnLabel, StrDictionary.GetClientDictionaryString(60000058,m_MoreTimes));
        UIManager.SetLabel(m_TenBtnLabel, StrDictionary.GetClientDictionaryString(60000058,m_TenTimes));

        UIManager.SetLabel(m_TipFiftyBtnLabel, StrDictionary.GetClientDictionaryString(60000059,m_MoreTimes));
        UIManager.SetLabel(m_TipTebBtnLabel1, StrDictionary.GetClientDictionaryString(60000059, m_TenTimes));
        UIManager.SetLabel(m_TipTebBtnLabel2, StrDictionary.GetClientDictionaryString(60000059, m_TenTimes));
    }

    /// <summary>
    /// Maps the wrap content's unbounded realIndex onto showDataList. For example, with 10 cards,
    /// realIndex 12 gives 12 % 10 = 2, and realIndex -3 gives 10 - 3 = 7.
    /// </summary>
    private void ResetShowItem(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0)
        {
            index = realIndex;
        }
        else
        {
            index = showDataList.Count + realIndex;
        }
        // A still-negative index comes from a realIndex below -Count. It is mirrored to positive,
        // wrapped, and counted back from the end of the list.
        if (index < 0)
        {
            index *= -1;
            if (index >= showDataList.Count - 1)
            {
                index = index % showDataList.Count;
            }
            index = showDataList.Count - index - 1;
        }
        else
        {
            if (index >= showDataList.Count - 1)
            {
                index = index % showDataList.Count;
            }
        }
        // Guards the list access, since the mapping can leave index outside the list.
        if (showDataList.Count > index)
        {
            CardTableItem CardTableItem = this.CheckAndAddComp<CardTableItem>(go, true);
            CardTableItem.Init(showDataList[index], true, true);
            CardTableItem.ShowTreasureHuntBg(true);
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("CardItem_");
            sb.Append(showDataList[index].Id);
            string vName = sb.ToString();
            MyStrBuilder.Recycle(sb);
            go.gameObject.name = vName;
            go.transform.Find("NumLabel").gameObject.SetActive(false);
        }
    }

    #endregion

    /// <summary>
    /// Opens the tips panel for the clicked carousel card. The card id comes from the text after
    /// the underscore in its name, so "CardItem_42" gives 42. Clicks are ignored while an
    /// early-sent draw is unresolved.
    /// </summary>
    public void ShowCardTipsPanel(GameObject go)
    {
        if (IsTwoClickBuy) return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.CLICK_SOUND3);
        UIAnimationUtil.AddPopUIAnimation(2, m_CardTipsPanel.gameObject, false);
        this.CheckAndAddComp<CardTipsPanel>(m_CardTipsPanel, true).ProcessInit();
        this.CheckAndAddComp<CardTipsPanel>(m_CardTipsPanel, true).Init(int.Parse(go.name.Split('_')[1]), false);
    }

    /// <summary>
    /// Handler for Event_ShowCardCompoundDlg. It opens the compound dialog for the given card id
    /// with no item.
    /// </summary>
    private void ShowCardCompoundDialog(int nCardId)
    {
        CardCompoundDialog cardCompoundDialog = this.CheckAndAddComp<CardCompoundDialog>(m_CardCompoundDialog, true);
        UIAnimationUtil.AddPopUIAnimation(2, cardCompoundDialog.gameObject, false);
        cardCompoundDialog.ProcessInit();
        cardCompoundDialog.Init(null, nCardId);
    }

    /// <summary>
    /// Recomputes the three draw costs from the held count of the draw item, and also runs on
    /// Event_UpdateNeedItemInformation. A tier that is covered shows the item icon and its count;
    /// otherwise it shows gold for the shortfall. For example, with 3 held, m_TenTimes 10 and
    /// PayGold 200, the medium tier shows 1400.
    /// </summary>
    private void UpdateNeedItemInformation()
    {
        int currCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.cardXunBaoBase.NeedItemId);

        // A single draw with none held shows the full PayGold, since its shortfall is one draw.
        UIManager.SetLabel(m_HaveCountLabel, StrDictionary.GetClientDictionaryString(171008, currCount));

        //单次所需
        if (currCount >= 1)
        {
            UIManager.SetSprite(m_NeedIcon01, "TuLuXunBao");
            UIManager.SetLabel(m_NeedCountLabel01, 1.ToString());
        }
        else
        {
            UIManager.SetSprite(m_NeedIcon01, "gold_new_003");
            UIManager.SetLabel(m_NeedCountLabel01, shopItem.PayGold.ToString());
        }

        //十次所需
        if (currCount >= m_TenTimes)
        {
            UIManager.SetSprite(m_NeedIcon02, "TuLuXunBao");
            UIManager.SetLabel(m_NeedCountLabel02, m_TenTimes.ToString());
        }
        else
        {
            UIManager.SetSprite(m_NeedIcon02, "gold_new_003");
            UIManager.SetLabel(m_NeedCountLabel02, ((m_TenTimes - currCount) * shopItem.PayGold).ToString());
        }

        // Multiplying by 1f and casting back leaves the int value unchanged, so the large-draw
        // need equals m_MoreTimes.
        int neddCount50 = (int)(m_MoreTimes * 1f);
        //50次所需
        if (currCount >= neddCount50)
        {
            UIManager.SetSprite(m_NeedIcon03, "TuLuXunBao");
            UIManager.SetLabel(m_NeedCountLabel03, neddCount50.ToString());
        }
        else
        {
            UIManager.SetSprite(m_NeedIcon03, "gold_new_003");
            UIManager.SetLabel(m_NeedCountLabel03, ((neddCount50 - currCount) * shopItem.PayGold).ToString());
        }
        // Red points mark the tiers the held items fully cover.
        m_OneRedPoint.SetActive(currCount > 0);
        m_TenRedPoint.SetActive(currCount >= m_TenTimes);
        m_FiftyRedPoint.SetActive(currCount >= neddCount50);
    }

    /// <summary>
    /// Close callback of the title bar. It clears pending tips, then closes this UI.
    /// </summary>
    private void CloseUIBtnClick()
    {
        GameManager.gameManager.MessagtTipManager.OnChangeScenClearTips();
        UIManager.CloseUI(UIInfo.CardTreasureHuntPanel);
    }

    private void ExchangeBtnClick()
    {
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        //该活动在同一个入口下，所以用第三个商店的活动时间判断
        if (nowTime >= GameManager.gameManager.ServerCfg.FestivalShopStart3 && nowTime < GameManager.gameManager.ServerCfg.FestivalShopEnd3)
        {
            UIManager.ShowUI(UIInfo.ActiveShop3, (bSuccess, param) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenShop3);
            });
        }
        else
        {
            MessageTipManager.ShowTips(171009);
        }
        
    }

    /// <summary>
    /// Opens the preview. IsShowPreviewPanel stops card presses under it from pausing the carousel.
    /// The grids are built only on the first open, while the upper grid is still empty, and the
    /// scale tween replays from its start each time.
    /// </summary>
    private void PreviewBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.BUY_ITEM);
        IsShowPreviewPanel = true;
        if (m_PreviewGird01.transform.childCount == 0)
        {
            InitPreviewPanel();
        }
        m_PreviewPanel.SetActive(true);
        TweenScale ts = m_PreviewPanel.GetComponent<TweenScale>();
        ts.ResetToBeginning();
        ts.PlayForward();
    }

    /// <summary>
    /// Repeat single draw from the result panel. With the option off, it returns to the carousel
    /// and runs the full checked flow in AginTreasureBtn1. With the option on, it stays on the
    /// result panel and sends type 1 with no client-side checks.
    /// </summary>
    private void OnceAgainBtnClick()
    {
        IsClickBuy = false;
        IsAlreadyBuy = false;
        IsTwoClickBuy = false;
        Speed = 1f;
        m_LuckyDrawingMask.SetActive(false);
        if (!m_OptionEnable)
        {
            m_ResultPanel.SetActive(false);
            m_ShowRoot.SetActive(true);
            AginTreasureBtn1();
        }
        else
        {
            m_ResultPanel.SetActive(true);
            m_ShowRoot.SetActive(false);
            SendXunBaoMessAge(1);
        }
        
    }

    /// <summary>
    /// Repeat medium draw, sent as type 2 at once with no client-side checks. Speed 0 keeps the
    /// hidden carousel still.
    /// </summary>
    private void TenAgainBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.BUY_ITEM);
        IsClickBuy = false;
        IsAlreadyBuy = false;
        IsTwoClickBuy = false;
        Speed = 0;
        m_LuckyDrawingMask.SetActive(false);
        SendXunBaoMessAge(2);
    }

    /// <summary>
    /// Repeat large draw, sent as type 3 at once with no client-side checks.
    /// </summary>
    private void FiftyAgainBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.BUY_ITEM);
        IsClickBuy = false;
        IsAlreadyBuy = false;
        IsTwoClickBuy = false;
        Speed = 0;
        m_LuckyDrawingMask.SetActive(false);
        SendXunBaoMessAge(3);
    }

    /// <summary>
    /// Leaves the result panel and resumes the carousel at normal speed. Clearing isSetBtn lets the
    /// next result choose the button group again.
    /// </summary>
    private void OkBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.BUY_ITEM);
        IsClickBuy = false;
        IsAlreadyBuy = false;
        IsTwoClickBuy = false;
        isSetBtn = false;
        Speed = 1;
        m_ResultPanel.SetActive(false);
        m_LuckyDrawingMask.SetActive(false);
        m_ShowRoot.SetActive(true);
    }

    /// <summary>
    /// Resets the preview scroll, so the next open starts at the top.
    /// </summary>
    private void ClosePreviewBtnClick()
    {
        IsShowPreviewPanel = false;
        m_PreviewPanel.SetActive(false);
        m_PreviewScrollView.ResetPosition();
        m_PreviewScrollView.transform.localPosition = Vector3.zero;
        m_PreviewScrollView.gameObject.GetComponent<UIPanel>().clipOffset = Vector2.zero;
    }

    private void HelpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.BUY_ITEM);
        string contentLabel = StrDictionary.GetClientDictionaryString(170300);
        string titleLabel = StrDictionary.GetClientDictionaryString(170301);
        HelpTipsUI.OpenWaitBox(titleLabel, contentLabel);
    }

    /// <summary>
    /// Single draw. The checks run in order: re-entry, card-backpack-full mission flag, free
    /// backpack space, held draw item. With an item in hand it sends now when the option is on, or
    /// after the delay animation when it is off. Otherwise a confirm box priced at PayGold leads to
    /// OkCallBack1.
    /// </summary>
    private void TreasureBtn1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.BUY_ITEM);
        if (IsClickBuy) return;
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMissionFlag_CardBackpackFull))
        {
            UIManager.ShowUI(UIInfo.SilkBagExpandTipPanel);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <1)
        {
            MessageTipManager.ShowTips(11624);
            return;
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.cardXunBaoBase.NeedItemId) >= 1)
            {
                IsClickBuy = true;
                if (this.m_OptionEnable)
                    SendXunBaoMessAge(1);
                else
                    runCoroutine = StartCoroutineManager.inst.ProcessFun(this.DelaySendTreasure(1));
            }
            else
            {
                // Raised so taps on the confirm box do not count as carousel drags. OkCallBack1
                // lowers it again.
                IsShowPreviewPanel = true;
                string needLabel1 = StrDictionary.GetClientDictionaryString(171036, shopItem.PayGold, 1);
                MessageBoxLogic.OpenOKCancelBox(needLabel1,
                    null,
                    new MessageBoxLogic.OnOKClickParam(this.OkCallBack1)
                    , null, 1, null, NGUIText.Alignment.Left, -1, -1,
                    StrDictionary.GetClientDictionaryString(1990001),
                    StrDictionary.GetClientDictionaryString(1990002));
            }
        }
    }
    /// <summary>
    /// Single draw used by OnceAgainBtnClick. It compares the MONEYTYPE_CARD balance to PayGold,
    /// not the held item count, and always goes through the delay animation.
    /// </summary>
    private void AginTreasureBtn1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.BUY_ITEM);
        if (IsClickBuy) return;
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMissionFlag_CardBackpackFull))
        {
            UIManager.ShowUI(UIInfo.SilkBagExpandTipPanel);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1)
        {
            MessageTipManager.ShowTips(11624);
            return;
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_CARD) < shopItem.PayGold)
            {
                MessageTipManager.ShowTips(3103);
            }
            else
            {
                IsClickBuy = true;
                runCoroutine = StartCoroutineManager.inst.ProcessFun(this.DelaySendTreasure(1));
            }
        }
    }

    /// <summary>
    /// Confirmed gold purchase of one draw. It ignores the box parameter and rechecks the balance
    /// against PayGold before drawing.
    /// </summary>
    private void OkCallBack1(object param)
    {
        IsShowPreviewPanel = false;
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_CARD) < shopItem.PayGold)
        {
            MessageTipManager.ShowTips(3103);
        }
        else
        {
            IsClickBuy = true;
            if (this.m_OptionEnable)
                SendXunBaoMessAge(1);
            else
                runCoroutine = StartCoroutineManager.inst.ProcessFun(this.DelaySendTreasure(1));
        }
    }

    /// <summary>
    /// Medium draw with the same check order as TreasureBtn1. It always uses the delay animation.
    /// For example, with 4 held, m_TenTimes 10 and PayGold 50, the shortfall is 6 and the box price
    /// is 300. That price is passed as the parameter for OkCallBack2.
    /// </summary>
    private void TreasureBtn2()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.BUY_ITEM);
        if (IsClickBuy) return;
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMissionFlag_CardBackpackFull))
        {
            UIManager.ShowUI(UIInfo.SilkBagExpandTipPanel);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <1)
        {
            MessageTipManager.ShowTips(11624);
            return;
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.cardXunBaoBase.NeedItemId) >= m_TenTimes)
            {
                IsClickBuy = true;
                runCoroutine = StartCoroutineManager.inst.ProcessFun(this.DelaySendTreasure(2));
            }
            else
            {
                IsShowPreviewPanel = true;
                int lastCount = m_TenTimes - GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.cardXunBaoBase.NeedItemId);
                int money = lastCount * shopItem.PayGold;
                string needLabel2 = StrDictionary.GetClientDictionaryString(171036, money, lastCount);
                MessageBoxLogic.OpenOKCancelBox(needLabel2,
                    null,
                    new MessageBoxLogic.OnOKClickParam(this.OkCallBack2)
                    , new MessageBoxLogic.OnCancelClickParam(this.CancaleBtnOnClick)
                    , money, null, NGUIText.Alignment.Left, -1, -1,
                    StrDictionary.GetClientDictionaryString(1990001),
                    StrDictionary.GetClientDictionaryString(1990002));
            }
        }
    }

    /// <summary>
    /// Cancel handler of the gold confirm boxes. It only restores drag detection.
    /// </summary>
    private void CancaleBtnOnClick(object param)
    {
        IsShowPreviewPanel = false;
    }

    /// <summary>
    /// The box parameter is the gold price given to OpenOKCancelBox, unboxed as an int and compared
    /// with the MONEYTYPE_CARD balance.
    /// </summary>
    private void OkCallBack2(object param)
    {
        IsShowPreviewPanel = false;
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_CARD) < (int)param)
        {
            MessageTipManager.ShowTips(3103);
        }
        else
        {
            IsClickBuy = true;
            runCoroutine = StartCoroutineManager.inst.ProcessFun(this.DelaySendTreasure(2));
        }
    }

    /// <summary>
    /// Large draw. UITool.CanDrawFifty is checked before the usual checks, and the shortfall is
    /// priced the same way as in TreasureBtn2.
    /// </summary>
    private void TreasureFiftyBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.BUY_ITEM);
        if (IsClickBuy) return;
        bool isCanDraw = UITool.CanDrawFifty();
        if (!isCanDraw)
        {
            MessageTipManager.ShowTips(3112);
            return;
        }
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMissionFlag_CardBackpackFull))
        {
            UIManager.ShowUI(UIInfo.SilkBagExpandTipPanel);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <1)
        {
            MessageTipManager.ShowTips(11624);
            return;
        }
        else
        {
            int neddCount50 = (int)(m_MoreTimes * 1f);
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.cardXunBaoBase.NeedItemId) >= neddCount50)
            {
                IsClickBuy = true;
                runCoroutine = StartCoroutineManager.inst.ProcessFun(this.DelaySendTreasure(3));
            }
            else
            {
                IsShowPreviewPanel = true;
                int lastCount = neddCount50 - GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.cardXunBaoBase.NeedItemId);
                int money = lastCount * shopItem.PayGold;
                string needLabel2 = StrDictionary.GetClientDictionaryString(171036, money, lastCount);
                MessageBoxLogic.OpenOKCancelBox(needLabel2,
                    null,
                    new MessageBoxLogic.OnOKClickParam(this.OkCallBack3)
                    , new MessageBoxLogic.OnCancelClickParam(this.CancaleBtnOnClick)
                    , money, null, NGUIText.Alignment.Left, -1, -1,
                    StrDictionary.GetClientDictionaryString(1990001),
                    StrDictionary.GetClientDictionaryString(1990002));
            }
        }
    }

    /// <summary>
    /// Same as OkCallBack2, for the large draw type.
    /// </summary>
    private void OkCallBack3(object param)
    {
        IsShowPreviewPanel = false;
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_CARD) < (int)param)
        {
            MessageTipManager.ShowTips(3103);
        }
        else
        {
            IsClickBuy = true;
            runCoroutine = StartCoroutineManager.inst.ProcessFun(this.DelaySendTreasure(3));
        }
    }

    /// <summary>
    /// Flips the option flag and shows its tick icon. ShowResults re-syncs the icon with the flag
    /// on each result.
    /// </summary>
    private void OnOptionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.CLICK_SOUND3);
        m_OptionEnable = !m_OptionEnable;
        m_OptionIcon.SetActive(m_OptionEnable);
    }
    /// <summary>
    /// One-second lead-in before sending. It shows the input mask and the spin effect, and for
    /// multi draws adds a charge effect and clears old result slots. It records BuyType and sets
    /// Speed 25. The coroutine runs on StartCoroutineManager, so CheckToDraging stops it through
    /// StopCor.
    /// </summary>
    IEnumerator DelaySendTreasure(int type)
    {
        UIChecker.SetActive(m_LuckyDrawingMask, true);
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_03_zhuan", this.TreasureEffect01, 0, "ItemEffect", 1000);
        switch (type)
        {
            case 1:
                GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.SHAKE_BAOXIANG1);
                break;
            case 2:
            case 3:
                GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.SHAKE_BAOXIANG2);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_04_Xuli", this.TreasureEffect02, 0, "ItemEffect", 2000);
                ResetTenScale();
                break;
        }
        BuyType = type;
        Speed = 25f;
        yield return new WaitForSeconds(1f);
        // A press during the wait may already have sent this request. This check prevents a second
        // send.
        if (!IsTwoClickBuy)
        {
            SendXunBaoMessAge(type);
        }
    }

    void PlayTreasureSound(object obj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.SHAKE_BAOXIANG1);
    }

    //发送寻宝消息
    private void SendXunBaoMessAge(int type)
    {
        // Every send path ends here. Clearing IsClickBuy re-enables the draw buttons, and Speed
        // returns to normal before the result arrives.
        IsClickBuy = false;
        Speed = 1;
        var msg = new Shark.CG_CardXunBao_Ask();
        msg.Type = type;
        NetworkSystem.Instance.SendMessage(msg);
    }

    //把拖拽判断独力出来
    private void CheckToDraging()
    {
        // Mouse input is used in the editor and on standalone builds, and touch input elsewhere.
        // On either path, the first press while a delayed draw is pending skips the animation. A
        // press starting on a carousel card or the Container marks a drag, which pauses
        // auto-scroll for 0.5 s after release.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButton(0))
            {
                if (IsClickBuy && !IsAlreadyBuy)
                {
                    // IsAlreadyBuy keeps this from repeating while the button is held.
                    // IsTwoClickBuy tells DelaySendTreasure not to send again.
                    IsAlreadyBuy = true;
                    IsTwoClickBuy = true;
                    // Only the first child of each effect root is destroyed, which is the one
                    // DelaySendTreasure created.
                    if (TreasureEffect01.transform.childCount > 0)
                    {
                        GameObject.Destroy(TreasureEffect01.transform.GetChild(0).gameObject);
                    }
                    if (TreasureEffect02.transform.childCount > 0)
                    {
                        GameObject.Destroy(TreasureEffect02.transform.GetChild(0).gameObject);
                    }
                    // The request is sent before the coroutine is stopped, so the draw goes out
                    // even if stopping fails to take effect.
                    SendXunBaoMessAge(this.BuyType);
                    if(runCoroutine != null)
                    {
                        StartCoroutineManager.inst.StopCor(runCoroutine);
                    }
                    GameManager.gameManager.SoundManager.StopSoundEffect(SOUND.SHAKE_BAOXIANG1);
                    GameManager.gameManager.SoundManager.StopSoundEffect(SOUND.SHAKE_BAOXIANG2);
                }

                Vector3 vMousePos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(vMousePos);
                RaycastHit[] hits;
                hits = Physics.RaycastAll(ray);

                for (int i = 0; i < hits.Length; ++i)
                {
                    RaycastHit hit = hits[i];
                    if(!IsShowPreviewPanel)
                    {
                        // The mouse path matches Container by exact name, while the touch path
                        // accepts any name containing it.
                        if (hit.collider.gameObject.name.Contains("CardItem_") ||
                        hit.collider.gameObject.name == "Container"
                        )
                        {
                            // Resetting BeginTime and IsResetTime makes auto-scroll wait 0.5 s
                            // after release and then resync its offsets.
                            IsDraging = true;
                            this.BeginTime = 0f;
                            IsResetTime = false;
                            break;
                        }
                    }
                    
                }
            }
            else
            {
                IsDraging = false;
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                if (IsClickBuy && !IsAlreadyBuy)
                {
                    IsAlreadyBuy = true;
                    IsTwoClickBuy = true;
                    if (TreasureEffect01.transform.childCount > 0)
                    {
                        GameObject.Destroy(TreasureEffect01.transform.GetChild(0).gameObject);
                    }
                    if(TreasureEffect02.transform.childCount > 0)
                    {
                        GameObject.Destroy(TreasureEffect02.transform.GetChild(0).gameObject);
                    }
                    SendXunBaoMessAge(this.BuyType);
                    if (runCoroutine != null)
                    {
                        StartCoroutineManager.inst.StopCor(runCoroutine);
                    }
                    GameManager.gameManager.SoundManager.StopSoundEffect(SOUND.SHAKE_BAOXIANG1);
                    GameManager.gameManager.SoundManager.StopSoundEffect(SOUND.SHAKE_BAOXIANG2);
                }

                // The loop stops at the first touch that is moved, ended or stationary. So only a
                // touch in its Began phase, listed before any such touch, is raycast, and a drag
                // is caught only at the moment a finger lands.
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                    {
                        break;
                    }
                    RaycastHit[] hits;
                    hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position));
                    for (int j = 0; j < hits.Length; ++j)
                    {
                        RaycastHit hit = hits[j];
                        if (!IsShowPreviewPanel)
                        {
                            if (hit.collider.gameObject.name.Contains("CardItem_") ||
                            hit.collider.gameObject.name.Contains("Container")
                            )
                            {
                                IsDraging = true;
                                this.BeginTime = 0f;
                                IsResetTime = false;
                                break;
                            }
                        }
                        
                    }
                }
            }
            else
            {
                IsDraging = false;
            }
        }
    }

    /// <summary>
    /// Handler for Event_ShowCardTreasureResult, where idList and countList are parallel lists. It
    /// stops the carousel and swaps to the result panel. Type 1 fills the single slot, and types 2
    /// and 3 fill the grid, at once when the option is on or one card every 0.1 s when it is off.
    /// </summary>
    private void ShowResults(int type, List<int> idList, List<int> countList)
    {
        Speed = 0f;
        m_ResultPanel.SetActive(true);
        m_ShowRoot.SetActive(false);

        // The button group is chosen from the size of the first result only, until OkBtnClick
        // clears isSetBtn.
        if (!isSetBtn)
        {
            SetBtnGroup(idList.Count);
            isSetBtn = true;
        }

        switch (type)
        {
            case 1:
                this.OnceResultRoot.SetActive(true);

                this.TenResultSV.SetActive(false);
                GameObject goCard = null;
                // A child count above one is taken to mean the ResultCardItem already exists, so
                // it is reused and its previous effect is removed.
                if (OnceResultParent.transform.childCount > 1)
                {
                    goCard = OnceResultParent.transform.Find("ResultCardItem").gameObject;
                    if (OnceResultParent.transform.Find("EffectRoot").transform.childCount > 0)
                    {
                        GameObject.Destroy(OnceResultParent.transform.Find("EffectRoot").GetChild(0).gameObject);
                    }
                }
                // Unity's object bool test is false for a null reference and for a destroyed
                // object, so a card is created in either case.
                if (!goCard)
                {
                    goCard = NGUITools.AddChild(OnceResultParent.gameObject, m_CardTableItemPrefab);
                    goCard.gameObject.name = "ResultCardItem";
                    goCard.transform.localPosition = Vector3.zero;
                }
                ListCardInfo cardData = new ListCardInfo();
                cardData.Id = idList[0];
                cardData.Quanlity = GameManager.gameManager.PlayerDataPool.CardGameData.GetCardQuality(cardData.Id);
                CardTableItem cardTableItem = this.CheckAndAddComp<CardTableItem>(goCard, true);
                cardTableItem.Init(cardData, true, false);
                cardTableItem.SetCardLabelCount(countList[0]);
                cardTableItem.ShowTreasureHuntBg(true);
                TweenScale tts = OnceResultParent.GetComponent<TweenScale>();
                tts.ResetToBeginning();
                tts.Play();
                CreateXunBaoEffect(cardData.Quanlity, OnceResultParent.transform,false);
                break;
            case 2:
            case 3:
                this.OnceResultRoot.SetActive(false);
                this.TenResultSV.SetActive(true);
                if (m_OptionEnable)
                {
                    UpdateAwardList(idList, countList);
                }
                else
                {
                    // Stops a still-running staggered display first, so two runs never write to
                    // the same slots.
                    if (showResultCoroutine != null)
                        StartCoroutineManager.inst.StopCor(showResultCoroutine);
                    showResultCoroutine = StartCoroutineManager.inst.ProcessFun(DelayShowResult(idList, countList));
                }
                break;
        }
        m_OptionIcon.SetActive(m_OptionEnable);
    }

    /// <summary>
    /// Clears every result slot before a multi draw: it destroys the slot's effect and hides its
    /// card. Each of the ten slots must have an EffectRoot child, or Find returns null and the call
    /// throws.
    /// </summary>
    private void ResetTenScale()
    {
        for (int i = 0; i < TenResultParentArr.Length; i++)
        {
            Transform trans = null;
            if (TenResultParentArr[i].transform.Find("EffectRoot").transform.childCount > 0)
            {
                GameObject.Destroy(TenResultParentArr[i].transform.Find("EffectRoot").GetChild(0).gameObject);
            }
            trans = TenResultParentArr[i].transform.Find("ResultCardItem");
            if (trans != null)
            {
                trans.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows multi-draw results one per 0.1 s. For example, 50 cards take about 5 s. Slots past the
    /// ten fixed ones come from UITool.GetOrCreateGo using TenResultRoot's first child as the
    /// template, and the grid is repositioned after each card.
    /// </summary>
    private IEnumerator DelayShowResult(List<int> idList, List<int> countList)
    {
        if (null == TenResultSV) yield break;
        TenResultSV.transform.localPosition = Vector3.zero;
        TenResultSV.transform.GetComponent<UIPanel>().clipOffset = Vector2.zero;

        UITool.SetChildActiveFalse(0, this.TenResultRoot.transform);
        GameObject vPrefab = this.TenResultRoot.transform.GetChild(0).gameObject;

        GameObject vCardParent = null;
        
        for (int i = 0; i < idList.Count; i++)
        {
            yield return new WaitForSeconds(0.1f);
            if (i < TenResultParentArr.Length)
            {
                vCardParent = TenResultParentArr[i];
            }
            else
            {
                vCardParent = UITool.GetOrCreateGo(i, this.TenResultRoot.transform, vPrefab);
            }

            if (vCardParent == null)
                continue;

            vCardParent.SetActive(true);
            InitAwardCardInfo(idList[i], countList[i], vCardParent);
            TenResultRoot.GetComponent<UIGrid>().Reposition();
        }
    }

    /// <summary>
    /// Plays the quality's sound and adds its effect under the given transform's EffectRoot. Gold
    /// adds one effect for a single result and two in a grid. Red always adds one. Orange, purple
    /// and blue add theirs only when the option is off, while their sound still plays. Other
    /// qualities get neither.
    /// </summary>
    private void CreateXunBaoEffect(CardGameData.eCardQuanlity quality, Transform trans, bool isTen)
    {
        switch (quality)
        {
            case CardGameData.eCardQuanlity.GOLD:
                GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.guanghuan_cardindex6);
                if (!isTen)
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_02_Boom_2", trans.Find("EffectRoot").gameObject);
                else
                {
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_02_Boom_2", trans.Find("EffectRoot").gameObject, 0, "ItemEffect", 1000);
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_5", trans.Find("EffectRoot").gameObject);
                }
                break;
            case CardGameData.eCardQuanlity.RED:
                GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.guanghuan_cardindex6);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_4", trans.Find("EffectRoot").gameObject);
                break;
            case CardGameData.eCardQuanlity.ORANGE:
                GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.guanghuan_cardindex4);
                if (!m_OptionEnable)
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_3", trans.Find("EffectRoot").gameObject);
                break;
            case CardGameData.eCardQuanlity.PURPLE:
                GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.guanghuan_cardindex4);
                if (!m_OptionEnable)
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_2", trans.Find("EffectRoot").gameObject);
                break;
            case CardGameData.eCardQuanlity.BLUE:
                GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.guanghuan_cardindex4);
                if (!m_OptionEnable)
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_1", trans.Find("EffectRoot").gameObject);
                break;
        }
    }
    /// <summary>
    /// Immediate version of DelayShowResult, used when the option is on. All cards are set in one
    /// pass, and the grid is repositioned once at the end.
    /// </summary>
    private void UpdateAwardList(List<int> idList, List<int> countList)
    {
        if (null == TenResultSV) return;
        TenResultSV.transform.localPosition = Vector3.zero;
        TenResultSV.transform.GetComponent<UIPanel>().clipOffset = Vector2.zero;

        UITool.SetChildActiveFalse(0, this.TenResultRoot.transform);
        GameObject vPrefab = this.TenResultRoot.transform.GetChild(0).gameObject;

        GameObject vCardParent = null;

        for (int i = 0; i < idList.Count; i++)
        {
            if (i < TenResultParentArr.Length)
            {
                vCardParent = TenResultParentArr[i];
            }
            else
            {
                vCardParent = UITool.GetOrCreateGo(i, this.TenResultRoot.transform, vPrefab);
            }

            if (vCardParent == null)
                continue;

            vCardParent.SetActive(true);
            InitAwardCardInfo(idList[i], countList[i], vCardParent);

        }
        TenResultRoot.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Fills one result slot. It reuses or creates the ResultCardItem, replays the slot's scale
    /// tween, and replaces the old effect with a grid-mode effect for the card's quality. It then
    /// shows the card with its count.
    /// </summary>
    private void InitAwardCardInfo(int itemId,int itemCount,GameObject vCardParent)
    {
        if (vCardParent == null)
            return;
        Transform oldCard = null;
        GameObject goCard = null;
        // A child count above one is taken to mean a card was already added to this slot.
        if (vCardParent.transform.childCount > 1)
        {
            oldCard = vCardParent.transform.Find("ResultCardItem");;
        }
        if (oldCard!=null)
        {
            goCard = oldCard.gameObject;
            goCard.gameObject.SetActive(true);
        }
        else
        {
            goCard = NGUITools.AddChild(vCardParent, m_CardTableItemPrefab);
            goCard.gameObject.name = "ResultCardItem";
            goCard.transform.localPosition = Vector3.zero;
        }
        TweenScale tt = vCardParent.GetComponent<TweenScale>();
        tt.ResetToBeginning();
        tt.Play();
        ListCardInfo cardData = new ListCardInfo();
        cardData.Id = itemId;
        cardData.Quanlity = GameManager.gameManager.PlayerDataPool.CardGameData.GetCardQuality(cardData.Id);
        if (vCardParent.transform.Find("EffectRoot").transform.childCount > 0)
        {
            GameObject.Destroy(vCardParent.transform.Find("EffectRoot").GetChild(0).gameObject);
        }
        CreateXunBaoEffect(cardData.Quanlity, vCardParent.transform, true);
        CardTableItem cardTableItem = this.CheckAndAddComp<CardTableItem>(goCard, true);
        cardTableItem.Init(cardData, true, true);
        cardTableItem.SetCardLabelCount(itemCount);
        cardTableItem.ShowTreasureHuntBg(true);
    }

    /// <summary>
    /// Shows FiftyGroup when the result held at least m_TenTimes cards, and OtherGroup otherwise.
    /// For example, with m_TenTimes 10, a single draw of 1 card shows OtherGroup and a 10-card draw
    /// shows FiftyGroup.
    /// </summary>
    private void SetBtnGroup(int count)
    {
        FiftyGroup.SetActive(count >= m_TenTimes);
        OtherGroup.SetActive(count < m_TenTimes);
    }
    /// <summary>
    /// Shows the time left until CardTreasureHuntEndTime at two levels of detail: days and hours,
    /// hours and minutes, or minutes alone. For example, 1 day 5 h 30 min shows days and hours, and
    /// 45 min shows minutes only. After the end time it shows a fixed dictionary string every
    /// frame.
    /// </summary>
    private void UpdateEndTime()
    {
        NowTime = ServerTimeHelper.GetCurDateTime();
        if (NowTime < GameManager.gameManager.ServerCfg.CardTreasureHuntEndTime)
        {
            TimeSpan vSpan = GameManager.gameManager.ServerCfg.CardTreasureHuntEndTime - NowTime;
            // Rebuilds the text only when the seconds component changes, about once per second,
            // though only days, hours and minutes are displayed.
            if (LastSecond != vSpan.Seconds)
            {
                StringBuilder sb = MyStrBuilder.Get();
                if (vSpan.Days != 0)
                {
                    sb.Append(vSpan.Days);
                    sb.Append(Utils.Day);
                    sb.Append(vSpan.Hours);
                    sb.Append(Utils.Hour);
                }
                else if (vSpan.Hours != 0)
                {
                    sb.Append(vSpan.Hours);
                    sb.Append(Utils.Hour);
                    sb.Append(vSpan.Minutes);
                    sb.Append(Utils.Minute);
                }
                else
                {
                    sb.Append(vSpan.Minutes);
                    sb.Append(Utils.Minute);
                }
                string vActivityTime = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_ResidualActivityTime.text = vActivityTime;
                LastSecond = vSpan.Seconds;
            }
        }
        else
        {
            m_ResidualActivityTime.text = StrDictionary.GetClientDictionaryString(1667049);
        }
    }

    /// <summary>
    /// A row belongs to the current hunt when its ActivityGroup is -1, meaning any group, or equals
    /// the server's CardTreasureHuntGroup. A null row never belongs.
    /// </summary>
    private bool IsActivityGroupByConfig(Tab_CardXunBaoShow vData)
    {
        if (null == vData)
        {
            return false;
        }
        if (vData.ActivityGroup == -1 || vData.ActivityGroup == GameManager.gameManager.ServerCfg.CardTreasureHuntGroup)
        {
            return true;
        }
        return false;
    }

}
