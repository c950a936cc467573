/*
 * Drives a panel of daily award entries. On wake it binds widgets from the attribute list and
 * marks the panel as opened. It then fills a scrolling grid, a daily slot and a right-hand slot
 * from type-1 Tab_ZhanLingLibao rows, shows either the activate button or the already-activated
 * marker, and loads a preview model. Two update events refresh every slot through
 * ShenWangZhanLingItem, one event per award track. After each refresh the buttons are recomputed
 * and the grid scrolls to the earliest entry whose state is below 2 among unlocked tracks. All
 * player state is read through the ShenWangZhanLingData held in the player data pool.
 */
using System;
using System.Collections.Generic;
using Games.FakeObject;
using Shark;
using UnityEngine;

class ShenWangZhanLingLogic : ComponentBase
{
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private Transform m_GridTr;
    private GameObject m_ItemInfo;
    private GameObject m_DailyItemParent;
    private GameObject m_RightItemParent;
    private GameObject m_RightItem;
    private GameObject m_JiHuoBtn;
    private GameObject m_AlreadyJiHuoBtn;
    private UILabel m_MoneyCostLab1;
    private UILabel m_MoneyCostLab2;
    private UITexture FakeObjTexture;
    private FakeObject FakeObj;

    /// <summary>
    /// Model id passed to initFakeObject; CreateUIModel rebuilds the model only when the loaded one
    /// carries a different id.
    /// </summary>
    private int nFakeObjId = 140000;

