/*
 * Drives a limited-purchase gift panel for a timed activity: it shows the pack's items, price,
 * remaining purchases, countdown, showcase art, a rotating character model and a passive skill
 * icon. Opening events pass a base ID to OnInitData, which resolves the activity trigger, gift,
 * reward and price rows, then fills the widgets through SetBackgroundAndIcon, CreateItemList,
 * UpdateLimitCount and UpdateRedPoint. Those helpers read the row fields OnInitData sets, so they
 * must run after it. Update ticks CountDown each frame against the end time OnInitData stores. The
 * button handlers send a payment, a reward-claim message or a skill-tip request built from the
 * same rows.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Games.FakeObject;
using Games;
using Games.Item;
using Games.GlobeDefine;

/// <summary>
/// 超值购界面
/// </summary>
public class ActivityDaZhiGouUILogic:ComponentBase
{
    /// <summary>
    /// ItemScrollView
    /// </summary>
    private UIScrollView m_ItemScrollView;

    /// <summary>
    /// ItemGrid
    /// </summary>
    private UIGrid m_ItemGrid;

    /// <summary>
    /// item模板
    /// </summary>
    private GameObject m_ItemInfo;

    /// <summary>
    /// 领取按钮红点
    /// </summary>
    private GameObject m_GetBtnRedPoint;

    /// <summary>
    /// 贴图1
    /// </summary>
    private UISprite m_SpriteDes;

    /// <summary>
    /// 贴图2
    /// </summary>
    private UISprite m_TopSpriteDes;

    /// <summary>
    /// 技能Icon
    /// </summary>
    private UISprite m_SkillIcon;

    /// <summary>
    /// 获得框背景
    /// </summary>
    private UISprite m_AwardBG;

    /// <summary>
    /// 关闭Spr
    /// </summary>
    private UISprite m_CloseSpr;

    /// <summary>
    /// 背景
    /// </summary>
    private UITexture m_BG;
    /// <summary>
    /// 展示模型Tex
    /// </summary>
    private UITexture FakeTexture;
    /// <summary>
    /// 展示模型
    /// </summary>
    private FakeObject FakeObj;

    /// <summary>
    /// 购买文字
    /// </summary>
    private UILabel m_BuyBtnLabel;

    /// <summary>
    /// 可购买次数文字
    /// </summary>
    private UILabel m_LimitLabel;

    /// <summary>
    /// 活动时间
    /// </summary>
    private UILabel m_TimeLable;

    /// <summary>
    /// 已购买
    /// </summary>
    private GameObject m_HasBuyObj;

    /// <summary>
    /// 购买按钮父物体
    /// </summary>
    private GameObject m_BuyBtnObj;

    private CombatShow CombatList;

    private int m_CurActivityID;

    private int m_SkillID;

    private bool m_IsBought;

    private bool m_IsUpdateTime;

    private Tab_IapGiftReward m_IapGiftReward;

    private Tab_ActivityDaZhiGouReward m_DaZhiGouReward;

    private Tab_RMB m_RMB;

    /// <summary>
    /// Read through each time rather than cached, so the panel always sees the pool's current
    /// activity data.
    /// </summary>
    private ActivityDaZhiGouData ActivityDaZhiGouData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ActivityDaZhiGouData;
        }
    }

    private GameObject m_skillObj;

    #region 生命周期
    /// <summary>
    /// InitInspector must run before OnInitData because OnInitData writes into the widgets it
    /// binds. A saved base ID above zero reopens the last pack shown. OnCloseBtnClick sets it to -1
    /// so a panel closed by its button does not come back.
    /// </summary>
    public override void Awake()
    {
        InitVar();
        InitInspector();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        if (ActivityDaZhiGouData.CurOpenDaZhiGouBaseID > 0)
        {//每次都自动显示上次打开的界面
            OnInitData(ActivityDaZhiGouData.CurOpenDaZhiGouBaseID);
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
    /// Hides the showcase model and unregisters both events so the handlers stop firing after the
    /// panel is gone.
    /// </summary>
    public override void OnDestroy()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
        OnDisable();
    }

    public override void Update()
    {
        CountDown();
    }

    private void InitVar()
    {
        FakeObj = new FakeObject();
    }

    /// <summary>
    /// 检查控制面板变量
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();

        List<GameObject> gameObjectList = attrList.m_lstGameObj;

        m_ItemScrollView = gameObjectList[0].GetComponent<UIScrollView>();
        m_ItemGrid = gameObjectList[1].GetComponent<UIGrid>();
        m_ItemInfo = gameObjectList[2];
        m_GetBtnRedPoint = gameObjectList[3];
        // Instantiates prefab [7] as a child of [6] and ensures it has a CombatShow, which
        // SetBackgroundAndIcon later uses for the combat value.
        GameObject go = NGUITools.AddChild(gameObjectList[6], gameObjectList[7], false);
        CombatList = CheckAndAddComp<CombatShow>(go);

        var lstLabel = attrList.m_lstLabel;
        m_BuyBtnLabel = lstLabel[0];
        m_LimitLabel = lstLabel[1];
        m_TimeLable = lstLabel[2];

        var lstSprite = attrList.m_lstSprite;
        m_SpriteDes = lstSprite[0];
        m_SkillIcon = lstSprite[1];
        m_AwardBG = lstSprite[2];
        m_TopSpriteDes = lstSprite[3];


        var lstTexture = attrList.m_lstTexture;
        m_BG = lstTexture[0];
        FakeTexture = lstTexture[1];
        // Points the texture at the scene's model camera render target, which is where
        // UpdateFakeObj draws the showcase model.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;


        var lstUIButton = attrList.m_lstUIButton;
        lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        lstUIButton[1].onClick.Add(new EventDelegate(OnBuyBtnClick));
        lstUIButton[2].onClick.Add(new EventDelegate(OnGetBtnClick));
        lstUIButton[3].onClick.Add(new EventDelegate(OnSkillBtnClick));
        m_CloseSpr = lstUIButton[0].GetComponent<UISprite>();
        m_skillObj = lstUIButton[3].gameObject;
        m_HasBuyObj = gameObjectList[5];
        m_BuyBtnObj = lstUIButton[1].gameObject;
    }

    /// <summary>
    /// Last seconds component drawn. Update calls CountDown every frame, and the label is rebuilt
    /// only when this changes, about once a second.
    /// </summary>
    private int nTime1 = -1;

    /// <summary>
    /// Starts as the default DateTime, so before any pack loads the current time is past it and the
    /// label shows the ended text.
    /// </summary>
    private DateTime endtime = new DateTime();

    public void CountDown()
    {
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if (curTime< endtime)
        {
            TimeSpan DiffTimeSpan = endtime - curTime;
            if (nTime1 != DiffTimeSpan.Seconds)
            {
                nTime1 = DiffTimeSpan.Seconds;
                // The day part is left out when under a day. Example: 1 day 2 h 3 min 4 s shows
                // all four parts, while 2 h 3 min 4 s starts at the hours.
                if (DiffTimeSpan.Days == 0)
                {
                   m_TimeLable.text= DiffTimeSpan.Hours+ Utils.Hour + DiffTimeSpan.Minutes+Utils.Minute+ DiffTimeSpan.Seconds+ Utils.Second;
                }
                else
                {
                   m_TimeLable.text= DiffTimeSpan.Days+Utils.Day+ DiffTimeSpan.Hours + Utils.Hour + DiffTimeSpan.Minutes + Utils.Minute + DiffTimeSpan.Seconds +Utils.Second;
                }
            }
        }
        else
        {
            // Once the end time is reached, this text is set on every call rather than once.
            m_TimeLable.text= StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    /// <summary>
    /// Each step depends on the previous lookup. A missing trigger returns early and leaves the
    /// widgets showing the previous pack. Past it the product is cleared: a missing gift row also
    /// clears the price and the items, and a missing reward or RMB row returns early with the other
    /// widgets left as they were. m_DaZhiGouReward is not reset, so it may still hold an older
    /// activity's row.
    /// </summary>
    private void OnInitData(int baseId)
    {
        ActivityDaZhiGouData.CurOpenDaZhiGouBaseID = baseId;
        endtime = ActivityDaZhiGouData.GetActivityEndTimeByBaseId(baseId);
        Tab_IapGift tabiapData = null;
        SMDActivityTrigger trigger = ActivityDaZhiGouData.GetActivityDataByBaseId(baseId);

        if (trigger == null)
        {
            return;
        }

        m_CurActivityID = trigger.ActivityId;
        List<Tab_IapGift> iapList = DataInstance<Tab_IapGift>.Instance.ListData;
        // Takes the first gift row for this activity whose world-level range holds the trigger's
        // level, bounds inclusive. Example: range {30, 59} matches level 45 and 59 but skips 60.
        for (int i = 0; i < iapList.Count; i++)
        {
            Tab_IapGift iapData = iapList[i];
            if (iapData.IapId != m_CurActivityID)
            {
                continue;
            }

            if (iapData.WorldLvList[0] > trigger.WorldLv || iapData.WorldLvList[1] < trigger.WorldLv)
            {
                continue;
            }

            tabiapData = iapData;
            break;
        }

        List<Tab_ActivityDaZhiGouReward> rewardList = DataInstance<Tab_ActivityDaZhiGouReward>.Instance.ListData;
        // Takes the first reward row whose TriggerId is this activity. If there is no match, the
        // previous value stays.
        for (int i = 0; i < rewardList.Count; i++)
        {
            Tab_ActivityDaZhiGouReward rewardData = rewardList[i];
            if (rewardData.TriggerId != m_CurActivityID)
            {
                continue;
            }

            m_DaZhiGouReward = rewardData;
            break;
        }


        m_IapGiftReward = null;
        m_RMB = null;
        if (tabiapData == null)
        {
            UIManager.SetLabel(m_BuyBtnLabel, string.Empty);
            UITool.SetChildActiveFalse(0, m_ItemGrid.transform);
            return;
        }

        // Only the first entry of RmbIdList is used for the gift contents.
        m_IapGiftReward = DataInstance<Tab_IapGiftReward>.Instance.GetDataById(tabiapData.RmbIdList[0]);
        if (m_IapGiftReward == null)
        {
            return;
        }

        m_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(m_IapGiftReward.RmbId);
        if (m_RMB == null)
        {
            return;
        }

        //购买按钮文字
        UIManager.SetLabel(m_BuyBtnLabel, StrDictionary.GetClientDictionaryString(40002003, m_RMB.Price / 100));

        SetBackgroundAndIcon();
        CreateItemList();
        UpdateLimitCount();
        UpdateRedPoint();
    }

    /// <summary>
    /// 创建物品列表
    /// </summary>
    private void CreateItemList()
    {
        // Nothing is rebuilt when no gift row was found. OnInitData clears the grid itself in that
        // case.
        if (m_IapGiftReward == null)
        {
            return;
        }

        int curIndex = 0;

        // ItemIdList and ItemCountList are parallel and read at the same index. Invalid entries
        // are skipped without taking a slot. Example: ids {101, -1, 102} with counts {1, 1, 5}
        // fill slots 0 and 1, and children from 2 on are hidden.
        for (int i = 0; i < m_IapGiftReward.ItemIdList.Count; i++)
        {
            int itemId = m_IapGiftReward.ItemIdList[i];
            int itemCount = m_IapGiftReward.ItemCountList[i];

            if (itemId < 0 || itemCount <= 0)
            {
                continue;
            }

            // Reuses the grid child at this index when it exists, otherwise clones the template,
            // so reopening does not pile up objects.
            var itemGo = UITool.GetOrCreateGo(curIndex, m_ItemGrid.transform, m_ItemInfo);
            CItem item = new CItem();
            item.ItemId = itemId;
            item.ItemCount = itemCount;
            UIItemCtrl uiItemCtrl = CheckAndAddComp<UIItemCtrl>(itemGo);
            uiItemCtrl.ChangeItem(item);
            uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            ++curIndex;
        }

        UITool.SetChildActiveFalse(curIndex, m_ItemGrid.transform);

        // The scroll view is reset before the grid repositions, so the list always starts from its
        // first item.
        m_ItemScrollView.ResetPosition();
        m_ItemGrid.Reposition();
    }

    /// <summary>
    /// 刷新可购买次数
    /// </summary>
    private void UpdateLimitCount()
    {
        if (m_IapGiftReward == null)
        {
            return;
        }

        int totalNum = 0;
        int useNum = 0;

        m_IsBought = ActivityDaZhiGouData.IsBought(m_IapGiftReward, out totalNum, out useNum);

        // Shows remaining over total. Example: total 3 with 1 used shows "2/3".
        UIManager.SetLabel(m_LimitLabel, string.Format("{0}/{1}", totalNum-useNum, totalNum));

        // Exactly one of the bought marker and the buy button is visible.
        m_HasBuyObj.gameObject.SetActive(m_IsBought);
        m_BuyBtnObj.gameObject.SetActive(!m_IsBought);

    }

    /// <summary>
    /// 设置背景及Icon
    /// </summary>
    private void SetBackgroundAndIcon()
    {

        if (m_DaZhiGouReward==null)
        {
            return;
        }

        Tab_ActivityDaZhiGouShow showData = DataInstance<Tab_ActivityDaZhiGouShow>.Instance.GetDataById(m_DaZhiGouReward.ShowId);

        if (showData == null)
        {
            return;
        }

        // An empty sprite name hides the widget. Otherwise the sprite is set and resized to its
        // native pixel size.
        if (showData.DesSprite == string.Empty)
        {
            m_SpriteDes.gameObject.SetActive(false);
        }
        else
        {
            UIManager.SetSprite(m_SpriteDes, showData.DesSprite);
            m_SpriteDes.MakePixelPerfect();
        }

        if (showData.TopDesSprite == string.Empty)
        {
            m_TopSpriteDes.gameObject.SetActive(false);
        }
        else
        {
            UIManager.SetSprite(m_TopSpriteDes, showData.TopDesSprite);
            m_TopSpriteDes.MakePixelPerfect();
        }


        UIManager.SetSprite(m_AwardBG, showData.RewardBG);
        UIManager.SetSprite(m_CloseSpr, showData.CloseSpr);
        // The background texture is loaded through a load task rather than set directly.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/DaZhiGou/" + showData.Texture, m_BG));



        //设置战力显示
        CombatList.SetCombat(showData.Combat, false, true, 0);

 // The menpai value is the tens digit of MenPai and picks a slot in FakeObjIDList. The default
 // slot is menpai - 1, so MenPai 12 gives slot 0. Values 3 and 4 also use sex. Example: MenPai 35
 // with sex 1 gives slot 2, and MenPai 41 with sex 0 gives slot 3.
 int menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
        int sex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;

        //默认少林
        int indexInFakeObjectList = menpai - 1;
        if (menpai == 3)
        {
            //武当
            indexInFakeObjectList = 1 + sex;
        }
        else if (menpai == 4)
        {
            //丐帮    
            indexInFakeObjectList = 3 + sex;
        }

        //更新展示模型
        UpdateFakeObj(showData.FakeObjIDList[indexInFakeObjectList]);

        // Stored for OnSkillBtnClick, which shows the tip for this skill ID.
        m_SkillID = showData.SkillID;
        var skillBaseData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_SkillID);
        if (skillBaseData != null)
        {
            UIManager.SetSkillIcon(m_SkillIcon, skillBaseData.Icon, 0);
        }
    }

    /// <summary>
    /// 更新展示fake
    /// </summary>
    void UpdateFakeObj(int nId)
    {
        // Skips rebuilding when the requested model is already loaded, so reopening the same pack
        // does not reload it.
        if (FakeObj.FakeObjectById != null && FakeObj.FakeObjectById.Id == nId)
        {
            return;
        }
        // Builds the model under the scene's model transform and renders it to texture, which
        // FakeTexture displays.
        FakeObj.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer,
            -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX,
            ROTATE_TYPE.NONE);

        FakeObj.PlayLeisureAnim(true);
    }
    #endregion

    /// <summary>
    /// 刷新红点
    /// </summary>
    private void UpdateRedPoint()
    {
        // Also called on the daily-update event, so the dot follows reward availability without
        // reopening the panel.
        bool needRedPoint = ActivityDaZhiGouData.CanGetRewardByActivityId(m_CurActivityID);

        m_GetBtnRedPoint.SetActive(needRedPoint);
    }

    /// <summary>
    /// 购买按钮响应函数
    /// </summary>
    private void OnBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundId.Sound_ID_22021);
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        LoginData loginData = GameManager.gameManager.LoginInfo;

        // Payment is only started when a price row was resolved. The analytics step below runs
        // either way.
        if (m_RMB != null)
        {

            // When the row has a ShopId the cost string is "1"; otherwise it is Price / 10.
            // Example: Price 600 gives "60".
            int productCost =  m_RMB.ShopId > 0 ? 1 : m_RMB.Price / 10;

            Utils.Pay(m_RMB.Name, m_RMB.ID, 1, m_RMB.Price / 100, m_RMB.Name,
                playerData.Money.GetMoney_YuanBao(),//游戏中该玩家拥有的金额
                Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
                playerData.MainPlayerBaseAttr.Level,
                playerData.MainPlayerBaseAttr.RoleName,
                loginData.AccData.m_nServerId.ToString(),//游戏服务器序列号
                loginData.AccData.m_strServerName,//游戏服务器区服名称
                playerData.VipLvl.ToString(),//玩家vip等级
                m_RMB.PlatformProductId,//微信系统内部商品ID
                m_RMB.ShopId,
                productCost.ToString(),//商品单价（是游戏客户端对Q点币的换算值，服务器里的单价必须等于Q点币，如果不符，应该用Q点币倍率进行基数换算，换算方式是微信系统内部的商品ID除以商品购买树）
                false//是否显示红点
                );
        }

        // Analytics dots are chosen by reward row Id. Ids 13–17 send one code, 18–31 another, and
        // any other Id sends none. The claim and skill handlers follow the same split.
        if (m_DaZhiGouReward.Id >= 13 && m_DaZhiGouReward.Id <= 17)
        {
            DotUtil.Inst.Dot(10705);
        }
        else if ((m_DaZhiGouReward.Id >= 18 && m_DaZhiGouReward.Id <= 31))
        {
            DotUtil.Inst.Dot(10701);
        }


    }


    /// <summary>
    /// 领取按钮响应函数
    /// </summary>
    private void OnGetBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundId.Sound_ID_22021);
        CG_RewardType msg = new CG_RewardType();
        // The request carries the current reward row's Id. The panel is not refreshed here.
        msg.Type = 15;
        msg.nParam1 = m_DaZhiGouReward.Id;
        NetworkSystem.Instance.SendMessage(msg);

        if (m_DaZhiGouReward.Id >= 13 && m_DaZhiGouReward.Id <= 17)
        {
            DotUtil.Inst.Dot(10706);
        }
        else if ((m_DaZhiGouReward.Id >= 18 && m_DaZhiGouReward.Id <= 31))
        {
            DotUtil.Inst.Dot(10702);
        }
    }

    /// <summary>
    /// 技能按钮响应函数
    /// </summary>
    private void OnSkillBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundId.Sound_ID_22021);
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundId.Sound_ID_22003);
        // Converts the skill button's world position into the first UIRoot's local space so the
        // tip is placed next to the button.
        var pos = UIRoot.list[0].gameObject.transform.InverseTransformPoint(m_skillObj.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, pos, m_SkillID);

        if (m_DaZhiGouReward.Id >= 13 && m_DaZhiGouReward.Id <= 17)
        {
            DotUtil.Inst.Dot(10707);
        }
        else if ((m_DaZhiGouReward.Id >= 18 && m_DaZhiGouReward.Id <= 31))
        {
            DotUtil.Inst.Dot(10703);
        }
    }


    /// <summary>
    /// 关闭按钮响应函数
    /// </summary>
    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundId.Sound_ID_22021);
        // Clearing the saved base ID stops Awake from reopening this pack the next time the panel
        // is created.
        ActivityDaZhiGouData.CurOpenDaZhiGouBaseID = -1;
        UIManager.CloseUI(UIInfo.ActivityDaZhiGouUI);
    }
}
