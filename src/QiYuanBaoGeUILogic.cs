/*
 * Runs the draw screen. On enable it asks the server for the screen's data, picks the pool row
 * matching the server's refresh type, shows its model, main reward and reward grid, and starts the
 * free-draw countdown. The draw handlers are static and share m_isInAnim as a lock, which each
 * sent request sets and OnEnable resets, so further clicks are ignored in between. When draw items
 * run short, ShortageInNumber offers to pay the difference in currency. The record, preview and
 * exchange sub-panels are opened from here, and the exchange panel calls UpdateXinWuRedPoint when
 * it disables.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using System;
using Games.Item;
using Games.FakeObject;
using Games.GlobeDefine;

public class QiYuanBaoGeUILogic : ComponentBase
{
    /// <summary>
    /// Static so that the static draw handlers can check it; public, so it can also be cleared from
    /// outside this class.
    /// </summary>
    public static bool m_isInAnim = false;
    /// <summary>
    /// Batch sizes, read on each Awake and shared with the static handlers. They set the button
    /// labels, the red dots and the item counts a batch needs.
    /// </summary>
    private static int m_MoreTimes = 0;
    private static int m_TenTimes = 0;

    private void InitInspector()
    {
        AttributeList list = GetAttrList();

        // 按钮Event
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));   //关闭按钮
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickRewardPreview));  //奖池
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickLotteryProbability));  //抽取概率
        list.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickAwardRecord));  //获奖记录
        list.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickKeepsakeExchange));  //特权信物兑换
        list.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickQiYuan1));  //奇缘一抽
        list.m_lstUIButton[6].onClick.Add(new EventDelegate(OnClickQiYuan10));  //奇缘十抽
        list.m_lstUIButton[7].onClick.Add(new EventDelegate(OnClickQiYuan50));  //奇缘五十抽



        //贴图
        FakeTexture = list.m_lstTexture[0];
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;

        //组件
        m_RewardPreviewPanel = CheckAndAddComp<RewardPreviewPanel>(list.m_lstGameObj[0]);
        m_AwardRecordPanel = CheckAndAddComp<AwardRecordPanel>(list.m_lstGameObj[1]);
        m_KeepsakeExchangePanel = CheckAndAddComp<KeepsakeExchangePanel>(list.m_lstGameObj[2]);//特权信物兑换Panel
        m_RedPoint1 = list.m_lstGameObj[3];
        m_RedPoint10 = list.m_lstGameObj[4];
        m_FreeQiYuan = list.m_lstGameObj[5];
        m_ProgressBar = list.m_lstGameObj[6].GetComponent<UIProgressBar>();
        m_RedPointXinWu = list.m_lstGameObj[7];//信物兑换新物品红点
        m_rewardShowGrid = list.m_lstGameObj[9].GetComponent<UIGrid>();
        m_RedPoint50 = list.m_lstGameObj[10];
        m_ItemPre = list.m_lstGameObj[11];

        //文本
        m_FreeTime = list.m_lstLabel[0];
        m_QiFuLightValue = list.m_lstLabel[1];
        m_QiYuanValueProgress = list.m_lstLabel[2];
        m_RoleName = list.m_lstLabel[3];

        m_BtnLabel1 = list.m_lstLabel[4];
        m_BtnLabel10 = list.m_lstLabel[5];
        m_BtnLabel50 = list.m_lstLabel[6];
    }

    /// <summary>
    /// The batch sizes are read before OnEnable because OnEnable writes them into the button
    /// labels. Update takes one second off m_LeftTime per call.
    /// </summary>
    public override void Awake()
    {
        m_MoreTimes = UITool.GetMoreDrawTimes();
        m_TenTimes = UITool.GetTenDrawTimes();
        InitInspector();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    private void Start()
    {
    }

    UITexture FakeTexture;
    FakeObject FakeObj;
    public override void OnEnable()
    {
        m_isInAnim = false;

        CG_OpenQiYuanBaoGe_Ask req = new CG_OpenQiYuanBaoGe_Ask();
        NetworkSystem.Instance.SendMessage(req);

        int modelId = 0;
        int ModelType = 0;

        Shark.Tab_SYHQiYuanBaoGe Info = null;
        List<Tab_SYHQiYuanBaoGe> list = DataInstance<Tab_SYHQiYuanBaoGe>.Instance.ListData;
        // Stops at the first row whose Param equals the server refresh type. With no match, the
        // loop ends on the last row, so that row is shown. For example, Params 1, 2, 3 with a
        // refresh type of 2 stop at the second row.
        for (int i = 0; i < list.Count; ++i)
        {
            Tab_SYHQiYuanBaoGe item = list[i];
            modelId = item.ID;
            Info = item;
            ModelType = Info.model;
            if (Info.Param == GameManager.gameManager.ServerCfg.QiYuanBaoGeFreshType)
                break;
        }

        if (FakeObj == null)
            FakeObj = new FakeObject();

        FakeObj.initFakeObject(ModelType, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX);

        FakeObj.PlayLeisureAnim();

        // The stored value times 10000 becomes DateTime ticks of 100 ns, so it is read as
        // milliseconds; a value of 1000 becomes 10,000,000 ticks, one second. A remaining time of
        // zero or below means the free draw is available.
        DateTime EndTime = new DateTime((long)GameManager.gameManager.PlayerDataPool.QiYuanBaoGeFreeEndTime * 10000L);
        DateTime serverTime = ServerTimeHelper.GetCurDateTime();
        TimeSpan ts = EndTime - serverTime;
        m_LeftTime = ts.TotalSeconds;
        CItem Item = new CItem();
        Item.ItemId = Info.ItemIdList[0];
        Item.ItemCount = 1;
        m_RewardItemCtrl = CheckAndAddComp<UIItemCtrl>(GetAttrList().m_lstGameObj[8]);
        m_RewardItemCtrl.ChangeItem(Item, Utils.GetBitNumOfItemShowTypeList(17003));
        m_RewardItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_RewardItemCtrl.SetItemQuality();

        m_RoleName.text = Info.ShenPuName;
        UpdateQiYuanValue();
        UpdateRedPoint();
        UpdateXinWuRedPoint();

        // A cached UI source of 99 opens the exchange panel right away.
        int fromType = UIManager.GetCacheUIInfo();
        if (fromType == 99)
        {
            OnClickKeepsakeExchange();
        }

        // The record panel opens only after this event has delivered a message, because
        // OnClickAwardRecord returns while m_vMsg is null.
        CEventManager.Instance.RegisterEvent<GC_OpenQiYuanBaoGe_Ret>(EEventType.Event_QiYuanBaoGe_AwardRecord, OnEvent_QiYuanBaoGe_AwardRecord);


        int iIndex = 0;
        // Grid children are reused by position. Negative ids are skipped without using a slot,
        // missing children are added from m_ItemPre, and the next loop hides any leftovers.
        // Example: ids {5, -1, 7} with three existing children fill children 0 and 1 and hide
        // child 2.
        for (int i = 0; i < Info.ShowItemIdList.Count; ++i)
        {
            if (Info.ShowItemIdList[i] < 0)
                continue;
            GameObject objItem;
            if (m_rewardShowGrid.transform.childCount > iIndex)
            {
                objItem = m_rewardShowGrid.transform.GetChild(iIndex).gameObject;
            }
            else
            {
                objItem = NGUITools.AddChild(m_rewardShowGrid.transform.gameObject, m_ItemPre, false);
            }
            if (!objItem.activeSelf)
            {
                objItem.SetActive(true);
            }
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(objItem);
            CItem item = new CItem();
            item.ItemId = Info.ShowItemIdList[i];
            item.ItemCount = Info.ShowItemNumList[i];
            itemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(17003));
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            itemCtrl.SetItemQuality();
            iIndex++;
        }
        for (int i = iIndex; i < m_rewardShowGrid.transform.childCount; ++i)
        {
            m_rewardShowGrid.transform.GetChild(i).gameObject.SetActive(false);
        }

        UIManager.SetLabel(m_BtnLabel1, "x1");
        UIManager.SetLabel(m_BtnLabel10, "x" + m_TenTimes);
        UIManager.SetLabel(m_BtnLabel50, "x" + m_MoreTimes);

    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_OpenQiYuanBaoGe_Ret>(EEventType.Event_QiYuanBaoGe_AwardRecord, OnEvent_QiYuanBaoGe_AwardRecord);
    }

    private RewardPreviewPanel m_RewardPreviewPanel;
    private AwardRecordPanel m_AwardRecordPanel;
    private KeepsakeExchangePanel m_KeepsakeExchangePanel;
    private GameObject m_RedPoint1;
    private GameObject m_RedPoint10;
    private GameObject m_RedPoint50;
    private GameObject m_FreeQiYuan;
    private GameObject m_RedPointXinWu;
    private UILabel m_FreeTime;
    private UILabel m_QiFuLightValue;
    private UILabel m_QiYuanValueProgress;
    private UILabel m_RoleName;

    private UILabel m_BtnLabel1;
    private UILabel m_BtnLabel10;
    private UILabel m_BtnLabel50;

    private UIProgressBar m_ProgressBar;
    private UIItemCtrl m_RewardItemCtrl;

    private double m_LeftTime;
    private GC_OpenQiYuanBaoGe_Ret m_vMsg;

    private UIGrid m_rewardShowGrid;
    private GameObject m_ItemPre;

    /// <summary>
    /// The text splits the whole seconds into zero-padded parts, so 3725 gives 01:02:05. At zero or
    /// below, the countdown hides and the free-draw marker shows. Red dots refresh on every call,
    /// so item-count changes appear without any event.
    /// </summary>
    public override void Update()
    {
        if (m_LeftTime > 0)
        {
            int hour = (int)m_LeftTime / 3600;
            int minute = ((int)m_LeftTime - hour * 3600) / 60;
            int second = ((int)m_LeftTime) % 60;
            m_FreeTime.text = StrDictionary.GetClientDictionaryString(30076011, string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second));
            UIChecker.SetActive(m_FreeTime.gameObject, true);
            UIChecker.SetActive(m_FreeQiYuan, false);
            m_LeftTime--;
        }
        else
        {
            UIChecker.SetActive(m_FreeTime.gameObject, false);
            UIChecker.SetActive(m_FreeQiYuan, true);
        }
        UpdateRedPoint();
    }

    void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.QiYuanBaoGe);
    }

    void OnClickRewardPreview()
    {
        UIAnimationUtil.AddPopUIAnimation((int)GameDefine_Globe.PopAnimationGroupID.S2_BottomLeftHide, m_RewardPreviewPanel.gameObject);
        m_RewardPreviewPanel.Init();
    }

    /// <summary>
    /// The row loop mirrors OnEnable, but only the refresh type picks the title: type 2 uses one
    /// dictionary string and any other type uses the other.
    /// </summary>
    void OnClickLotteryProbability()
    {
        int modelId = 0;
        Shark.Tab_SYHQiYuanBaoGe Info = null;
        List<Tab_SYHQiYuanBaoGe> list = DataInstance<Tab_SYHQiYuanBaoGe>.Instance.ListData;
        for (int i = 0; i < list.Count; ++i)
        {
            Tab_SYHQiYuanBaoGe item = list[i];
            modelId = item.ID;
            Info = item;
            if (Info.Param == GameManager.gameManager.ServerCfg.QiYuanBaoGeFreshType)
                break;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        LogModule.DebugLog(GameManager.gameManager.ServerCfg.QiYuanBaoGeFreshType);
        string title = StrDictionary.GetClientDictionaryString(GameManager.gameManager.ServerCfg.QiYuanBaoGeFreshType == 2 ? 30076014 : 30076015);
        string content = StrDictionary.GetClientDictionaryString(30076005);
        HelpTipsUI.OpenWaitBox(title, content);
    }

    void OnClickAwardRecord()
    {
        if (m_vMsg == null)
            return;
        m_AwardRecordPanel.SetRootObjActive(true);

        m_AwardRecordPanel.Init(m_vMsg.QiYuanBaoGeBigRecord);
    }

    void OnClickKeepsakeExchange()
    {
        UIAnimationUtil.AddPopUIAnimation((int)GameDefine_Globe.PopAnimationGroupID.S2_BottomLeftHide, m_KeepsakeExchangePanel.gameObject);
        m_KeepsakeExchangePanel.Init(this);
        m_KeepsakeExchangePanel.OnEnable();
    }

    /// <summary>
    /// While the free-draw time is still running, one draw item is required (request type 1), and a
    /// shortage goes through ShortageInNumber for one item with type 1. Once the time has run out,
    /// the draw is sent as type 0.
    /// </summary>
    public static void OnClickQiYuan1()
    {
        if (m_isInAnim)
            return;

        DateTime EndTime = new DateTime((long)GameManager.gameManager.PlayerDataPool.QiYuanBaoGeFreeEndTime * 10000L);
        DateTime serverTime = ServerTimeHelper.GetCurDateTime();
        TimeSpan ts = EndTime - serverTime;
        if (ts.TotalSeconds > 0)
        {
            int Count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028);
            if (Count > 0)
            {
                CG_QiYuanBaoGe_Ask req = new CG_QiYuanBaoGe_Ask();
                req.RequestType = 1;
                NetworkSystem.Instance.SendMessage(req);
                m_isInAnim = true;
            }
            else
            {
                ShortageInNumber(1, 1);
            }
        }
        else
        {
            CG_QiYuanBaoGe_Ask req = new CG_QiYuanBaoGe_Ask();
            req.RequestType = 0;
            NetworkSystem.Instance.SendMessage(req);
            m_isInAnim = true;
        }
    }

    public static void OnClickQiYuan10()
    {
        if (m_isInAnim)
            return;

        int Count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028);

        // A batch of ten or fewer uses type 3 and a larger batch uses type 2, on both the send and
        // the shortage paths. The shortfall passed on is what is missing: 4 owned for 10 draws
        // passes 6.
        if (Count >= m_TenTimes)
        {
            CG_QiYuanBaoGe_Ask req = new CG_QiYuanBaoGe_Ask();

            if (m_TenTimes <= 10)
            {
                req.RequestType = 3;
            }
            else
            {
                req.RequestType = 2;

            }

            NetworkSystem.Instance.SendMessage(req);
            m_isInAnim = true;
        }
        else
        {
            if (m_TenTimes <= 10)
            {
                ShortageInNumber(m_TenTimes - Count, 3);
            }
            else
            {
                ShortageInNumber(m_TenTimes - Count, 2);

            }
        }
    }

    public static void OnClickQiYuan50()
    {
        if (m_isInAnim)
            return;

        // A false result blocks the batch with tip 3112 before any item count is checked.
        bool isLock = UITool.CanDrawFifty();
        if (!isLock)
        {
            MessageTipManager.ShowTips(3112);
            return;
        }
        int Count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028);

        if (Count >= m_MoreTimes)
        {
            CG_QiYuanBaoGe_Ask req = new CG_QiYuanBaoGe_Ask();
            req.RequestType = 4;
            NetworkSystem.Instance.SendMessage(req);
            m_isInAnim = true;
        }
        else
        {
            ShortageInNumber(m_MoreTimes - Count, 4);
        }


    }

    /// <summary>
    /// Pays for missing draw items in currency. The price is PayGold times needCount, so 20 each
    /// for 6 missing costs 120. With the buy-notice flag set, the request is sent at once if the
    /// balance covers the price. Otherwise a confirm box shows the item name, price and count, and
    /// OK checks the balance again before sending; the box's option is stored as the new flag only
    /// when a request is sent. A short balance shows a tip and opens the purchase UI.
    /// </summary>
    public static void ShortageInNumber(int needCount, int type)
    {
        Tab_ShopItem ShopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000080);
        int pay = ShopItem.PayGold * needCount;
        if (GameManager.gameManager.PlayerDataPool.QiYuanBaoGeBuyNotice)
        {
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= pay)
            {
                CG_QiYuanBaoGe_Ask req = new CG_QiYuanBaoGe_Ask();
                req.RequestType = type;
                NetworkSystem.Instance.SendMessage(req);
                m_isInAnim = true;
            }
            else
            {
                MessageTipManager.ShowTips(4757);
                Utils.GoToConPurchaseUI(1);
            }

        }
        else
        {
            Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(105103028);
            string tips = StrDictionary.GetClientDictionaryString(7901, commonItem.Name, pay, needCount);
            MessageBoxLogic.OpenOptionOkCancelBox(tips, null, new MessageBoxLogic.OnOKClickParam(delegate (object option)
            {
                if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= pay)
                {
                    CG_QiYuanBaoGe_Ask req = new CG_QiYuanBaoGe_Ask();
                    req.RequestType = type;
                    NetworkSystem.Instance.SendMessage(req);
                    m_isInAnim = true;
                    GameManager.gameManager.PlayerDataPool.QiYuanBaoGeBuyNotice = (bool)option;
                }
                else
                {
                    MessageTipManager.ShowTips(4757);
                    Utils.GoToConPurchaseUI(1);
                }
            }), null, StrDictionary.GetClientDictionaryString(2120031), NGUIText.Alignment.Left, -1, -1, null, null);
        }
    }


    /// <summary>
    /// Text and bar use a fixed scale of 100: a counter of 45 shows "45/100" and a bar at 0.45. A
    /// counter above 100 fills the bar while the text still prints the raw count.
    /// </summary>
    void UpdateQiYuanValue()
    {
        int QiYuanValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_QiYuanBaoGe);

        int QiFuLight = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028);
        m_QiFuLightValue.text = QiFuLight.ToString();
        m_QiYuanValueProgress.text = QiYuanValue + "/100";
        m_ProgressBar.value = Mathf.Clamp01((float)QiYuanValue * 0.01f);
    }

    /// <summary>
    /// The single-draw dot shows when the free draw is due, or when there are some items but fewer
    /// than a ten-batch needs. Each batch dot shows once the count covers its batch; with batch
    /// sizes 10 and 50, 12 items light only the ten-batch dot.
    /// </summary>
    void UpdateRedPoint()
    {
        int Count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028);
        m_RedPoint1.SetActive(m_LeftTime <= 0 || (Count > 0 && Count < m_TenTimes));
        m_RedPoint10.SetActive(Count >= m_TenTimes);
        m_RedPoint50.SetActive(Count >= m_MoreTimes);

    }

    public void UpdateXinWuRedPoint()
    {
        m_RedPointXinWu.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckXinWuDuiHuanShop());
    }

    /// <summary>
    /// Keeps the latest record message so the record panel can be filled from it when opened.
    /// </summary>
    private void OnEvent_QiYuanBaoGe_AwardRecord(GC_OpenQiYuanBaoGe_Ret vMsg)
    {
        m_vMsg = vMsg;
    }
}
