/*
 * Runs a treasure-draw panel. It lays the configured prize items into fixed child slots, and shows
 * the treasure progress bar, the ticket or currency costs, the free-draw countdown and the red
 * points. It sends single or batch draw requests to the server. Server replies arrive through the
 * event handlers registered in OnEnable. A single result runs a coroutine that steps a highlight
 * around the slots for several laps, slows near the winning slot and then opens the result UI. A
 * batch result goes straight to that UI. The spin coroutine, the skip click and the result
 * builders share nNowSeat, nEndSeatIndex and IsStop, so PlayItemEffect must set up a spin before
 * they are read.
 */
#pragma warning disable 649

using System;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

public class ShenPuTreasurePanel : ComponentBase
{
    #region UI字段

    /// <summary>
    /// 所有展示道具的父物体
    /// </summary>
    public GameObject m_ItemList;

    /// <summary>
    /// 珍宝值
    /// </summary>
    public UILabel m_TreasureValue;

    /// <summary>
    /// 设置特效
    /// </summary>
    public GameObject m_PlayEffect1;

    /// <summary>
    /// Together with m_PlayEffect1, these are the holders that PlayEffect fills with one background
    /// effect each.
    /// </summary>
    public GameObject m_PlayEffect2;
    public GameObject m_PlayEffect3;

    /// <summary>
    /// 遮线，遮住点击
    /// </summary>
    public GameObject m_OneMask;
    /// <summary>
    /// Both masks are shown while the wheel spins. A click on either one goes to OnClickShowItem
    /// and skips to the result. The Bg object under each mask's parent starts a draw instead.
    /// </summary>
    public GameObject m_TenMask;

    /// <summary>
    /// 显示数量
    /// </summary>
    public UILabel m_CountLabel;
    
    /// <summary>
    /// 积分Label
    /// </summary>
    private UILabel m_JiFenValue;

    /// <summary>
    /// Used only by PlayItemEffect to pick the lap count.
    /// </summary>
    System.Random example = new System.Random();

    #endregion

    #region 变量

    private int nEndItemId;          //结束位置物品id
    private int nNum;                //需要转圈次数
    private int nNowSeat;            //当前位置
    private int nStarNum;
    private int nEndSeatIndex;       //最终位置Index
    private int nEndSeat;            //最终位置
    private const int TreasureItemId = 1000040; //珍宝ID
    /// <summary>
    /// Treasure amount from the last single-draw event, passed unchanged to the result panel.
    /// </summary>
    private int nAddTreasureMoney;
    /// <summary>
    /// Reset to 0 by PlayItemEffect and sent to the result panel as its rune amount.
    /// </summary>
    private int nAddRuneMoney;

    private CItem vShowItem = new CItem();    //物品展示信息

    /// <summary>
    /// Read from the shared player data on every access, so the free count, last free time and
    /// treasure value are never cached here.
    /// </summary>
    public StarSoulData HunJiangdata
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.StarSoulData;
        }
    }


    /// <summary>
    /// Set by OnClickShowItem so that TreasureItemEff leaves its loop at its next step.
    /// PlayItemEffect and OnClickOne clear it.
    /// </summary>
    private bool IsStop = false;            //奖品是否预取

    /// <summary>
    /// Guards OnEnable so the call from Awake and Unity's own enable call register each handler
    /// only once. OnDisable clears it.
    /// </summary>
    private bool m_IsEnabled = false;       //事件是否已注册

    /// <summary>
    /// Copied from HunJiangdata.XunBaoValue in SetXunBaoValue and handed to the result panel.
    /// </summary>
    private int m_TreasureValueInt = 0;     //珍宝值
    /// <summary>
    /// Time at which the next free draw becomes available. Update counts down to it.
    /// </summary>
    private DateTime vThisEndTime;          //当前cd结束时间
    #endregion

    #region  赋值UI对象函数 InitInspector
    private int m_BitNum = 0;    /// 道具右下角角标位数//分享
    /// <summary>
    /// Seconds component last written to the countdown label. The start value of -1 makes the first
    /// Update write the label.
    /// </summary>
    private int nTime1 = -1;

    private UILabel m_FreeCountDownLbl;  //免费cd
    private UILabel m_FreeCountDownLbl2;  //免费cd2
    private UILabel m_OneLabel;  //文本左
    private UILabel m_TenLabel;  //文本右

    private GameObject m_ButtonRedPoint;  //单抽红点
    private GameObject m_TenRedPoint;  //十连抽红点

    /// <summary>
    /// InitVariable sets this to the ShenPu page. The other-page branches below run for any other
    /// value.
    /// </summary>
    EHunJiangXunBaoPage PageId;   //当前页面Id

    /// <summary>
    /// Parallel to ThisItemNumList. Index i is the child slot named i under m_ItemList.
    /// </summary>
    List<int> ThisItemIdList; //当前道具map

    List<int> ThisItemNumList;

    UISlider slider;
    UILabel sliderProgress; 
    GameObject sliderEffect;
    GameObject oneBtnSpMoney;
    GameObject oneBtnSpTicket;
    GameObject tenBtnSpMoney;
    GameObject tenBtnSpTicket;
    UILabel m_money1;
    UILabel m_money2;


