/*
 * Runs the rune treasure-draw panel. Awake binds widgets from the attribute list by index, hooks
 * the button clicks, registers events, and builds both the prize grid and the full rune catalogue.
 * A draw starts in OnClickOne or OnClickTen, which check the ticket item and the free timer and
 * may ask for confirmation; OnClickOk then checks rune-bag room and sends the request. The
 * server's answer arrives through the item-select event in SelectItem, which stores the result and
 * starts TreasureItemEff to walk a highlight around the grid to the chosen seat before opening the
 * result panel. Fields such as vTab, nNowSeat, nEndSeat and IsStop carry state between these
 * steps, while Update keeps the free-draw countdown and red point current.
 */
using Games.Item;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Shark;
using UnityEngine;
using System;

public class RunesTreasurePanel : ComponentBase
{

    public GameObject m_ItemList;
    public UILabel m_TreasureValue;
    public GameObject m_PlayEffect1;
    public GameObject m_PlayEffect2;
    public GameObject m_OneMask;
    public GameObject m_TenMask;

    public UILabel m_TimeLabel;
    public UILabel m_TimeLabelSuffix;
    public UILabel m_FreeLabel;
    public UILabel m_NormalLabel;
    public GameObject m_RedPoint;

    public GameObject m_RunesAllPanel;

    public UIScrollView m_ScrollView;
    public UITable m_Table;
    public Transform m_TableTr;
    public GameObject RuneAllItemPrefab;
    public GameObject m_ParentForGoldItem;
    public GameObject m_GoldItem;

    public GameObject m_Between;
    public GameObject m_DownInfo;
    /// <summary>
    /// Random source for the lap count in SelectItem. Next(0, 1) always returns 0, so the lap count
    /// there is always 3.
    /// </summary>
    System.Random example = new System.Random();
    GameObject itemRoot01;

    public UILabel m_CountLabel;

    /// <summary>
    /// Item sent to the result panel. SelectItem replaces it for every draw result, and
    /// UpdateShowPanel reads it.
    /// </summary>
    CItem vShowItem = new CItem();
    int nEndItemId = 0;
    /// <summary>
    /// Lap threshold for the spin. TreasureItemEff runs fast steps while nNum - laps completed is
    /// at least 1.
    /// </summary>
    int nNum = 0;
    /// <summary>
    /// Grid seat currently highlighted by the spin. It wraps modulo the number of grid children and
    /// starts each spin at seat 6.
    /// </summary>
    int nNowSeat = 0;
    int nStarNum = 0;

    /// <summary>
    /// Seat the server chose. The spin stops when the highlight reaches this seat modulo 16.
    /// </summary>
    int nEndSeat = 0;

    /// <summary>
    /// Set by clicking the ten-draw mask during a spin. It makes TreasureItemEff break out early;
    /// the draw buttons clear it.
    /// </summary>
    bool IsStop = false;

    /// <summary>
    /// Row of Tab_RunesTreasureBase that matches current tower progress. Init, UpdateTreasureValue
    /// and ResetEffect each recompute it, and TreasureItemEff reads ItemList from it.
    /// </summary>
    Tab_RunesTreasureBase vTab = null;

    /// <summary>
    /// Display flags passed to UIItemCtrl.ChangeItem. m_BitNum is used for prize-grid items and
    /// m_BitNum2 for catalogue items.
    /// </summary>
    int m_BitNum = 0;
    int m_BitNum2 = 0;
    //夺宝需要的ID
    const int TreasureItemId = 1000011;

    /// <summary>
    /// Last treasure value pushed by the server. It drives the progress slider and is forwarded to
    /// the result panel.
    /// </summary>
    int m_TreasureValueInt = 0;

    /// <summary>
    /// Extra rewards reported with the last draw. They are stored in SelectItem and forwarded in
    /// UpdateShowPanel.
    /// </summary>
    int nAddTreasureMoney = 0;
    int nAddRuneMoney = 0;
    UISlider slider;
    UILabel sliderProgress;
    GameObject sliderEffect;

    UILabel m_money1;
    UILabel m_money2;
    GameObject oneBtnSpMoney;
    GameObject oneBtnSpTicket;
    GameObject tenBtnSpMoney;
    GameObject tenBtnSpTicket;

    /// <summary>
    /// Last minute or second value written to the countdown label, so Update only rebuilds the text
    /// when the shown unit changes.
    /// </summary>
    int m_lastTime = -1;

