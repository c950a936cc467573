/*
 * Drives the guild boss panel. Awake binds widgets from the AttributeList slots and wires six
 * buttons, then runs Start to fill the counts, the weekly open-time text, the food item, the
 * reward grid and the boss model, and registers three events. Item, donation and start events
 * later refresh parts of the same widgets from PlayerDataPool and the backpack, so the panel
 * follows server replies without being rebuilt. Button handlers send donate or start messages,
 * toggle the reward popup, or path the player back to the boss scene. The static donation check
 * lets other panels reuse the same 80-item threshold for their own alerts.
 */
using UnityEngine;
using System.Text;
using Shark;
using Games.Item;
using Games.GlobeDefine;
using Games.FakeObject;

//仙盟 - 天仙境
public class GuildBossUI : ComponentBase
{
    /// <summary>
    /// Item data id of the donated food: it is shown in the food slot, counted in the backpack to
    /// pick the button sprite and the alert state, and sent as the item in the donate message.
    /// </summary>
    private const int GUILD_BOSS_ITEM_ID = 105600001;

    public UILabel m_BossCountLabel;
    public UILabel m_FoodCountLabel1;
    public UILabel m_FoodCountLabel2;
    public UILabel m_TimeLabel;
    public UILabel m_BottomLabel;
    public UIItemCtrl m_FoodItemCtrl;
    public UISprite DonateBtnSprite;
    public UILabel m_BossName;
    public FakeObject m_BossShow = new FakeObject();
    public GameObject m_BossReward;
    public UIGrid m_BossRewardGrid;
    public GameObject m_BossRewardUnit;
    public GameObject m_DonationAlert;
    public GameObject m_BackToSceneBtn;
    public UITexture m_BossShowTex;

    /// <summary>
    /// Index into the boss row's RoleBaseIDList, copied from PlayerDataPool.GuildBossId in Start;
    /// it has to lie inside that list for the boss model lookup to succeed.
    /// </summary>
    int GuildBossIndex;
    /// <summary>
    /// Display bit values for the food slot and the reward icons, resolved once in Awake from the
    /// item show type lists and passed to every ChangeItem call below.
    /// </summary>
    private int m_BitNum = 0;
    private int m_RewardBitNum = 0;
    UICommonTitle m_title;
	