/// <summary>
/// Takes every widget from the attribute list by fixed position, so the prefab's object and label
/// lists must keep this order. A shorter list throws an index-out-of-range exception.
/// </summary>
void InitInspector()
{
    // Read once here and reused for every slot in InitItemList.
    m_BitNum = Utils.GetBitNumOfItemShowTypeList(6309);//分享
    AttributeList scriptSearvice = GetAttrList();
    List<GameObject> result = scriptSearvice.m_lstGameObj;
    m_ItemList = result[0];
    m_TreasureValue = result[1].GetComponent<UILabel>();
    m_PlayEffect1 = result[2];
    m_PlayEffect2 = result[3];
    m_PlayEffect3 = result[4];
    m_OneMask = result[5];
    m_TenMask = result[6];
    m_ButtonRedPoint = result[7];

    slider = result[8].GetComponent<UISlider>();
    oneBtnSpMoney = result[9];
    oneBtnSpTicket = result[10];
    tenBtnSpMoney = result[11];
    tenBtnSpTicket = result[12];
    sliderEffect = result[13];
    m_TenRedPoint = result[14];

    m_CountLabel = scriptSearvice.m_lstLabel[0];

    m_OneLabel = scriptSearvice.m_lstLabel[1];
    m_TenLabel = scriptSearvice.m_lstLabel[2];
    m_FreeCountDownLbl = scriptSearvice.m_lstLabel[3];
    sliderProgress = scriptSearvice.m_lstLabel[4];
    m_money1 = scriptSearvice.m_lstLabel[5];
    m_money2 = scriptSearvice.m_lstLabel[6];
    m_FreeCountDownLbl2 = scriptSearvice.m_lstLabel[7];  //免费cd2
    m_JiFenValue = scriptSearvice.m_lstLabel[8];

    // The draw click is bound to the Bg sibling of the mask. The mask itself, shown only during a
    // spin, is bound to the skip handler.
    UIEventListener.Get(m_OneMask.transform.parent.Find("Bg").gameObject).onClick = OnClickOne;
    UIEventListener.Get(m_OneMask).onClick = OnClickShowItem;

    UIEventListener.Get(m_TenMask.transform.parent.Find("Bg").gameObject).onClick = OnClickTen;
    UIEventListener.Get(m_TenMask).onClick = OnClickShowItem;
}
    #endregion

    /// <summary>
    /// The order matters: the fields must be set before OnEnable and Init touch the labels and
    /// sliders, and OnEnable is called here as well as when the object is enabled, which would register
    /// the handlers again unless OnEnable skips a call made while the panel is already enabled.
    /// </summary>
    public override void Awake()
    {
        InitVariable();      //变量初始化   
        InitInspector();  //赋值面板UI变量
        OnEnable();          //覆写父类OnEnable
        Init();              //珍宝数值、名称等信息的初始化
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Allocates the slot lists before InitItemList fills them and resets the seat indices to 0.
    /// </summary>
    private void InitVariable()
    {
        nEndSeat = 0;
        nEndSeatIndex = 0;
        PageId = EHunJiangXunBaoPage.EHunJiangXunBaoPage_ShenPu;
        IsStop = false;
        ThisItemIdList = new List<int>();
        ThisItemNumList = new List<int>();
    }

    public override void OnEnable()
    {
        if (m_IsEnabled) return;
        m_IsEnabled = true;
        // The null Action cast selects the FireEvent overload, so the red point check runs with no
        // payload.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, (Action)null);
        // A single-draw result arrives here as the winning item id and the treasure added, and it
        // starts the spin.
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_ShowHunJiangXunBaoItem, PlayItemEffect);

        //适配快速玩法，不需要传入btn去取消监听，传入相应的回调去取消监听即可
        CEventManager.Instance.RegisterEvent<List<CItem>, int, int, int>(EEventType.Event_ShowTreasureShowPanel, ShowTreasureShowPanel);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasureValue, SetXunBaoValue);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowHunJiangXunBaoFreeCount, UpdateFreeCount);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasureMoney, UpdateJiFenMoney);

        // Runs on every real enable, so the free count is refreshed and shop data is requested
        // each time the panel appears.
        OnShow();
    }



    public override void OnDisable()
    {
        // Clearing the flag first lets the next enable register again. Each unregister call uses
        // the same signature and handler as its register call in OnEnable.
        m_IsEnabled = false;
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_ShowHunJiangXunBaoItem, PlayItemEffect);
        CEventManager.Instance.UnRegisterEvent<List<CItem>, int, int, int>(EEventType.Event_ShowTreasureShowPanel, ShowTreasureShowPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasureValue, SetXunBaoValue);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowHunJiangXunBaoFreeCount, UpdateFreeCount);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasureMoney, UpdateJiFenMoney);
        Tab_HunJiangXunBao XunBao = GetCurHunJiangXunBaoTabByPage((int)PageId);
        if (null == XunBao) return;

        // Hides the highlight on every configured slot, so a spin cut off by disabling does not
        // leave a slot lit.
        for (int i = 0; i < XunBao.ItemIDList.Count; i++)
        {
            m_ItemList.transform.Find(i + "/Select").gameObject.SetActive(false);
        }
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable so the event handlers are removed on destroy as well.
        OnDisable();
    }

    public void OnShow()
    {
        UpdateFreeCount();

        // Stores the current page id in the shared player data before asking the server for shop
        // data.
        GameManager.gameManager.PlayerDataPool.HunJiangXunBaoPage = (int)PageId;

        CG_OpenTreasureShopPanel_Ask ask = new CG_OpenTreasureShopPanel_Ask();
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// 设置抽奖信息
    /// </summary>
    private void Init()
    {
        // Counters and costs are refreshed before the slots are built. SetXunBaoValue calls
        // UpdateCountShow and InitMoneyShow again itself.
        UpdateCountShow();
        SetXunBaoValue();
        InitMoneyShow();
        UpdateFreeCount();
        Tab_HunJiangXunBao XunBao = GetCurHunJiangXunBaoTabByPage((int)PageId);
        if (null == XunBao) return;

        InitItemList(XunBao.ItemIDList, XunBao.ItemNumList);
    }

    /// <summary>
    /// 初始化珍宝样式
    /// </summary>
    private void InitItemList(List<int> ItemId, List<int> ItemNum)
    {
        // Copies the configured ids and counts. ItemNum must be at least as long as ItemId,
        // because both lists are read with the same index.
        ThisItemIdList.Clear();
        ThisItemIdList.AddRange(ItemId);
        ThisItemNumList.Clear();
        ThisItemNumList.AddRange(ItemNum);
        for (int i = 0; i < ItemId.Count; i++)
        {
            // Items with no equipment attribute row get a star count of 0.
            int StartCount = 0;
            Tab_EquipAttr item = DataInstance<Tab_EquipAttr>.Instance.GetDataById(ItemId[i]);
            if (item != null)
            {
                StartCount = item.StarCount;
            }
            CItem curItem = new CItem
            {
                ItemId = ItemId[i],
                StartCount = StartCount,
                ItemCount = ItemNum[i]
            };

            Tab_CommonItem tabitem = DataInstance<Tab_CommonItem>.Instance.GetDataById(ItemId[i]);
            if (tabitem == null)
            {
                // A missing common item row ends the whole method. Later slots stay unfilled and
                // PlayEffect is skipped.
                return;
            }

            // The first three slots nest the item widget under an extra GameObject child, so their
            // path differs from the other slots.
            if (i == 0 || i == 1 || i == 2)
            {
                CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i + "/GameObject/SquareItemBig").gameObject).ChangeItem(curItem, m_BitNum);
                CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i + "/GameObject/SquareItemBig").gameObject).SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            else
            {
                CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i + "/SquareItemBig").gameObject).ChangeItem(curItem, m_BitNum);
                CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i + "/SquareItemBig").gameObject).SetBtnOnClickNoneBtnAndNoneGetPath();
            }


            GameObject effSelect = m_ItemList.transform.Find(i + "/Select").gameObject;
            // The selection effect is created only while the holder is empty, so rebuilding the
            // list does not stack duplicate effects.
            if (effSelect.transform.childCount == 0)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xunbao_04", effSelect, 0, "BG_FirstEffect");
            }

            string nameColor = Utils.GetFellowNameColor(tabitem.Quality);
            // The quality color string is prefixed to the item name.
            m_ItemList.transform.Find(i + "/Name").GetComponent<UILabel>().text = nameColor + tabitem.Name;

            // Highlights stay hidden until a spin lights them.
            m_ItemList.transform.Find(i + "/Select").gameObject.SetActive(false);
        }

        PlayEffect();
    }

    /// <summary>
    /// 设置珍宝数值
    /// </summary>
    private void SetXunBaoValue()
    {
        // Example: XunBaoValue 30 and HighTime 100 give a slider value of 0.3 and the label text
        // 30/100.
        m_TreasureValueInt = HunJiangdata.XunBaoValue;

        Tab_HunJiangXunBao XunBao = GetCurHunJiangXunBaoTabByPage((int)PageId);
        if (null == XunBao) return;

        float fHighTime = XunBao.HighTime;
        float vValue = m_TreasureValueInt / fHighTime;

        // 0 divided by a HighTime of 0 gives NaN, which is replaced by 0 so the slider shows
        // empty.
        if (float.IsNaN(vValue))
            vValue = 0;

        slider.value = vValue;

        System.Text.StringBuilder m_SB = MyStrBuilder.Get();
        m_SB.Append(m_TreasureValueInt);
        m_SB.Append("/");
        m_SB.Append(fHighTime);
        
        string m_Str = m_SB.ToString();
        MyStrBuilder.Recycle(m_SB);
        sliderProgress.text = m_Str;
        // The slider effect shows only while some treasure value is held.
        sliderEffect.SetActive(m_TreasureValueInt!=0);
        // This handler also runs on Event_UpdateTreasureValue, so the held count and the costs are
        // refreshed together with the bar.
        UpdateCountShow();
        InitMoneyShow();
    }

    private void InitMoneyShow()
    {
        Tab_HunJiangXunBao XunBao = GetCurHunJiangXunBaoTabByPage((int)PageId);
        if (null == XunBao) return;
        Tab_ShopItem item = DataInstance<Tab_ShopItem>.Instance.GetDataById(XunBao.ShopItemId);
        if (item == null)
        {
            return;
        }
        var backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        int CountHave = backPack.GetItemCountByDataId(item.ItemID);

        if (item == null)
        {
            return;
        }
        Tab_CommonItem itemTable = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemID);
        if (itemTable == null)
        {
            return;
        }
        // Each button shows either a ticket cost or a currency cost. Example: with PayGold 20 and
        // 5 tickets held, the single button shows 1 on the ticket icon. The batch button shows 8 ×
        // 20 = 160 on the currency icon, because 5 is fewer than 8.
        int oneMoney = 1;
        if (CountHave < 1)
        {
            oneMoney = item.PayGold;
        }
        oneBtnSpMoney.SetActive(CountHave<1);
        oneBtnSpTicket.SetActive(CountHave>=1);
        int tenMoney = 8;
        if (CountHave < 8)
        {
            tenMoney = 8 * item.PayGold;
        }
        tenBtnSpMoney.SetActive(CountHave<8);
        tenBtnSpTicket.SetActive(CountHave >= 8);
        m_money1.text = oneMoney.ToString();
        m_money2.text = tenMoney.ToString();
    }

    public void UpdateCountShow()
    {
        Tab_HunJiangXunBao XunBao = GetCurHunJiangXunBaoTabByPage((int)PageId);
        if (null == XunBao) return;

        // Counts the table's NeedItemId. This is a separate field from the shop item that
        // InitMoneyShow counts.
        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(XunBao.NeedItemId);
        m_CountLabel.text = count.ToString();
    }

    void UpdateJiFenMoney()
    {
        m_JiFenValue.text = GameManager.gameManager.PlayerDataPool.XunBaoJifenCount.ToString();
        // A points change can change whether the batch red point should show.
        UpdateRedPoint();
    }

    public override void Update()
    {
        // Only the ShenPu page with no free draw left shows a countdown.
        if (PageId == EHunJiangXunBaoPage.EHunJiangXunBaoPage_ShenPu)
        {
            if (HunJiangdata.FreeCount < 1)
            {
                DateTime time = ServerTimeHelper.GetCurDateTime();
                TimeSpan span = (vThisEndTime - time);
                // The label is rewritten only when the seconds component changes. span.Hours is
                // the hours component, not the total. Example: 2 h 5 min 30 s left uses string
                // 5460 with 02 and 05. 45 min 9 s left uses 5461 with 45 and 09.
                if (nTime1 != span.Seconds)
                {
                    nTime1 = span.Seconds;
                    if (span.Hours > 0)
                    {
                        m_FreeCountDownLbl.text = StrDictionary.GetClientDictionaryString(5460, span.Hours.ToString("00"), span.Minutes.ToString("00"));
                    }
                    else
                    {
                        m_FreeCountDownLbl.text = StrDictionary.GetClientDictionaryString(5461, span.Minutes.ToString("00"), span.Seconds.ToString("00"));
                    }
                }
            }

        }
    }

    private void UpdateFreeCount()
    {
        if (PageId == EHunJiangXunBaoPage.EHunJiangXunBaoPage_ShenPu)
        {
            // Both countdown labels are visible exactly when no free draw is left.
            m_FreeCountDownLbl.gameObject.SetActive(HunJiangdata.FreeCount < 1);
            m_FreeCountDownLbl2.gameObject.SetActive(HunJiangdata.FreeCount < 1);

            if (HunJiangdata.FreeCount > 0)
            {
                m_OneLabel.text = StrDictionary.GetClientDictionaryString(5459, HunJiangdata.FreeCount);
            }
            else
            {
                m_OneLabel.text = StrDictionary.GetClientDictionaryString(5450);
            }
            if (HunJiangdata.FreeCount < 1)
            {
                // Moving the text up 10 units leaves room for the countdown labels, which show in
                // the same case.
                m_OneLabel.transform.localPosition = new Vector3(0, 10, 0);
            }
            else
            {
                m_OneLabel.transform.localPosition = Vector3.zero;
            }
            m_TenLabel.text = StrDictionary.GetClientDictionaryString(5451);
        }
        else
        {
            m_FreeCountDownLbl.gameObject.SetActive(false);
            m_FreeCountDownLbl2.gameObject.SetActive(false);

            m_OneLabel.text = StrDictionary.GetClientDictionaryString(5452);
            m_TenLabel.text = StrDictionary.GetClientDictionaryString(5453);
        }

        // LastFreeTime is read as DateTime ticks, and the next free draw is 8 hours later.
        vThisEndTime = new DateTime(HunJiangdata.LastFreeTime).AddHours(8);
        // The free count just drawn also decides the single-draw red point.
        UpdateRedPoint();
    }

    /// <summary>
    /// 更新抽奖按钮上的红点
    /// </summary>
    private void UpdateRedPoint()
    {
        if (PageId == EHunJiangXunBaoPage.EHunJiangXunBaoPage_ShenPu)
        {

            // The single-draw red point shows only while a free draw remains.
            m_ButtonRedPoint.SetActive(HunJiangdata.FreeCount > 0);

            bool TenRedPoint = CheckShenPuXunBaoRedPoint_Ten();
            m_TenRedPoint.SetActive(TenRedPoint);
        }
        else
        {
            m_ButtonRedPoint.SetActive(false);
            m_TenRedPoint.SetActive(false);
        }
    }

    /// <summary>
    /// 神谱珍宝是否可以寻宝
    /// </summary>
    /// <returns></returns>
    bool CheckShenPuXunBaoRedPoint_Ten()
    {
        Tab_HunJiangXunBao XunBao = GetCurHunJiangXunBaoTabByPage((int)PageId);
        if (null == XunBao) return false;

        Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(XunBao.ShopItemId);
        if (shopItem == null)
        {
            return false;
        }
        var backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        int CountHave = backPack.GetItemCountByDataId(shopItem.ItemID);

        if (shopItem == null)
        {
            return false;
        }

        // Returns true when 8 tickets are held or the points balance covers 8 × PayGold. Example:
        // with PayGold 20 and 3 tickets, at least 160 points are needed.
        int oneMoney = 8;
        if (CountHave >= oneMoney)
        {
            return true;
        }
        int Money = GameManager.Instance.PlayerDataPool.XunBaoJifenCount;
        if (Money >= oneMoney * shopItem.PayGold)
            return true;
        return false;
    }

    #region 玩法逻辑

    /// <summary>
    /// 播放奖品转动的特效
    /// </summary>
    /// <param name="EndItemId"></param>
    private void PlayItemEffect(int EndItemId, int AddTreasureMoney)
    {
        nAddRuneMoney = 0;
        nAddTreasureMoney = AddTreasureMoney;
        IsStop = false;
        nNowSeat = 0;
        nEndItemId = EndItemId;
        // Next(0, 1) returns only 0, so nNum is 3 for every spin.
        nNum = example.Next(0, 1);
        nNum += 3;

        // The loop does not break, so if the same id appears twice the last index wins. If no slot
        // matches, nEndSeatIndex keeps its earlier value.
        for (int i = 0; i < ThisItemIdList.Count; i++)
        {
            if (ThisItemIdList[i] == EndItemId)
            {
                nEndSeatIndex = i;
            }
        }

        // The spin runs as a coroutine, so this handler returns at once.
        AddAndProcessCoroutine(TreasureItemEff());
    }

    /// <summary>
    /// 初始化转动特效
    /// </summary>
    public IEnumerator InitItemSelect()
    {
        // Flashes each slot's highlight for 0.01 s in child order and leaves every slot off at the
        // end.
        for (int i = 0; i < m_ItemList.transform.childCount; i++)
        {
            m_ItemList.transform.Find(i + "/Select").gameObject.SetActive(true);

            yield return new WaitForSeconds(0.01f);

            m_ItemList.transform.Find(i + "/Select").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 珍宝转动特效
    /// </summary>
    public IEnumerator TreasureItemEff()
    {
        // The masks block draw clicks while spinning and route a tap to the skip handler.
        m_OneMask.SetActive(true);
        m_TenMask.SetActive(true);
        int i = 0;
        // i counts laps and rises each time the highlight is at seat 0. With nNum 3, the first
        // three laps run fast and the slow phase starts on the fourth. If the slow phase wraps
        // past seat 0 again, i exceeds nNum and the loop ends.
        while (i <= nNum)
        {
            // A skip ends the loop here, at the first check after the current wait resumes.
            if (IsStop)
            {
                int nLastSeat = nNowSeat - 1; // 当前特效的上个一位置
                if (nLastSeat == -1) // 上个位置是珍宝中具体的某一个
                {
                    nLastSeat = m_ItemList.transform.childCount - 1;
                }


                break;
            }
            // 动画1次
            if (nNowSeat == 0)
            {
                i++;
            }
            // 特效最后一圈减速到结束
            if (nNum - i >= 1)
            {
                yield return new WaitForSeconds(0.05f);
                int nLastSeat = nNowSeat - 1; // 当前特效的上个一位置
                if (nLastSeat == -1) // 上个位置是珍宝中具体的某一个
                {
                    nLastSeat = m_ItemList.transform.childCount - 1;
                }
                m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(false);
                // Switching the seat off and on re-enables its highlight on every step, even when
                // it was already active.
                m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(true);
                GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
                nNowSeat++; // 特效的当前位置
                nNowSeat %= m_ItemList.transform.childCount;

                if (nNowSeat < 0)
                    continue;
                // Only seats with an entry in ThisItemIdList are compared. The last seat seen
                // holding the winning id becomes nEndSeat for the slow phase.
                if (nNowSeat < ThisItemIdList.Count)
                {
                    if (nEndItemId == ThisItemIdList[nNowSeat])
                    {
                        nEndSeat = nNowSeat;
                    }
                }
            }
            else
            {
                yield return new WaitForSeconds(0.1f);
                // 最后几个位置，从5个位置内找就结束
                int nRealEndSeat = nEndSeat;
                // End seats below 4 get 14 added before the distance is taken.
                if (nRealEndSeat < 4)
                {
                    nRealEndSeat += 14;
                }
                // Within 4 seats of the end, an extra wait is added. Example: nEndSeat 10 and
                // nNowSeat 7 give a distance of 3 and an extra 0.1 + 1 × 0.05 = 0.15 s. A distance
                // of 0 gives 0.3 s.
                if (nRealEndSeat - nNowSeat <= 4)
                {
                    yield return new WaitForSeconds(0.1f + (4 - (nRealEndSeat - nNowSeat)) * 0.05f);
                }
                // The spin stops on the first seat reached whose id equals the winning id. It does
                // not advance afterwards, so nNowSeat is left on that seat for ShowTreasureShowUI.
                if (nEndItemId == ThisItemIdList[nNowSeat])
                {
                    int nLastSeat = nNowSeat - 1; // 当前特效的上个一位置
                    if (nLastSeat == -1) // 上个位置是珍宝中具体的某一个
                    {
                        nLastSeat = m_ItemList.transform.childCount - 1;
                    }


                    CItem vItem = new CItem
                    {
                        ItemId = ThisItemIdList[nNowSeat],
                        ItemCount = ThisItemIdList[nNowSeat]
                    };

                    m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(false);
                    m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(true);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
                    AddAndProcessCoroutine(ShowTreasureShowUI());
                    break;//中奖的这个就完成了，出栈
                }
                else
                {
                    int nLastSeat = nNowSeat - 1; // 当前特效的上个一位置
                    if (nLastSeat == -1) // 上个位置是珍宝中具体的某一个
                    {
                        nLastSeat = m_ItemList.transform.childCount - 1;
                    }
                    m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(false);
                    m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(true);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
                    nNowSeat++; // 特效的当前位置
                    nNowSeat %= m_ItemList.transform.childCount;
                }
            }
        }
        
        // Reached after a normal stop, a skip or the lap limit, so the draw buttons are clickable
        // again.
        m_OneMask.SetActive(false);
        m_TenMask.SetActive(false);
    }

    private Tab_HunJiangXunBao GetCurHunJiangXunBaoTabByPage(int nPageId)
    {
        // Linear search that returns the first row with a matching PageId and skips null rows. It
        // returns null when none matches, and every caller then returns early.
        List<Tab_HunJiangXunBao> vList = DataInstance<Tab_HunJiangXunBao>.Instance.ListData;
        Tab_HunJiangXunBao data = null;
        for (int i = 0; i < vList.Count; i++)
        {
            Tab_HunJiangXunBao val = vList[i];
            if (null == val)
                continue;
            if (val.PageId == nPageId)
            {
                data = val;
                break;
            }
        }
        return data;
    }
    #endregion

    #region 点击回调

    /// <summary>
    /// 点击钥匙事件
    /// </summary>
    public void OnClickOne(GameObject vObj)
    {
        // Clears any earlier skip so the next spin is not cut short.
        IsStop = false;
        Tab_HunJiangXunBao XunBao = GetCurHunJiangXunBaoTabByPage((int)PageId);
        if (null == XunBao) return;

        Tab_ShopItem item = DataInstance<Tab_ShopItem>.Instance.GetDataById(XunBao.ShopItemId);

        if (item == null)
        {
            return;
        }

        var backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        // enough is true when fewer than one ticket is held, so the draw must be paid in currency.
        bool enough = backPack.GetItemCountByDataId(item.ItemID) < 1;

        if (PageId == EHunJiangXunBaoPage.EHunJiangXunBaoPage_ShenPu)
        {
            // A free draw is used before tickets or currency, with no confirmation.
            if (HunJiangdata.FreeCount > 0)
            {
                OnClickOk(1);
            }
            else if (enough)
            {
                string text = StrDictionary.GetClientDictionaryString(5464, item.PayGold, 1);
                // The confirm box passes 1 back to OnClickOk, which marks a single draw.
                MessageBoxLogic.OpenOKCancelBox(text, null, OnClickOk, null, 1, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
            }
            else
            {
                OnClickOk(1);
            }
        }
        else
        {
            if (enough)
            {
                string text = StrDictionary.GetClientDictionaryString(5465, item.PayGold, 1);
                MessageBoxLogic.OpenOKCancelBox(text, null, OnClickOk, null, 1, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            }
            else
            {
                OnClickOk(1);
            }
        }
    }

    /// <summary>
    /// 批量抽取
    /// </summary>
    /// <param name="vObj"></param>
    public void OnClickTen(GameObject vObj)
    {
        Tab_HunJiangXunBao XunBao = GetCurHunJiangXunBaoTabByPage((int)PageId);
        if (null == XunBao) return;

        Tab_ShopItem item = DataInstance<Tab_ShopItem>.Instance.GetDataById(XunBao.ShopItemId);

        if (item == null)
        {
            return;
        }

        var backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        int CountHave = backPack.GetItemCountByDataId(item.ItemID);

        // With fewer than 8 tickets, the box quotes only the shortfall. Example: 5 held and
        // PayGold 20 quote 3 × 20 = 60 for 3.
        if (CountHave < 8)
        {
            string text;
            if (PageId == EHunJiangXunBaoPage.EHunJiangXunBaoPage_ShenPu)
                text = StrDictionary.GetClientDictionaryString(5464, ((8 - CountHave) * item.PayGold), (8 - CountHave));
            else
                text = StrDictionary.GetClientDictionaryString(5465, ((8 - CountHave) * item.PayGold), (8 - CountHave));
            // The confirm box passes 2 back to OnClickOk, which marks the batch draw.
            MessageBoxLogic.OpenOKCancelBox(text, null, OnClickOk, null, 2, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        else
        {

            OnClickOk(2);
        }
    }

    /// <summary>
    /// 消耗点券进行抽奖(回调)
    /// </summary>
    public void OnClickOk(object param)
    {
        CG_HunJiangXunBao_Ask cmd = new CG_HunJiangXunBao_Ask();
        cmd.PageId = (int)PageId;
        // param is the boxed int from a direct call or from a confirm box: 1 for a single draw, 2
        // for the batch.
        cmd.Type = (int)param;
        NetworkSystem.Instance.SendMessage(cmd);
        // Marks the warehouse data as unsorted, since the draw adds new items.
        GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.IsSort = false;
    }

    /// <summary>
    /// 点击过程结束显示宝箱结果
    /// </summary>
    public void OnClickShowItem(GameObject vObj)
    {
        // Stops the spin at its next check and opens the result at once with the winning slot
        // already known.
        IsStop = true;
        UIManager.ShowUI(EUIID.UITreasureShow, UpdateShowPanel);
        m_OneMask.SetActive(false);
        m_TenMask.SetActive(false);
    }

    public IEnumerator ShowTreasureShowUI()
    {
        // After 0.7 s, the highlight on the winning seat is hidden and the result UI opens.
        yield return new WaitForSeconds(0.7f);
        m_ItemList.transform.Find(nNowSeat + "/Select").gameObject.SetActive(false);
        UIManager.ShowUI(EUIID.UITreasureShow, UpdateShowPanel);
    }

    /// <summary>
    /// 显示界面
    /// </summary>
    private void UpdateShowPanel(bool bSuccess, object[] param)
    {
        // Builds a one-item result from the slot index found by PlayItemEffect. The flag list
        // holds 1 only when that index is 0.
        UpdateCountShow();
        List<CItem> Item = MyListPool<CItem>.Get();
        CItem vItem = new CItem
        {
            ItemId = ThisItemIdList[nEndSeatIndex],
            ItemCount = ThisItemNumList[nEndSeatIndex]
        };
        Item.Add(vItem);
        List<int> xunBiao = MyListPool<int>.Get();
        xunBiao.Add(nEndSeatIndex == 0 ? 1 : 0);

        // Argument order: items, flags, treasure added, rune amount, current treasure value, -1.
        CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, Item, xunBiao, nAddTreasureMoney, nAddRuneMoney, m_TreasureValueInt, -1);

    }

    public void PlayEffect()
    {
        // Each holder gets its effect only while it is empty, so repeated calls do not stack
        // effects.
        if (m_PlayEffect1.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZBxunbao_01", m_PlayEffect1, 0, "BG_FirstEffect");
        }

        if (m_PlayEffect2.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZBxunbao_01", m_PlayEffect2, 0, "BG_FirstEffect");
        }

        if (m_PlayEffect3.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZBxunbao_01", m_PlayEffect3, 0, "BG_FirstEffect");
        }
    }

    public void ShowTreasureShowPanel(List<CItem> Item, int nNum_1,int nNum_2, int treasureValue)
    {
        // Builds one flag per result item, in the same order. A flag is 1 when the item's first
        // index on the wheel is 0, and 0 otherwise, including items not on the wheel. Example:
        // results A and X, with A at index 0 and X absent, give 1, 0.
        List<int> xunBiao = MyListPool<int>.Get();
        for (int i = 0; i < Item.Count; i++)
        {
            bool isHas = false;
            for (int j = 0; j < ThisItemIdList.Count; j++)
            {
                if (ThisItemIdList[j] == Item[i].ItemId)
                {
                    isHas = true;
                    xunBiao.Add(j == 0 ? 1 : 0);
                    break;
                }
            }
            if (!isHas)
            {
                xunBiao.Add(0);
            }
        }
        // If the result UI is already open, the event fires now. Otherwise the arguments travel
        // through ShowUI and UpdateShowPanel_T fires the same event once the UI opens.
        if (UIManager.GetUIByUIInfo(EUIID.UITreasureShow) != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, Item, xunBiao, nNum_1, nNum_2, treasureValue, -1);
        }
        else
        {

            UIManager.ShowUI(EUIID.UITreasureShow, UpdateShowPanel_T, Item, xunBiao, nNum_1, nNum_2, treasureValue, -1);
        }
    }

    private void UpdateShowPanel_T(bool bSuccess, object[] param)
    {
        // Unpacks the ShowUI arguments in the same order as ShowTreasureShowPanel passed them.
        CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel,
            (List<CItem>)param[0],
            (List<int>)param[1],
            (int)param[2],
            (int)param[3],
            (int)param[4],
            (int)param[5]);
    }
    #endregion
}
