/*
 * Shows the panel for one direct-buy gift activity and lets the player buy it, claim its reward
 * and view its skill. Awake caches the UI parts, registers the events and, if
 * ActivityDaZhiGouData.CurOpenMiddleBaseID is already set, loads that activity. Otherwise
 * Event_OpenDaZhiGouUI loads it later through OnInitData. OnInitData finds the server trigger, the
 * gift, reward and price rows, then fills the label, art, model, items, limit and red point.
 * Update drives the end-time countdown, and closing resets the shared base ID to -1.
 */
using Games;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using System;
using UnityEngine;

public class ActivityBuyMiddleUILogic : ComponentBase
{
    private UIScrollView m_ItemScrollView;
    private UIGrid m_ItemGrid;
    private GameObject m_ItemInfo;
    private GameObject m_GetBtnRedPoint;
    private UISprite m_SpriteDes;
    private UISprite m_SkillIcon;
    private UISprite m_CloseSpr;
    private UITexture m_BG;
    private UITexture FakeTexture;
    private FakeObject FakeObj;
    private UILabel m_BuyBtnLabel;
    private UILabel m_LimitLabel;
    private UILabel m_TimeLable;
    private CombatShow m_Combat;
    private GameObject m_HasBuyObj;
    private GameObject m_BuyBtnObj;
    private int m_CurActivityID;
    private int m_SkillID;
    private bool m_IsBought;
    private bool m_IsUpdateTime;
    private Tab_IapGiftReward m_IapGiftReward;
    private Tab_ActivityDaZhiGouReward m_DaZhiGouReward;
    private Tab_RMB m_RMB;
    private GameObject go;