	public override void Awake()
	{
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.GUILD_BOSS);
        m_RewardBitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.GUILD_BOSS_REWARD);
        // These three objects are found by path, so renaming BossReward,
        // BossInfo/DonateBtn/DonateAlert or BossInfo/BackToScene in the prefab makes Find return
        // null and the gameObject access throw.
        m_BossReward = transform.Find("BossReward").gameObject;
        m_DonationAlert = transform.Find("BossInfo/DonateBtn/DonateAlert").gameObject;
        m_BackToSceneBtn = transform.Find("BossInfo/BackToScene").gameObject;
        AttributeList attribute = transform.GetComponent<AttributeList>();
        // Slots 0 to 11 of m_lstGameObj are read purely by position, so the prefab's AttributeList
        // order has to match these assignments exactly.
        m_BossCountLabel = attribute.m_lstGameObj[0].GetComponent<UILabel>();
        m_FoodCountLabel1 = attribute.m_lstGameObj[1].GetComponent<UILabel>();
        m_FoodCountLabel2 = attribute.m_lstGameObj[2].GetComponent<UILabel>();
        m_TimeLabel = attribute.m_lstGameObj[3].GetComponent<UILabel>();
        m_BottomLabel = attribute.m_lstGameObj[4].GetComponent<UILabel>();
        m_FoodItemCtrl = CheckAndAddComp<UIItemCtrl>(attribute.m_lstGameObj[5], true, null);
        DonateBtnSprite = attribute.m_lstGameObj[6].GetComponent<UISprite>();
        m_BossName = attribute.m_lstGameObj[7].GetComponent<UILabel>();
        m_BossRewardGrid = attribute.m_lstGameObj[8].GetComponent<UIGrid>();
        m_BossRewardUnit = attribute.m_lstGameObj[9];
        m_BossShowTex = attribute.m_lstGameObj[10].GetComponent<UITexture>();
        m_title = CheckAndAddComp<UICommonTitle>(attribute.m_lstGameObj[11], true, null);
        m_title.Init(270, true, false, MONEYTYPE.RMB, MONEYTYPE.MONEY_BIND_DIAMOND, MONEYTYPE.DIAMOND, MONEYTYPE.NONE);

        // Button slots 0 to 5 map to reward, start, donate, back to scene, reward close and close,
        // again by list order alone.
        attribute.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickRewardBtn));
        attribute.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickStartBtn));
        attribute.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickDonateBtn));
        attribute.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickBackToSence));
        attribute.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickRewardCloseBtn));
        attribute.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickCloseBtn));

        // Start and OnEnable are called directly here, so the panel is filled and its three event
        // handlers are registered as soon as Awake finishes.
        Start();
        OnEnable();
        
    }

    void Start()
    {
        GuildBossIndex = GameManager.gameManager.PlayerDataPool.GuildBossId;
        int count = GameManager.gameManager.PlayerDataPool.GuildBossCount;
        // The boss count is shown out of 5 behind an NGUI color prefix: the first prefix while the
        // count is below 5, the second from 5 upward, so a count of 3 prints as the first prefix
        // followed by 3/5.
        string color = count < 5 ? "[34BA45]" : "[F93F4C]";
        m_BossCountLabel.text = color + count + "/" + 5;
        m_FoodCountLabel1.text = GameManager.gameManager.PlayerDataPool.GuildBossItemCount.ToString();
        // Activity row 43 supplies the open schedule here and the return target in
        // OnClickBackToSence; if the row is missing, the time label keeps its prefab text.
        Tab_ActivityBase table = DataInstance<Tab_ActivityBase>.Instance.GetDataById(43);
        if(table!=null)
        {
            string timestr = StrDictionary.GetClientDictionaryString(1663076);
            // Each OpenTimeList entry packs day, hour and minute as day*10000 + hour*100 + minute,
            // so 51930 gives day 5 through the division by 10000; negative entries are skipped,
            // and every entry except the last is followed by a separator.
            for (int i = 0; i < table.OpenTimeList.Count; i++)
            {
                int openTime = table.OpenTimeList[i];
                if (openTime < 0)
                {
                    continue;
                }
                if (i != table.OpenTimeList.Count - 1)
                {
                    timestr = timestr + GetWeekChinese(table.OpenTimeList[i] / 10000) + "、";
                }
                else
                {
                    timestr += GetWeekChinese(table.OpenTimeList[i] / 10000);
                }
            }

            // The builder comes from the MyStrBuilder pool and is handed back right after
            // ToString, so it must not be touched after Recycle.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(timestr);
            // Only the first open entry and the first end entry supply the clock range: for 51930,
            // % 10000 / 100 gives hour 19.
            sb.Append(table.OpenTimeList[0] % 10000 / 100);
            // Minutes are padded to two digits, so 19:05 prints as "19:05" and 19:30 as
            // "19:30".
            sb.Append(":");
            sb.Append((table.OpenTimeList[0] % 10000 % 100).ToString("00"));
            sb.Append("-");
            sb.Append(table.EndTimeList[0] % 10000 / 100);
            sb.Append(":");
            sb.Append((table.EndTimeList[0] % 10000 % 100).ToString("00"));
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_TimeLabel.text = str;
        }
        m_BottomLabel.text = StrDictionary.GetClientDictionaryString(57010);

        // The food slot shows how many of the item the backpack holds, while the donated total
        // goes to m_FoodCountLabel1 instead.
        CItem item = new CItem();
        item.ItemId = GUILD_BOSS_ITEM_ID;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GUILD_BOSS_ITEM_ID);
        m_FoodItemCtrl.ChangeItem(item, m_BitNum);
        m_FoodItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        // With none held the donate button takes the Tab_2 sprite, otherwise tab_3; normalSprite
        // is set as well so the UIButton's own state changes keep showing the same sprite.
        if (item.ItemCount == 0)
        {
            DonateBtnSprite.spriteName = "1_public_Tab_2";
            if (DonateBtnSprite.GetComponent<UIButton>() != null)
            {
                DonateBtnSprite.GetComponent<UIButton>().normalSprite = "1_public_Tab_2";
            }
        }
        else
        {
            DonateBtnSprite.spriteName = "1_public_tab_3";
            if (DonateBtnSprite.GetComponent<UIButton>() != null)
            {
                DonateBtnSprite.GetComponent<UIButton>().normalSprite = "1_public_tab_3";
            }
        }
        // The donation alert appears at 80 or more of the item, the same threshold
        // CheckGuildDonationAlert uses, so this alert and the guild tab red point agree.
        if (item.ItemCount < 80)
        {
            m_DonationAlert.SetActive(false);
        }
        else
        {
            m_DonationAlert.SetActive(true);
        }
        // The back-to-scene button is visible only while GuildBossState equals 2, the same state
        // OnClickBackToSence requires.
        if (GameManager.gameManager.PlayerDataPool.GuildBossState == 2)
        {
            m_BackToSceneBtn.SetActive(true);
        }
        else
        {
            m_BackToSceneBtn.SetActive(false);
        }

        // Each boss row covers ten levels: levels 1 to 10 read row 1, and level 23 reads 22 / 10 +
        // 1 = row 3.
        Tab_GuildBoss boss = DataInstance<Tab_GuildBoss>.Instance.GetDataById((GameManager.gameManager.PlayerDataPool.GuildBossLevel - 1) / 10 + 1);
        if (boss != null)
        {
            // The cost label shows FirstExpend while no boss has been started yet (count 0) and
            // OpenExpend afterwards; state 3 overrides both with 1.
            string foodCount = GameManager.gameManager.PlayerDataPool.GuildBossCount == 0 ? boss.FirstExpend.ToString() : boss.OpenExpend.ToString();
            if (GameManager.gameManager.PlayerDataPool.GuildBossState == 3)
            {
                foodCount = "1";
            }
            m_FoodCountLabel2.text = foodCount;
            // Each positive id gets a new child cloned from m_BossRewardUnit under the grid; ids
            // of zero or below are skipped.
            for (int i = 0; i < boss.ShowItemIDList.Count; i++)
            {
                if (boss.ShowItemIDList[i] > 0)
                {
                    GameObject obj = NGUITools.AddChild(m_BossRewardGrid.gameObject, m_BossRewardUnit, false);
                    UIItemCtrl control = CheckAndAddComp<UIItemCtrl>(obj, true, null);
                    CItem citem = new CItem();
                    citem.ItemId = boss.ShowItemIDList[i];
                    control.ChangeItem(citem, m_RewardBitNum);
                    control.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }

            // GuildBossIndex picks which role in the row is shown, and that role's name is paired
            // with the current boss level, for example a name followed by LV.23.
            int roleBaseId = boss.RoleBaseIDList[GuildBossIndex];
            Tab_RoleBaseAttr roleBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(roleBaseId);
            if (roleBase != null)
            {
                m_BossName.text = roleBase.Name + " LV." + GameManager.gameManager.PlayerDataPool.GuildBossLevel;

                Tab_CharModel charmodel = DataInstance<Tab_CharModel>.Instance.GetDataById(roleBase.CharModelID);

                if (charmodel != null)
                {
                    // The model is built only while the ROLEINFO panel is closed; the texture
                    // below is bound either way, to whatever target texture the scene's
                    // FakeObjRoot camera holds.
                    GameObject uiObj = UIManager.GetUIByUIInfo((int)UI_INFO.ROLEINFO);
                    if (uiObj == null)
                    {
                        m_BossShow.initFakeObject(charmodel.FakeObjId,
                                            GameManager.gameManager.ActiveScene.FakeObjTrans,
                                            GameDefine_Globe.EFakeObjType.MainPlayer,
                                            -1,
                                            -1,
                                            -1,
                                            -1,
                                            -1,
                                            -1,
                                            -1,
                                            EFakeObjActivityAvatarType.Type_UIShow,
                                            null,
                                            null,
                                            -1,
                                            -1,
                                            MODEL_BG_TYPE.NONE,
                                            RENDER_MODE.RDTEX,
                                            ROTATE_TYPE.NONE);
                    }

                    m_BossShowTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
                }
            }
        }
    }

    public override void OnEnable()
    {
        // The three handlers registered here have to stay in step with OnDisable, which removes
        // the same delegate for each event.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateItem);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DonateGuildBossItem, UpdateDonate);
        CEventManager.Instance.RegisterEvent(EEventType.Event_StartGuildBoss, UpdateStore);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateItem);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DonateGuildBossItem, UpdateDonate);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_StartGuildBoss, UpdateStore);
    }

    public override void OnDestroy()
    {
        // Destroy runs the same unregistration, so no handler is left pointing at this panel once
        // it is gone.
        OnDisable();
    }

    public void UpdateDonate()
    {
        // Handles the donate reply: the donated total is read from PlayerDataPool, and UpdateItem
        // then redraws the backpack-based slot and button.
        m_FoodCountLabel1.text = GameManager.gameManager.PlayerDataPool.GuildBossItemCount.ToString();
        UpdateItem();
    }

    public void UpdateItem()
    {
        // Reruns the slot, button sprite and alert logic from Start whenever items change, then
        // fires both alert refresh events so other panels recompute their red points.
        CItem item = new CItem();
        item.ItemId = GUILD_BOSS_ITEM_ID;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GUILD_BOSS_ITEM_ID);
        m_FoodItemCtrl.ChangeItem(item, m_BitNum);
        m_FoodItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        if (item.ItemCount == 0)
        {
            DonateBtnSprite.spriteName = "1_public_Tab_2";
            if (DonateBtnSprite.GetComponent<UIButton>() != null)
            {
                DonateBtnSprite.GetComponent<UIButton>().normalSprite = "1_public_Tab_2";
            }
        }
        else
        {
            DonateBtnSprite.spriteName = "1_public_tab_3";
            if (DonateBtnSprite.GetComponent<UIButton>() != null)
            {
                DonateBtnSprite.GetComponent<UIButton>().normalSprite = "1_public_tab_3";
            }
        }
        if (item.ItemCount < 80)
        {
            m_DonationAlert.SetActive(false);
        }
        else
        {
            m_DonationAlert.SetActive(true);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshGuildBossAlert);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshGuildFormationAlert);
    }

    public void UpdateStore()
    {
        // Handles the start reply: refreshes the count and the donated total, and shows the
        // back-to-scene button without looking at GuildBossState.
        int count = GameManager.gameManager.PlayerDataPool.GuildBossCount;
        string color = count < 5 ? "[34BA45]" : "[F93F4C]";
        m_BossCountLabel.text = color + count + "/" + 5;
        m_FoodCountLabel1.text = GameManager.gameManager.PlayerDataPool.GuildBossItemCount.ToString();
        if (!m_BackToSceneBtn.activeSelf)
        {
            m_BackToSceneBtn.SetActive(true);
        }
    }

    public void OnClickCloseBtn()
    {
        UIManager.CloseUI(UI_INFO.GUILD_BOSS, true);
    }

    public void OnClickRewardBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.AddPopUIAnimation((int)UIAnimationUtil.AnimationType.CenterPopType, m_BossReward, false);
        m_BossReward.SetActive(true);
    }

    public void OnClickRewardCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        m_BossReward.SetActive(false);
    }

    public void OnClickDonateBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Donates the whole backpack count of the item in one message, zero included; the labels
        // change through UpdateDonate when Event_DonateGuildBossItem fires, not here.
        CG_DonateGuildBossItem msg = new CG_DonateGuildBossItem();
        msg.ItemId = GUILD_BOSS_ITEM_ID;
        msg.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GUILD_BOSS_ITEM_ID);
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnClickStartBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The start request carries no fields; the panel changes only through UpdateStore when
        // Event_StartGuildBoss fires.
        CG_StartGuildBoss msg = new CG_StartGuildBoss();
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnClickBackToSence()
    {
        // Does nothing unless GuildBossState is 2, the same state that makes the button visible.
        if (GameManager.gameManager.PlayerDataPool.GuildBossState != 2)
        {
            return;
        }
        Tab_ActivityBase table = DataInstance<Tab_ActivityBase>.Instance.GetDataById(43);
        if (table != null)
        {
            // Target scene and position come from activity row 43, and the bind id is the guild
            // scene instance, so the path leads into that instance as a battle area scene.
            AutoSearchPoint AsPoint = new AutoSearchPoint(table.TargetNpcSceneID, table.TargetNpcPosX, table.TargetNpcPosZ);
            AsPoint.ChangeSenceType = (int)SceneType.BattleArea;
            AsPoint.ChangeBindId = GameManager.gameManager.PlayerDataPool.GuildSceneInstId;
            //主角自动巡路前取消自动战斗
            ObjManager.Instance.MainPlayer.CancelAllMoveOpt();
            //自动寻路去目标点
            GameManager.gameManager.AutoSearch.BuildPath(AsPoint, true, true, 2.0f, AutoPathCallBack);
            // After the path is built, this panel and the root frame are closed, each one only if
            // it is currently open.
            if (UIManager.GetUIByUIInfo((int)UI_INFO.GUILD_BOSS))
            {
                UIManager.CloseUI(UI_INFO.GUILD_BOSS, true);
            }
            if (UIManager.GetUIByUIInfo((int)UI_INFO.ROOTFRAME))
            {
                UIManager.CloseUI(UI_INFO.ROOTFRAME, true);
            }
        }
    }

    /// <summary>
    /// Handed to BuildPath; when it is invoked, it puts the main player into auto combat.
    /// </summary>
    void AutoPathCallBack(params object[] param)
    {
        ObjManager.Instance.MainPlayer.EnterAutoCombat();
    }

    /// <summary>
    /// Static so GuildChooseTabUI can query it without an instance; it returns true at 80 or more
    /// of the item, so 79 gives false and 80 gives true.
    /// </summary>
    public static bool CheckGuildDonationAlert()
    {
        bool bo = false;
        CItem item = new CItem();
        item.ItemId = GUILD_BOSS_ITEM_ID;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GUILD_BOSS_ITEM_ID);
        int count = item.ItemCount;
        if (count >= 80)
        {
            bo = true;
        }

        return bo;
    }

    /// <summary>
    /// Maps days 1 to 7 onto dictionary strings; any other value, 0 included, falls back to the day
    /// 1 string.
    /// </summary>
    private string GetWeekChinese(int week)
    {
        switch (week)
        {
            case 1:
                {
                    return StrDictionary.GetClientDictionaryString(1663077);
                }
            case 2:
                {
                    return StrDictionary.GetClientDictionaryString(1663078);
                }
            case 3:
                {
                    return StrDictionary.GetClientDictionaryString(1663079);
                }
            case 4:
                {
                    return StrDictionary.GetClientDictionaryString(1663080);
                }
            case 5:
                {
                    return StrDictionary.GetClientDictionaryString(1663081);
                }
            case 6:
                {
                    return StrDictionary.GetClientDictionaryString(1663082);
                }
            case 7:
                {
                    return StrDictionary.GetClientDictionaryString(1663083);
                }
            default:
                {
                    return StrDictionary.GetClientDictionaryString(1663077);
                }
        }
    }
}