    public override void Awake()
    {
        // Display flags are looked up once here, because both item lists reuse them every time
        // they refresh.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6304);
        m_BitNum2 = Utils.GetBitNumOfItemShowTypeList(6307);
        // The widget slots are fixed positions in the attribute list, so reordering that list in
        // the prefab breaks every assignment below.
        AttributeList vAttr = GetAttrList();
        var lstGameObj = vAttr.m_lstGameObj;
        m_ItemList = lstGameObj[0];
        m_TreasureValue = lstGameObj[1].GetComponent<UILabel>();
        m_PlayEffect1 = lstGameObj[2];
        m_PlayEffect2 = lstGameObj[15];
        m_OneMask = lstGameObj[3];
        m_TenMask = lstGameObj[4];
        m_RedPoint = lstGameObj[6];
        m_RunesAllPanel = lstGameObj[7];
        m_ScrollView = lstGameObj[8].GetComponent<UIScrollView>();
        m_Table = lstGameObj[9].GetComponent<UITable>();
        m_TableTr = m_Table.transform;
        RuneAllItemPrefab = lstGameObj[10];
        m_ParentForGoldItem = lstGameObj[11];
        m_GoldItem = lstGameObj[12];
        m_Between = lstGameObj[13];
        m_DownInfo = lstGameObj[14];
        slider = lstGameObj[17].GetComponent<UISlider>();
        oneBtnSpMoney = lstGameObj[18];
        oneBtnSpTicket = lstGameObj[19];
        tenBtnSpMoney = lstGameObj[20];
        tenBtnSpTicket = lstGameObj[21];
        sliderEffect = lstGameObj[22];
        m_TimeLabel = lstGameObj[5].GetComponent<UILabel>();
        m_TimeLabelSuffix = vAttr.m_lstLabel[0];
        m_FreeLabel = vAttr.m_lstLabel[1];
        m_CountLabel = vAttr.m_lstLabel[2];
        sliderProgress = vAttr.m_lstLabel[3];
        m_money1 = vAttr.m_lstLabel[4];
        m_money2 = vAttr.m_lstLabel[5];
        m_NormalLabel = vAttr.m_lstLabel[6];
        // Hidden holder node. It is passed to NGUITools.HideChildren and GetChild when the
        // catalogue rows are built.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        UIEventListener.Get(lstGameObj[16]).onClick = CloseAllRunes;
        UIEventListener.Get(m_Between.transform.Find("OneBtn/Bg").gameObject).onClick = OnClickOne;
        UIEventListener.Get(m_Between.transform.Find("TenBtn/Bg").gameObject).onClick = OnClickTen;
        UIEventListener.Get(m_DownInfo.transform.Find("Btn").gameObject).onClick = OnClickAllRunes;
        // The mask over the ten-draw button is clickable during a spin. Clicking it skips the
        // animation through OnClickShowItem.
        UIEventListener.Get(m_Between.transform.Find("TenBtn/MaskSprite").gameObject).onClick = OnClickShowItem;

        // OnEnable is called directly so the server request and event handlers are in place before
        // Init fills the grid.
        OnEnable();

        Init();
        // Requests a periodic update from the base class; the period comes from
        // UpdateTimerType.OneThousand.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }


    public override void OnEnable()
    {
        OnShow();

        // Server results arrive through these events, so the handlers must be registered before
        // any draw is sent.
        CEventManager.Instance.RegisterEvent<int, int, int, int>(EEventType.Event_RunesTreasureItemSelect, SelectItem);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateTreasureValue, UpdateTreasureValue);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ResetRuneTreasureEffect, ResetEffect);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int, int, int>(EEventType.Event_RunesTreasureItemSelect, SelectItem);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateTreasureValue, UpdateTreasureValue);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetRuneTreasureEffect, ResetEffect);
    }

    public override void OnDestroy()
    {
        // Unregisters the handlers on destroy too, so the event manager drops its references to
        // this panel.
        OnDisable();
    }

    public void OnShow()
    {
        // Resets the stored page to -1 before asking the server for panel data of type 2.
        GameManager.gameManager.PlayerDataPool.HunJiangXunBaoPage = -1;
        NetworkSystem.Instance.SendMessage(new CG_OpenTreasureItemPanel_Ask() { Type = 2 });
    }

    private void Init()
    {
        UpdateCountShow();
        InitMoneyShow();

        // Current tower progress, used to pick which prize table row applies.
        var curMission = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataID_TowerID);

        var tabValue = Shark.DataInstance<Tab_RunesTreasureBase>.Instance.ListData;
        vTab = null;
        // Keeps the last row whose TowerId does not exceed progress, breaking at the first larger
        // one, so rows must be in ascending TowerId order. Example: rows 0, 50 and 100 with
        // progress 75 pick the row with TowerId 50. If the first row is already above progress,
        // vTab stays null and nothing is built.
        for (int i = 0; i < tabValue.Count; i++)
        {
            if (tabValue[i].TowerId > curMission)
            {
                break;
            }
            vTab = tabValue[i];
        }

        if (vTab == null) return;

        // Grid seat i shows ItemList[i]. A missing common-item row returns at once, which leaves
        // later seats, the effects and the catalogue unbuilt.
        for (int i = 0; i < vTab.ItemList.Count; i++)
        {
            CItem vCtrlData = new CItem();
            vCtrlData.ItemId = vTab.ItemList[i];
            Tab_CommonItem vTabCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vTab.ItemList[i]);
            if (null == vTabCommonItem)
            {
                return;
            }
            String StrName = Utils.GetFellowNameColor(vTabCommonItem.Quality);
            // Seats 0 and 1 have an extra GameObject level in their hierarchy, so the item control
            // is found at a different path.
            if (i == 0 || i == 1)
            {
                CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i.ToString() + "/GameObject/SquareItemBig").gameObject).ChangeItem(vCtrlData, m_BitNum);
                CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i.ToString() + "/GameObject/SquareItemBig").gameObject).SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            else
            {
                CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i.ToString() + "/SquareItemBig").gameObject).ChangeItem(vCtrlData, m_BitNum);
                CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i.ToString() + "/SquareItemBig").gameObject).SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            // The seat highlight starts hidden. Its effect is created only when the node has no
            // children yet, so repeated Init calls do not stack effects.
            m_ItemList.transform.Find(i.ToString() + "/Select").gameObject.SetActive(false);
            GameObject vGameObject = m_ItemList.transform.Find(i.ToString() + "/Select").gameObject;
            if (vGameObject.transform.childCount == 0)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xunbao_02", vGameObject, 0, "BG_FirstEffect");
            }
            m_ItemList.transform.Find(i.ToString() + "/Name").GetComponent<UILabel>().text = StrName + vTabCommonItem.Name;
        }
        PlayEffect();

        InitAllRunes();
    }

    public void UpdateTreasureValue(int TreasureValue)
    {
        m_TreasureValueInt = TreasureValue;
        var curMission = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataID_TowerID);

        var tabValue = Shark.DataInstance<Tab_RunesTreasureBase>.Instance.ListData;
        vTab = null;
        for (int i = 0; i < tabValue.Count; i++)
        {
            if (tabValue[i].TowerId > curMission)
            {
                break;
            }
            vTab = tabValue[i];
        }

        if (vTab == null) return;

        // Progress fraction is value / MustGetCount. Example: 30 of 100 sets the slider to 0.3 and
        // the label to 30/100. The NaN guard covers 0 / 0.
        float fNum = vTab.MustGetCount;
        float fValue = m_TreasureValueInt / fNum;
        if (float.IsNaN(fValue)) fValue = 0f;
        slider.value = fValue;
        var vBuilder = MyStrBuilder.Get();
        vBuilder.Append(m_TreasureValueInt);
        vBuilder.Append("/");
        vBuilder.Append(fNum);

        var tempStr = vBuilder.ToString();
        MyStrBuilder.Recycle(vBuilder);
        sliderProgress.text = tempStr;
        // The slider glow shows only while some treasure value has been gathered.
        sliderEffect.SetActive(TreasureValue != 0);
        UpdateCountShow();
        InitMoneyShow();
    }
    private void InitMoneyShow()
    {
        // The ticket count for item 102500015 decides whether each button shows a ticket cost or a
        // gold cost.
        var haveMoney = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500015);

        Tab_ShopItem vTab = Shark.DataInstance<Tab_ShopItem>.Instance.GetDataById(TreasureItemId);
        if (vTab == null) return;

        Tab_CommonItem vData = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500015);
        if (null == vData) return;

        // A single draw costs 1 ticket, or PayGold of shop row TreasureItemId when the player has
        // no ticket.
        var oneMoney = 1;
        if ((double)haveMoney < 1)
        {
            oneMoney = vTab.PayGold;
        }
        oneBtnSpMoney.SetActive((double)haveMoney < 1);
        oneBtnSpTicket.SetActive((double)haveMoney >= 1);

        // The ten-draw button uses 8 tickets. With fewer than 8 it shows 8 times PayGold, and the
        // money sprite replaces the ticket sprite.
        var TenMoney = 8;
        if ((double)haveMoney < 8)
        {
            TenMoney = 8 * vTab.PayGold;
        }
        tenBtnSpMoney.SetActive((double)haveMoney < 8);
        tenBtnSpTicket.SetActive((double)haveMoney >= 8);

        m_money1.text = oneMoney.ToString();
        m_money2.text = TenMoney.ToString();
    }

    public void UpdateCountShow()
    {
        var haveMoney = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500015);

        m_CountLabel.text = haveMoney.ToString();
    }

    /// <summary>
    /// Handler for the server's draw result. nSeat is the winning grid seat and nItemId the item
    /// shown afterwards.
    /// </summary>
    public void SelectItem(int nSeat, int nItemId, int AddTreasureMoney, int AddRuneMoney)
    {
        nAddTreasureMoney = AddTreasureMoney;
        nAddRuneMoney = AddRuneMoney;

        // Once the free-draw time has passed, the next free time is set 86400000 ms (24 hours)
        // after current server time. This makes Update show the countdown again.
        if (GameManager.gameManager.PlayerDataPool.FreeRunesTreasureTime < ServerTimeHelper.CurServerTime) {
            GameManager.gameManager.PlayerDataPool.FreeRunesTreasureTime = ServerTimeHelper.CurServerTime + 86400000L;
        }

        IsStop = false;
        // Every spin starts at seat 6 and, with nNum = 3, ends after the final slow lap.
        nNowSeat = 6;
        nNum = example.Next(0, 1);
        nNum = nNum + 3;
        nEndSeat = nSeat;

        vShowItem = new CItem();
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        //夺宝会更新
        CEventManager.Instance.FireEvent(EEventType.Event_RunesTreasureRedPoint);

        vShowItem.ItemId = nItemId;
        // vShowItem must be filled before the coroutine starts, because the result panel opened at
        // its end reads it.
        AddAndProcessCoroutine(TreasureItemEff());
    }

    /// <summary>
    /// Walks the highlight around the grid. i counts each return to seat 0. Starting at seat 6, the
    /// fast phase (0.05 s per step) covers the rest of that lap and one full lap. When i reaches 3
    /// at seat 0, the slow phase begins and steps toward nEndSeat. The masks block the buttons and
    /// the catalogue until the loop ends.
    /// </summary>
    public IEnumerator TreasureItemEff()
    {
        m_OneMask.SetActive(true);
        m_TenMask.SetActive(true);
        for (int i = 0; i <= nNum;)
        {
            // IsStop set by OnClickShowItem ends the spin at once. OnClickShowItem opens the
            // result panel itself, so no panel is opened here.
            if (IsStop)
            {

                int nLastSeat = nNowSeat - 1;
                if (nLastSeat == -1)
                {
                    nLastSeat = m_ItemList.transform.childCount - 1;
                }
                break;
            }
            // Laps are counted when the highlight passes seat 0. That is why nNowSeat and i
            // together decide when the slow phase starts.
            if (nNowSeat == 0)
            {
                i++;
            }

            if (nNum - i >= 1)
            {
                yield return new WaitForSeconds(0.05f);

                int nLastSeat = nNowSeat - 1;
                if (nLastSeat == -1)
                {
                    nLastSeat = m_ItemList.transform.childCount - 1;
                }
                // The seat's Select node is turned off and on so it is re-enabled at each step.
                // Earlier seats keep their highlight until ResetEffect clears them.
                m_ItemList.transform.Find(nNowSeat.ToString() + "/Select").gameObject.SetActive(false);
                m_ItemList.transform.Find(nNowSeat.ToString() + "/Select").gameObject.SetActive(true);
                GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
                nNowSeat++;
                // Wraps the seat index to the number of grid children.
                nNowSeat = nNowSeat % m_ItemList.transform.childCount;
            }
            else
            {
                yield return new WaitForSeconds(0.1f);
                // Slow phase: each step waits 0.1 s, plus more near the target.
                if (nEndSeat < 4)
                {
                    nEndSeat = nEndSeat + 16;
                }

                // Near the target, the extra wait is 0.1 + (4 - distance) * 0.05 s. Example:
                // target 10 at seat 7 is distance 3, so it waits 0.15 s more; at seat 10, distance
                // 0 gives 0.3 s.
                if ((nEndSeat % 16 - nNowSeat) > 4)
                {
                }
                else
                {
                    yield return new WaitForSeconds(0.1f + (4 - (nEndSeat % 16 - nNowSeat)) * 0.05f);
                }


                // Landing on the target turns its highlight on, plays the tick sound and schedules
                // the result panel, then leaves the loop.
                if (nEndSeat % 16 == nNowSeat)
                {
                    int nLastSeat = nNowSeat - 1;
                    if (nLastSeat == -1)
                    {
                        nLastSeat = m_ItemList.transform.childCount - 1;
                    }
                    CItem c_Item = new CItem();
                    c_Item.ItemId = vTab.ItemList[nEndSeat % 16];
                    m_ItemList.transform.Find(nNowSeat.ToString() + "/Select").gameObject.SetActive(false);
                    m_ItemList.transform.Find(nNowSeat.ToString() + "/Select").gameObject.SetActive(true);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
                    //接受返回的物品
                    AddAndProcessCoroutine(ShowTreasureShowUI());
                    break;
                }

                int nLastSeat2 = nNowSeat - 1;
                if (nLastSeat2 == -1)
                {
                    nLastSeat2 = m_ItemList.transform.childCount - 1;
                }
                m_ItemList.transform.Find(nNowSeat.ToString() + "/Select").gameObject.SetActive(false);
                m_ItemList.transform.Find(nNowSeat.ToString() + "/Select").gameObject.SetActive(true);
                GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
                nNowSeat++;
                nNowSeat = nNowSeat % m_ItemList.transform.childCount;
            }
        }
        m_OneMask.SetActive(false);
        m_TenMask.SetActive(false);
    }

    public void OnClickOne(GameObject vObj)
    {
        // A new draw clears any skip request left from a previous spin.
        IsStop = false;
        //一次消费
        Tab_ShopItem vTab = Shark.DataInstance<Tab_ShopItem>.Instance.GetDataById(TreasureItemId);
        if (vTab == null) return;

        Tab_CommonItem vData = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500015);
        if (null == vData) return;

        // When the free time has passed, the single draw is sent as type 3 without checking
        // tickets.
        if (GameManager.gameManager.PlayerDataPool.FreeRunesTreasureTime <= ServerTimeHelper.CurServerTime)
        {
            OnClickOk(3);
        }
        else
        {
            int useCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500015);
            if (useCount < 1)
            {
                // Without a ticket, the confirmation shows the gold price for one draw. Confirming
                // calls OnClickOk with 3 as its parameter.
                string content = StrDictionary.GetClientDictionaryString(7901, vData.Name, vTab.PayGold, 1);
                MessageBoxLogic.OpenOKCancelBox(content, null, OnClickOk, null, 3);
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            }
            else
            {
                OnClickOk(3);
            }
        }

    }

    public void OnClickTen(GameObject vObj)
    {
        IsStop = false;

        //十次消费
        Tab_ShopItem vTab = Shark.DataInstance<Tab_ShopItem>.Instance.GetDataById(TreasureItemId);
        if (vTab == null) return;


        Tab_CommonItem vData = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500015);
        if (null == vData) return;

        int useCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500015);
        // With fewer than 8 tickets, the prompt prices only the shortfall. Example: 3 tickets and
        // PayGold 50 ask for 5 tickets costing 250.
        if (useCount < 8)
        {
            string content = StrDictionary.GetClientDictionaryString(7901, vData.Name, (8 - useCount) * vTab.PayGold, 8 - useCount);
            MessageBoxLogic.OpenOKCancelBox(content, null, OnClickOk, null, 4);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        else
        {
            OnClickOk(4);
        }
    }

    /// <summary>
    /// Recomputes vTab the same way as Init, then hides the highlight on every seat that has an
    /// item.
    /// </summary>
    public void ResetEffect()
    {
        var curMission = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataID_TowerID);

        var tabValue = Shark.DataInstance<Tab_RunesTreasureBase>.Instance.ListData;
        vTab = null;
        for (int i = 0; i < tabValue.Count; i++)
        {
            if (tabValue[i].TowerId > curMission)
            {
                break;
            }
            vTab = tabValue[i];
        }

        if (vTab != null)
        {
            for (int i = 0; i < vTab.ItemList.Count; i++)
            {
                m_ItemList.transform.Find(i.ToString() + "/Select").gameObject.SetActive(false);
            }
        }
    }

    public void OnClickShowItem(GameObject vObj)
    {

        // IsStop makes the running spin stop at its next loop check. The result panel opens at
        // once instead of after the landing delay.
        IsStop = true;

        UIManager.ShowUI(UIInfo.TreasureShowPanel, UpdateShowPanel);

        m_OneMask.SetActive(false);
        m_TenMask.SetActive(false);
    }

    public IEnumerator ShowTreasureShowUI()
    {
        // The 0.7 s pause keeps the landed highlight visible before the result panel opens.
        yield return new WaitForSeconds(0.7f);
        UIManager.ShowUI(UIInfo.TreasureShowPanel, UpdateShowPanel);
    }

    /// <summary>
    /// Callback run once the result panel is shown. It fires the init event with the single drawn
    /// item, its star value, the extra rewards, the treasure value and mode 3.
    /// </summary>
    private void UpdateShowPanel(bool bSuccess, object[] param)
    {
        UpdateCountShow();
        MessageTipManager.ShowItemTips(vShowItem.ItemId);

        // Pooled lists are passed straight into the event, so this method keeps no reference to
        // them.
        List<CItem> vCItem = MyListPool<CItem>.Get();
        vCItem.Clear();
        vCItem.Add(vShowItem);

        List<int> vStarList = MyListPool<int>.Get();
        vStarList.Add(nStarNum);
        CEventManager.Instance.FireEvent(EEventType.Event_InitTreasureShowPanel, vCItem, vStarList, nAddTreasureMoney, nAddRuneMoney, m_TreasureValueInt, 3);
    }

    public void OnClickOk(object param)
    {
        // The bag check runs before every request, including confirmed purchases. A failed check
        // shows tip 2030149 and sends nothing.
        if (!CanTreasureItemRune())
        {
            MessageTipManager.ShowTips(2030149);
            return;
        }
        // param is the draw type chosen by the caller: 3 for one draw, 4 for ten.
        NetworkSystem.Instance.SendMessage(new CG_TreasureItem_Ask() { Type = (int)param });
        GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.IsSort = false;
    }

    public bool CanTreasureItemRune()
    {
        // A bag of 180 entries or fewer always passes. Above that, only some runes are counted
        // against the 180 limit.
        List<SMDRuneDataUnit> runeData = GameManager.Instance.PlayerDataPool.RuneData.RuneDataBag;
        //背包＞180
        if (runeData.Count <= 180)
        {
            return true;
        }

        List<SMDRuneDataUnit> runeTmp = new List<SMDRuneDataUnit>();
        List<SMDRuneDataUnit> runeSpecial = new List<SMDRuneDataUnit>();

        int count = 0;
        for (int i = 0; i < runeData.Count; i++)
        {
            Tab_RuneAttr vDataRune = DataInstance<Tab_RuneAttr>.Instance.GetDataById(runeData[i].Id);
            // Entries with no rune row, or with RuneType 3, are not counted.
            if (vDataRune == null || vDataRune.RuneType == 3) //圣物不进背包
            {
                continue;
            }

            Tab_CommonItem vData = DataInstance<Tab_CommonItem>.Instance.GetDataById(runeData[i].Id);
            if (vData == null)
            {
                continue;
            }

            // Quality 4 runes count once per group. Two ids are in the same group when they share
            // id / 10 and differ by less than 10. Example: 1231 and 1235 share a group; 1239 and
            // 1241 do not. The first quality 4 rune is added before the loop, so the loop then
            // finds it and does not add it twice.
            if (vData.Quality == 4)
            {
                runeTmp.Add(runeData[i]);

                if (runeSpecial.Count <= 0)
                {
                    runeSpecial.Add(runeData[i]);
                }
                bool bNew = true;
                for (int j = 0; j < runeSpecial.Count; j++)
                {
                    if (Math.Abs(vDataRune.ID - runeSpecial[j].Id) < 10
                        && vDataRune.ID / 10 == runeSpecial[j].Id / 10)
                    {
                        bNew = false;
                        break;
                    }
                }
                if (bNew)
                {
                    runeSpecial.Add(runeData[i]);
                }
            }
            else if (vData.Quality > 4)
            {
                count = count + 1;
            }
        }

        count = count + runeSpecial.Count;
        // Fails only when grouped quality 4 runes plus higher-quality runes exceed 180.
        if (count > 180)
        {
            return false;
        }

        return true;
    }

    public override void Update()
    {
        // While the free draw is still pending, the countdown replaces the free label. The time
        // difference is in milliseconds and is turned into whole seconds.
        if (GameManager.gameManager.PlayerDataPool.FreeRunesTreasureTime >= ServerTimeHelper.CurServerTime)
        {
            m_FreeLabel.gameObject.SetActive(false);
            m_NormalLabel.gameObject.SetActive(true);

            long s = GameManager.gameManager.PlayerDataPool.FreeRunesTreasureTime - ServerTimeHelper.CurServerTime;

            if (s > 0)
            {
                s = s / 1000;
                int hour = (int)s / 3600;  //剩余小时数
                int minute = (int)s / 60 % 60; //剩余分钟数
                int second = (int)s % 60; //剩余秒数
                // Under an hour the label shows mm:ss; otherwise it shows hh:mm. m_lastTime tracks
                // whichever unit is shown, so the text is rebuilt only when it changes.
                if (hour == 0)
                {
                    if (m_lastTime != second)
                    {
                        m_TimeLabel.text = StrDictionary.GetClientDictionaryString(7906, minute.ToString("00"), second.ToString("00")); //mm:ss
                        m_lastTime = second;
                    }
                }
                else
                {
                    if (m_lastTime != minute)
                    {
                        m_TimeLabel.text = StrDictionary.GetClientDictionaryString(7905, hour.ToString("00"), minute.ToString("00")); //hh:mm
                        m_lastTime = minute;
                    }
                }
                m_TimeLabelSuffix.text = StrDictionary.GetClientDictionaryString(7908);
            }
            UIChecker.SetActive(m_TimeLabel.gameObject, true);
            UIChecker.SetActive(m_TimeLabelSuffix.gameObject, true);
        }
        else
        {
            UIChecker.SetActive(m_TimeLabel.gameObject, false);
            UIChecker.SetActive(m_TimeLabelSuffix.gameObject, false);
            m_FreeLabel.text = StrDictionary.GetClientDictionaryString(2011304);
            UIChecker.SetActive(m_FreeLabel.gameObject, true);
            UIChecker.SetActive(m_NormalLabel.gameObject, false);
        }

        // The red point needs both an available free draw and tower progress of at least 101.
        if (GameManager.gameManager.PlayerDataPool.FreeRunesTreasureTime <= ServerTimeHelper.CurServerTime && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataID_TowerID) >= 101)
        {
            UIChecker.SetActive(m_RedPoint, true);
        }
        else
        {
            UIChecker.SetActive(m_RedPoint, false);
        }

    }
    /// <summary>
    /// Each effect slot gets its effect only when it has no child yet, so calling this again adds
    /// nothing.
    /// </summary>
    public void PlayEffect()
    {
        if (m_PlayEffect1.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xunbao_03", m_PlayEffect1, 0, "BG_FirstEffect");
        }

        if (m_PlayEffect2.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xunbao_03", m_PlayEffect2, 0, "BG_FirstEffect");
        }
    }

    /// <summary>
    /// Builds the full rune catalogue as one table row per unlocking tower id, with each row named
    /// after that id. Runes are skipped when they have no common-item row, have a negative
    /// LevelupType, fall outside quality 2 to 5, have UnlockTowID -1, or need more tower progress
    /// than the player has.
    /// </summary>
    private void InitAllRunes()
    {
        NGUITools.HideChildren(m_Table, itemRoot01, 0); //清空一下
        int lastTowerId = -1;
        Transform go = null;
        bool startNew = true;
        var tabValue = Shark.DataInstance<Tab_RuneAttr>.Instance.ListData;
        for (int i = 0; i < tabValue.Count; i++)
        {
            //它的id要和普通符文一致,并且必须出现在背包里
            //这个对应的公共表不存在的 

            Tab_CommonItem vTabCommonItem = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(tabValue[i].ID);
            if (vTabCommonItem == null)
            {
                continue;
            }
            //这个必须在背包出现的
            if (tabValue[i].LevelupType < 0)
            {
                continue;
            }

            //5为上古 ，品质4是普通 
            if (vTabCommonItem.Quality < 2 || vTabCommonItem.Quality > 5)
            {
                continue;
            }

            // These two ids skip the unlock checks and are grouped under row 0 with a fixed title.
            bool bSpecial = vTabCommonItem.Id == 161000505 || vTabCommonItem.Id == 161000515;

            if (tabValue[i].UnlockTowID == -1 && !bSpecial)
            {
                continue;
            }

            if (tabValue[i].UnlockTowID > GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataID_TowerID) && !bSpecial)
            {
                continue;
            }

            if (!bSpecial)
            {
                lastTowerId = tabValue[i].UnlockTowID;
            }
            else
            {
                lastTowerId = 0;
            }

            startNew = false;
            // An existing row is reused by name. When none exists, a new row is created from the
            // prefab and startNew marks that its first rune fills the template slot.
            go = m_TableTr.Find(lastTowerId.ToString());
            if (go == null)
            {
                //新增
                go = NGUITools.GetChild(m_Table, itemRoot01, RuneAllItemPrefab).transform;
                go.name = lastTowerId.ToString();//塔的ID;
                var conf = Shark.DataInstance<Tab_CopySceneTower>.Instance.GetDataById(lastTowerId);
                // Rows get the tower name as title, except the row for the first
                // Tab_CopySceneTower entry. The special row uses dictionary text 2030151 instead.
                if (conf != null && lastTowerId != Shark.DataInstance<Tab_CopySceneTower>.Instance.ListData.First().Id)
                {
                    Transform title = go.Find("Title");
                    if (title != null)
                    {
                        UIManager.SetLabel(title.GetComponent<UILabel>(), conf.TowerName);
                    }
                }
                else if (bSpecial)
                {
                    Transform title = go.Find("Title");
                    if (title != null)
                    {
                        title.gameObject.SetActive(true);
                        UIManager.SetLabel(title.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2030151));
                    }
                }
                startNew = true;
            }

            Transform list = go.Find("List");
            if (list != null)
            {
                AddRuneAllItem(list, tabValue[i].ID, startNew);
            }
        }
        // The table and scroll view are reset after all rows are filled, so the layout covers
        // every added item.
        m_Table.Reposition();
        m_ScrollView.ResetPosition();
    }

    private void AddRuneAllItem(Transform trans, int nId, bool bIsNew)
    {
        Tab_CommonItem vTabCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nId);
        if (null == vTabCommonItem)
        {
            return;
        }

        // The first rune of a new row reuses the template child 0. Later runes add a copy of child
        // 0, which means child 0 must exist in the List node.
        Transform vTransRune = null;
        if (bIsNew)
        {
            vTransRune = trans.GetChild(0);
        }
        else
        {
            vTransRune = UnityEngine.Object.Instantiate(trans.GetChild(0).gameObject, trans).transform;
        }

        vTransRune.name = nId.ToString(); //道具表的ID

        Transform vTransItemBig = vTransRune.Find("SquareItemBig");
        if (vTransItemBig != null)
        {
            UIItemCtrl vUIItemCtrl = CheckAndAddComp<UIItemCtrl>(vTransItemBig.gameObject);
            if (vUIItemCtrl != null)
            {
                // The control's existing CItem is cleared and reused when present, so refreshing
                // does not leave stale item data.
                CItem vItem = vUIItemCtrl.Item;
                if (vItem == null)
                {
                    vItem = new CItem();
                }
                vItem.CleanUp();
                vItem.ItemId = nId;
                vUIItemCtrl.ChangeItem(vItem, m_BitNum2);
                vUIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }

        vTransItemBig = vTransRune.Find("Name");
        if (vTransItemBig != null)
        {
            UILabel vUILabel = vTransItemBig.GetComponent<UILabel>();
            UIManager.SetLabel(vUILabel, vTabCommonItem.Name);
            UIManager.SetLabelColorByQuality(vUILabel, vTabCommonItem.Quality);
        }
    }

    public void OnClickAllRunes(GameObject vObj)
    {
        // The catalogue cannot open while a spin is running, because the masks are active then.
        if (m_OneMask.activeSelf)
            return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_RunesAllPanel.SetActive(true);
        // Each row's grid is laid out before the outer table, so the table measures the rows after
        // their items are arranged.
        for (int i = 0; i < m_TableTr.childCount; i++)
        {
            Transform list = m_TableTr.GetChild(i).Find("List");
            if (list != null)
            {
                var gridComp = list.GetComponent<UIGrid>();
                if (gridComp != null)
                {
                    gridComp.Reposition();
                }
            }
        }
        m_Table.Reposition();
        m_ScrollView.ResetPosition();
    }

    public void CloseAllRunes(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CloseRunes();
    }

    public void CloseRunes()
    {
        m_RunesAllPanel.SetActive(false);
    }

}