    public override void Awake()
    {
        InitVar();
        InitInspector();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        // Only a positive base ID loads data here; at -1, the value the close button leaves, the
        // panel waits for Event_OpenDaZhiGouUI to pass a base ID into OnInitData.
        if (ActivityDaZhiGouData.CurOpenMiddleBaseID > 0)
        {
            OnInitData(ActivityDaZhiGouData.CurOpenMiddleBaseID);
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenDaZhiGouUI, OnInitData);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DaZhiGouDailyUpdate, UpdateRedPoint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenDaZhiGouUI, OnInitData);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DaZhiGouDailyUpdate, UpdateRedPoint); 
    }

    /// <summary>
    /// Hides the preview model first, then unregisters the events through OnDisable so neither
    /// handler runs on a destroyed panel.
    /// </summary>
    public override void OnDestroy()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj();
        }
        OnDisable();
    }

    public override void Update()
    {
        CountDown();
    }

    /// <summary>
    /// Reads through to PlayerDataPool on each access, so this panel and the data object share the
    /// same CurOpenMiddleBaseID.
    /// </summary>
    private ActivityDaZhiGouData ActivityDaZhiGouData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ActivityDaZhiGouData;
        }
    }

    private void InitVar()
    {
        FakeObj = new FakeObject();
    }

    // 初始化UI控件与事件侦听
    private void InitInspector()
    {
        var AttrBase = GetAttrList();
        var GameObjList = AttrBase.m_lstGameObj;
        // Each part is taken by its position in the attribute lists, so reordering them in the
        // prefab silently wires the wrong objects.
        m_ItemScrollView = GameObjList[0].GetComponent<UIScrollView>();
        m_ItemGrid = GameObjList[1].GetComponent<UIGrid>();
        m_ItemInfo = GameObjList[2];
        m_GetBtnRedPoint = GameObjList[3];
        m_Combat = CheckAndAddComp<CombatShow>(GameObjList[4]);
        m_HasBuyObj = GameObjList[5];

        var LabelList = AttrBase.m_lstLabel;
        m_BuyBtnLabel = LabelList[0];
        m_LimitLabel = LabelList[1];
        m_TimeLable = LabelList[2];

        var SpriteList = AttrBase.m_lstSprite;
        m_SpriteDes = SpriteList[0];
        m_SkillIcon = SpriteList[1];


        var TexList = AttrBase.m_lstTexture;
        m_BG = TexList[0];
        FakeTexture = TexList[1];
        //贴图的使用要点
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;

        var ButtonList = AttrBase.m_lstUIButton;
        ButtonList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        ButtonList[1].onClick.Add(new EventDelegate(OnBuyBtnClick));
        ButtonList[2].onClick.Add(new EventDelegate(OnGetBtnClick));
        ButtonList[3].onClick.Add(new EventDelegate(OnSkillBtnClick));
        // Kept so OnSkillBtnClick can place the skill tip next to this button.
        go = ButtonList[3].gameObject;
        m_CloseSpr = ButtonList[0].GetComponent<UISprite>();
        m_BuyBtnObj = ButtonList[1].gameObject;
    }
    /// <summary>
    /// Last seconds component shown; CountDown only rebuilds the label when it changes.
    /// </summary>
    int nTime1 = -1;
    /// <summary>
    /// Stays the default DateTime until OnInitData sets it, so before that the countdown shows the
    /// ended text.
    /// </summary>
    DateTime endtime = new DateTime();
    //活动倒计时计时器
    public void CountDown()
    {
        var startTime = ServerTimeHelper.GetCurDateTime();
        var endTime = endtime;

        if (startTime < endTime)
        {
            TimeSpan ts = endTime - startTime;
            // Only the seconds component is compared, so the label string is rebuilt once per
            // second change and not on every Update.
            if (nTime1 != ts.Seconds)
            {
                nTime1 = ts.Seconds;
                // With 1 day 2 h 3 min 4 s left, the text is 1, Utils.Day, 2, Utils.Hour, 3,
                // Utils.Minute, 4, Utils.Second; with zero days the day part is dropped.
                if (ts.Days != 0)
                {
                    m_TimeLable.text = ts.Days + Utils.Day + ts.Hours + Utils.Hour + ts.Minutes +
                        Utils.Minute + ts.Seconds + Utils.Second;
                }
                else
                {
                    m_TimeLable.text = ts.Hours + Utils.Hour + ts.Minutes +
                        Utils.Minute + ts.Seconds + Utils.Second;
                }
            }
        }
        else
        {
            // Once server time reaches the end time, this fixed dictionary text replaces the
            // countdown.
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    private void OnInitData(int baseId)
    {
        ActivityDaZhiGouData.CurOpenMiddleBaseID = baseId;
        // If the base ID is unknown this is 1970-01-01, which is already past, so the countdown
        // shows the ended text.
        endtime = ActivityDaZhiGouData.GetActivityEndTimeByBaseId(baseId);
        Tab_IapGift tabIapGift = null;
        SMDActivityTrigger sMDActivityTrigger = ActivityDaZhiGouData.GetActivityDataByBaseId(baseId);
        if (sMDActivityTrigger == null)
        {
            // An unknown base ID leaves the labels, items and prices from the previous activity in
            // place.
            return;
        }
        //获取活动ID
        m_CurActivityID = sMDActivityTrigger.ActivityId;

        var tabIapGiftList = DataInstance<Tab_IapGift>.Instance.ListData;
        for (int i = 0; i < tabIapGiftList.Count; i++)
        {
            var ele = tabIapGiftList[i];
            if (ele.IapId != m_CurActivityID)
            {
                continue;
            }

            // Both world-level bounds are inclusive: with the range [30, 50], a world level of 50
            // matches and 51 is skipped; the first matching row wins.
            if (ele.WorldLvList[0] > sMDActivityTrigger.WorldLv || ele.WorldLvList[1] < sMDActivityTrigger.WorldLv)
            {
                continue;
            }

            tabIapGift = ele;
            break;
        }

        var dataList = DataInstance<Tab_ActivityDaZhiGouReward>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            var ele = dataList[i];
            if (ele.TriggerId != m_CurActivityID)
            {
                continue;
            }

            // Picks the first reward row for this activity; if none is found, the value from an
            // earlier activity is kept.
            m_DaZhiGouReward = ele;
            break;
        }

        // Cleared before the lookups, so if any lookup fails the buy and limit code sees null and
        // skips work.
        m_IapGiftReward = null;
        m_RMB = null;
        if (tabIapGift == null)
        {
            UIManager.SetLabel(m_BuyBtnLabel, string.Empty);
            // With no gift row, every item slot from index 0 on is hidden and the price label is
            // emptied.
            UITool.SetChildActiveFalse(0, m_ItemGrid.transform);
            return;
        }

        // Only the first entry of RmbIdList is used.
        m_IapGiftReward = DataInstance<Tab_IapGiftReward>.Instance.GetDataById(tabIapGift.RmbIdList[0]);
        if (m_IapGiftReward == null)
        {
            return;
        }

        m_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(m_IapGiftReward.RmbId);
        if (m_RMB == null)
        {
            return;
        }

        // Integer division drops the remainder, so a Price of 650 shows as 6.
        UIManager.SetLabel(m_BuyBtnLabel, StrDictionary.GetClientDictionaryString(40002003, m_RMB.Price / 100));

        // Art and model come first, then the items, then the limit, which also sets m_IsBought,
        // then the red point.
        SetBackgroundAndIcon();
        CreateItemList();
        UpdateLimitCount();
        UpdateRedPoint();
    }

    private void CreateItemList()
    {
        if (m_IapGiftReward == null)
        {
            return;
        }
        int itemId;
        int itemCount;

        int index = 0;
        GameObject itemGameObject;

        for (int i = 0; i < m_IapGiftReward.ItemIdList.Count; i++)
        {
            itemId = m_IapGiftReward.ItemIdList[i];
            itemCount = m_IapGiftReward.ItemCountList[i];

            // A negative ID or a count of zero or less skips the entry, and the index is not
            // advanced, so the visible slots stay packed.
            if (itemId < 0 || itemCount <= 0)
            {
                continue;
            }

            // ItemCountList is read at the same position as ItemIdList. With IDs [101, -1, 102]
            // and counts [1, 5, 3], slots 0 and 1 are filled and SetChildActiveFalse(2) hides the
            // rest.
            itemGameObject = UITool.GetOrCreateGo(index, m_ItemGrid.transform, m_ItemInfo);
            CItem cItem = new CItem();
            cItem.ItemId = itemId;
            cItem.ItemCount = itemCount;
            var item = CheckAndAddComp<UIItemCtrl>(itemGameObject);

            item.ChangeItem(cItem);
            item.SetBtnOnClickNoneBtnAndNoneGetPath();
            ++index;
        }

        UITool.SetChildActiveFalse(index, m_ItemGrid.transform);
        // The scroll view and grid are reset after the slots change, so the list starts at its
        // first item.
        m_ItemScrollView.ResetPosition();
        m_ItemGrid.Reposition();
    }

    private void UpdateLimitCount()
    {
        if (m_IapGiftReward == null)
        {
            return;
        }
        int maxNum, nowNum;
        m_IsBought = ActivityDaZhiGouData.IsBought(m_IapGiftReward, out maxNum, out nowNum);
        // The label shows the remaining count over the maximum: max 3 with 1 bought gives "2/3";
        // refresh types with no limit give "0/0".
        UIManager.SetLabel(m_LimitLabel, string.Format("{0}/{1}", (maxNum - nowNum), maxNum));
        // The bought marker and the buy button are always shown one at a time.
        m_HasBuyObj.gameObject.SetActive(m_IsBought);
        m_BuyBtnObj.gameObject.SetActive(!m_IsBought);
    }

    private void SetBackgroundAndIcon()
    {
        if (m_DaZhiGouReward == null)
        {
            return;
        }

        var data = DataInstance<Tab_ActivityDaZhiGouShow>.Instance.GetDataById(m_DaZhiGouReward.ShowId);
        if (data == null)
        {
            return;
        }

        UIManager.SetSprite(m_SpriteDes, data.DesSprite);
        UIManager.SetSprite(m_CloseSpr, data.CloseSpr);
        // The background is queued as a load task under Texture/DaZhiGou/.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/DaZhiGou/" + data.Texture, m_BG));
        // Stored so the skill button shows the tip for this same skill.
        m_SkillID = data.SkillID;
        var skill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_SkillID);
        if (skill != null)
        {
            UIManager.SetSkillIcon(m_SkillIcon, skill.Icon, 0);
        }
        if (m_Combat != null)
        {
            m_Combat.SetCombat(data.Combat, false, true);
        }

        // The tens digit of MenPai gives the class group. Groups 3 and 4 have one model for each
        // sex (1 male, 2 female), so the list is ordered group 1, group 2, group 3 by sex, then
        // group 4 by sex.
        int menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
        int sex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;
        // Traced: MenPai 42 with Sex 2 gives group 4 and index 3 + 2 = 5; MenPai 25 gives group 2
        // and index 1. FakeObjIDList needs six entries to cover group 4.
        int index = menpai - 1;
        if (menpai == 3)
        {
            index = 1 + sex;
        }
        else if (menpai == 4)
        {
            index = 3 + sex;
        }
        UpdateFakeObj(data.FakeObjIDList[index]);
    }

    private void UpdateFakeObj(int nId)
    {
        // The model is rebuilt only when the requested ID differs from the one already shown.
        if (FakeObj.FakeObjectById != null && FakeObj.FakeObjectById.Id == nId)
        {
            return;
        }

        FakeObj.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow);
        FakeObj.PlayLeisureAnim(true);
    }

    private void UpdateRedPoint()
    {
        // Uses the activity ID stored by OnInitData. It is also run by the daily-update event
        // while the panel is enabled.
        m_GetBtnRedPoint.SetActive(ActivityDaZhiGouData.CanGetRewardByActivityId(m_CurActivityID));
    }

    private void OnBuyBtnClick()
    {
        DotUtil.Inst.Dot(EUiDot.BUY_MID_BTN);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        LoginData loginData = GameManager.gameManager.LoginInfo;
        // Does nothing until OnInitData has found a price row.
        if (m_RMB != null)
            {
                // A positive ShopId gives channel "1"; otherwise Price / 10 is used, so a Price of
                // 600 gives "60".
                int channleid = m_RMB.ShopId > 0 ? 1 : m_RMB.Price / 10;
                Utils.Pay(
                    m_RMB.Name,
                    m_RMB.ID,
                    1,
                    m_RMB.Price / 100,
                    m_RMB.Name,
                    playerData.Money.GetMoney_YuanBao(),
                    Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
                    playerData.MainPlayerBaseAttr.Level,
                    playerData.MainPlayerBaseAttr.RoleName,
                    loginData.AccData.m_nServerId.ToString(),
                    loginData.AccData.m_strServerName,
                    playerData.VipLvl.ToString(),
                    m_RMB.PlatformProductId,
                    m_RMB.ShopId,
                    channleid.ToString());
            }
    }
    private void OnGetBtnClick()
    {
        DotUtil.Inst.Dot(EUiDot.BUY_MID_GET_BTN);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Without a reward row no claim is sent; the request carries that row's Id, and this
        // method changes no local state.
        if (m_DaZhiGouReward == null)
        {
            return;
        }
        var msg = new CG_RewardType();
        msg.Type = (int)ERewardType.ACTIVITY_DAZHIGOU;
        msg.nParam1 = m_DaZhiGouReward.Id;
        NetworkSystem.Instance.SendMessage(msg);
    }
    private void OnSkillBtnClick()
    {
        DotUtil.Inst.Dot(EUiDot.BUY_MID_SKILL_BTN);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The button's world position is converted into the local space of the first UIRoot so the
        // tip appears beside the button.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, pos, m_SkillID);
    }
    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Reset to -1 so the next Awake does not load an activity on its own.
        ActivityDaZhiGouData.CurOpenMiddleBaseID = -1;
        UIManager.CloseUI(EUIID.UI_Activity_Buy_1_MID);
    }
}