    /// <summary>
    /// Read from the player data pool on every access rather than cached, so each call sees the
    /// object the pool holds at that moment.
    /// </summary>
    private ShenWangZhanLingData ShenWangZhanLingData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData;
        }
    }

    public override void Awake()
    {
        InitInspector();
        // Called here so both update events are registered before OnInitData builds the list.
        OnEnable();
        OnInitData();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_WuShuangZhanLingUpdate, UpdateWuShuangZhanLingList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenWangZhanLingUpdate, UpdateShenWangZhanLingList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WuShuangZhanLingUpdate, UpdateWuShuangZhanLingList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenWangZhanLingUpdate, UpdateShenWangZhanLingList);
    }

    public override void OnDestroy()
    {      
        // Unregisters both events so no handler runs on a destroyed panel, then hides and drops
        // the preview model.
        OnDisable();
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj();
            FakeObj = null;
        }
    }

    private void InitInspector()
    {
        // Widgets are taken by position, so the entry order in each attribute list must match
        // these indices; buttons[2] doubles as the activate button that UdpateShowButtons toggles.
        AttributeList atl = GetAttrList();
        List<GameObject> gos = atl.m_lstGameObj;

        m_ScrollView = gos[0].GetComponent<UIScrollView>();
        m_Grid = gos[1].GetComponent<UIGrid>();
        m_GridTr = m_Grid.transform;

        m_DailyItemParent = gos[2];
        m_RightItemParent = gos[3];
        m_ItemInfo = gos[4];
        m_AlreadyJiHuoBtn = gos[5];
        m_RightItem = gos[6];

        List<UILabel> labels = atl.m_lstLabel;
        m_MoneyCostLab1 = labels[0];
        m_MoneyCostLab2 = labels[1];

        List<UITexture> textures = atl.m_lstTexture;
        FakeObjTexture = textures[0];
        // The UI texture shows whatever the scene's model camera renders into its target texture.
        FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;

        List<UIButton> buttons = atl.m_lstUIButton;
        buttons[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        buttons[1].onClick.Add(new EventDelegate(OnHelpBtnClick));
        buttons[2].onClick.Add(new EventDelegate(OnBuyBtnClick));
        m_JiHuoBtn = buttons[2].gameObject;
    }

    private void OnInitData()
    {
        // Only the first open flips the flag and asks every red point to be rechecked; later opens
        // skip the event.
        if(!ShenWangZhanLingData.IsOpenUI)
        {
            ShenWangZhanLingData.IsOpenUI = true;
            CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        }
        InitAwardItemList();
        UdpateShowButtons();
        CreateUIModel();
    }

    private void CreateUIModel()
    {
        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }

        // Rebuilds only when no model is loaded or the loaded one has another id, so reopening the
        // panel keeps an existing model.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != nFakeObjId)
        {
            FakeObj.initFakeObject(nFakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
        }
    }

    private void InitAwardItemList()
    {
        int curDays = ShenWangZhanLingData.GetWuShuangCurDays();
        // The last type-1 row goes to the right slot and is left out of the grid below.
        Tab_ZhanLingLibao lastDayConfig = GetLastDayTab();
        InitRightItem(lastDayConfig);
        int idx = 0;
        List<Tab_ZhanLingLibao> configList = DataInstance<Tab_ZhanLingLibao>.Instance.ListData;
        for (int i = 0; i < configList.Count; ++i)
        {
            Tab_ZhanLingLibao config = configList[i];
            if (config.Type != 1)
                continue;

            // idx stays 0 until the first grid entry is made, so the cost labels come from the
            // first type-1 row.
            if(idx == 0)
            {
                InitCostMoneyLabel(config);
            }

            // Checked before the last-day skip, so the last row can also fill the daily slot.
            if(config.Days == curDays)
            {
                InitDailyItem(config);
            }

            if (lastDayConfig != null && config.ID == lastDayConfig.ID)
                continue;

            // idx counts only grid entries, so skipped rows leave no gap in child positions.
            GameObject go = UITool.GetOrCreateGo(idx, m_GridTr, m_ItemInfo);

            ShenWangZhanLingItem item = this.CheckAndAddComp<ShenWangZhanLingItem>(go, true);
            item.OnInitData(config, false, false);
            ++idx;
        }

        // Children are laid out before the scroll view is reset, and only then moved to the first
        // open entry.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();

        CheckScrollViewPosition();
    }

    private void InitCostMoneyLabel(Tab_ZhanLingLibao config)
    {
        if (config == null)
            return;

        UIManager.SetLabel(m_MoneyCostLab1, config.ConsumeYuanBao.ToString());

        // The second label's price comes from row 2001's ConsumeMoney, not from the row passed in.
        Tab_ZhanLingLibao aLast = DataInstance<Tab_ZhanLingLibao>.Instance.GetDataById(2001);
        if(aLast == null)
            return;

        Tab_RMB rmbConfig = DataInstance<Tab_RMB>.Instance.GetDataById(aLast.ConsumeMoney);
        if(rmbConfig == null)
            return;

        // Price is divided by 100 in integer math, so 3000 gives 30 and 3099 also gives 30.
        UIManager.SetLabel(m_MoneyCostLab2, StrDictionary.GetClientDictionaryString
            (40002004, rmbConfig.Price / 100));
    }

    private void InitDailyItem(Tab_ZhanLingLibao config)
    {
        if (null == config) return;

        GameObject go = UITool.GetOrCreateGo(0, m_DailyItemParent.transform, m_ItemInfo);

        ShenWangZhanLingItem item = this.CheckAndAddComp<ShenWangZhanLingItem>(go, true);
        item.OnInitData(config, false, true);
    }

    private void InitRightItem(Tab_ZhanLingLibao config)
    {
        if (config == null) return;

        ShenWangZhanLingItem item = this.CheckAndAddComp<ShenWangZhanLingItem>(m_RightItem, true);
        item.OnInitData(config, true, false);
    }

    private Tab_ZhanLingLibao GetLastDayTab()
    {
        // Overwritten on each type-1 row, so it ends as the last such row in table order, or null
        // when there is none.
        Tab_ZhanLingLibao aRt = null;
        List<Tab_ZhanLingLibao> configList = DataInstance<Tab_ZhanLingLibao>.Instance.ListData;
        for (int i = 0; i < configList.Count; ++i)
        {
            Tab_ZhanLingLibao config = configList[i];
            if (config.Type != 1)
                continue;

            aRt = config;
        }

        return aRt;
    }

    //刷新战令
    private void UpdateWuShuangZhanLingList()
    {
        //刷新所有状态
        for (int i = 0; i < m_GridTr.childCount; ++i)
        {
            Transform t = m_GridTr.GetChild(i);
            if (t == null) return;

            var item = this.CheckAndAddComp<ShenWangZhanLingItem>(t.gameObject, true);
            // Each grid child refreshes its own state for this track; the daily and right slots
            // are refreshed the same way below.
            item.WuShuangAwardUpdate();
        }

        //刷新每日战令
        if (m_DailyItemParent.transform.childCount > 0)
        {
            Transform t = m_DailyItemParent.transform.GetChild(0);
            var item = this.CheckAndAddComp<ShenWangZhanLingItem>(t.gameObject, true);
            item.WuShuangDailyUpdate();
        }

        //刷新顶层战令
        if (m_RightItem != null)
        {
            ShenWangZhanLingItem item = this.CheckAndAddComp<ShenWangZhanLingItem>(m_RightItem, true);
            item.WuShuangAwardUpdate();
        }

        // The buttons and scroll position depend on unlock flags and state lists, so both are
        // recomputed after every refresh.
        UdpateShowButtons();
        CheckScrollViewPosition();
    }

    //刷新终极战令
    private void UpdateShenWangZhanLingList()
    {
        //刷新所有状态
        for (int i = 0; i < m_GridTr.childCount; ++i)
        {
            Transform t = m_GridTr.GetChild(i);
            if (t == null) return;
            var item = this.CheckAndAddComp<ShenWangZhanLingItem>(t.gameObject, true);
            // Same pass as UpdateWuShuangZhanLingList, but it calls the ShenWang refresh methods.
            item.ShenWangAwardUpdate();
        }

        //刷新每日战令
        if (m_DailyItemParent.transform.childCount > 0)
        {
            Transform t = m_DailyItemParent.transform.GetChild(0);
            var item = this.CheckAndAddComp<ShenWangZhanLingItem>(t.gameObject, true);
            item.ShenWangDailyUpdate();
        }

        //刷新顶层战令
        if (m_RightItem != null)
        {
            ShenWangZhanLingItem item = this.CheckAndAddComp<ShenWangZhanLingItem>(m_RightItem, true);
            item.ShenWangAwardUpdate();
        }

        UdpateShowButtons();
        CheckScrollViewPosition();
    }

    private void UdpateShowButtons()
    {
        bool isOpenAll = ShenWangZhanLingData.IsUnLockWuShuangZhanLing() && ShenWangZhanLingData.IsUnLockShenWangZhanLing(); //是否已解锁全部战令
        m_JiHuoBtn.SetActive(!isOpenAll); //未解锁
        m_AlreadyJiHuoBtn.SetActive(isOpenAll);
    }

    private void CheckScrollViewPosition()
    {
        // Each track yields the index of its first state value below 2; it yields 0 when the track
        // is locked or has no such value.
        int idx = 0;
        if(ShenWangZhanLingData.IsUnLockWuShuangZhanLing())
        {
            for (int i = 0; i < ShenWangZhanLingData.WuShuangStateList.Count; ++i)
            {
                if (ShenWangZhanLingData.WuShuangStateList[i] < 2)
                {
                    idx = i;
                    break;
                }
            }
        }

        int nTempIdx = 0;
        if (ShenWangZhanLingData.IsUnLockShenWangZhanLing())
        {
            for(int i = 0; i < ShenWangZhanLingData.ShenWangStateList.Count; ++i)
            {
                if(ShenWangZhanLingData.ShenWangStateList[i] < 2)
                {
                    nTempIdx = i;
                    break;
                }
            }
        }

        // The smaller index wins. For example, 5 and 3 give 3, and a locked track gives 0, which
        // pins the view to the start.
        idx = Mathf.Min(idx, nTempIdx);


        int offset = (int)(idx * m_Grid.cellWidth);
        // Caps the scroll at four cells short of the child count plus 64. For example, cellWidth
        // 200, idx 3 and 6 children give an offset of 600, capped to 200*2+64 = 464.
        int maxoffset = (int)m_Grid.cellWidth * (m_GridTr.childCount - 4) + 64;
        if (offset > maxoffset)
        {
            offset = maxoffset;
        }

        // The panel moves left by the offset while its clip offset moves right by the same amount,
        // so the clip region stays over the shifted content.
        m_ScrollView.transform.localPosition = new Vector2(-offset, 0);
        m_ScrollView.transform.transform.GetComponent<UIPanel>().clipOffset = new Vector2(offset, 0);
    }

    private void OnBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EFeaturesSoundID.OtherEvent_CloseUI);
        UIManager.ShowUI(UIInfo.ShenWangZhanLingBuyLogic);
    }

    private void OnHelpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EFeaturesSoundID.ClickCancel);
        string title = StrDictionary.GetClientDictionaryString(16000000);
        // Literal backslash-n sequences in the stored text are turned into real line breaks.
        string msg = StrDictionary.GetClientDictionaryString(16000001).Replace("\\n", "\n");
        HelpTipsUI.OpenWaitBox(msg, title);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EFeaturesSoundID.OtherEvent_CloseUI);
        UIManager.CloseUI(UIInfo.ShenWangZhanLing);
    }
}
