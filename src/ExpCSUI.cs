/*
 * Runs an end-of-run panel for experience copy scenes with four sub-panels: an encouragement
 * choice, an experience-potion list, an end summary with countdown, and an experience-guard offer.
 * Awake binds widgets by index from the attribute list, wires the buttons and registers event
 * handlers, so the Event_OpenExpCSUI payload can pick which sub-panel OpenExpCSUI fills from
 * player, backpack and table data. Update counts the summary down to closing the UI and keeps the
 * guard's experience-loss text in step with the protection flag. The guard item chosen when that
 * panel opens is kept in m_BestShouHuItemId for the use button. Button handlers send encouragement
 * or guard requests through NetworkSystem, or close ExpEndUI.
 */
using Shark;
using Games.Item;
using System.Collections;
using System.Text;
using UnityEngine;
using System;

public class ExpCSUI : ComponentBase
{
    #region 各Transform
    /// <summary>
    /// Root of the encouragement sub-panel; m_Potion, m_End and m_ShouHu are the other roots, and
    /// each opening path turns one of them on and the other three off.
    /// </summary>
    private GameObject m_Encourage;
    private GameObject m_Potion;
    private GameObject m_End;
    /// <summary>
    /// m_CoinOne and m_CoinTwo act as a radio pair: OnClickOkBtn sends a silver request when
    /// m_CoinOne is active and a money request when m_CoinTwo is active.
    /// </summary>
    private GameObject m_CoinOne;
    private GameObject m_CoinTwo;
    /// <summary>
    /// Its active state is the auto-encourage setting shown to the player and is written back to
    /// PlayerPreferenceData when toggled.
    /// </summary>
    private GameObject m_CoinThree;
    /// <summary>
    /// Filled by UpdateExpEncourage with the pending encouragement count multiplied by 10, or
    /// cleared when the count is zero.
    /// </summary>
    private UILabel m_LabInjuryValue;
    private UILabel m_ExpPotionTitle;
    /// <summary>
    /// Template cloned into both potion grids, one clone per potion row.
    /// </summary>
    private GameObject m_PrefExpPotionUnit;
    private UIGrid m_ExpPotionGrid;
    /// <summary>
    /// Empty child node that Awake creates only if it is still null.
    /// </summary>
    private GameObject itemRoot01;
    private UIGrid m_HuaShenExpPotionGrid;
    private UISprite m_ExpPotionBg;
    /// <summary>
    /// Captured once in SetAttributes, so UpdateExpPotionUIPosition always widens from the original
    /// width instead of adding 500 again on every opening.
    /// </summary>
    private int m_ExpPotionBgBaseWidth;
    #endregion

    #region 结算界面相关
    private UILabel m_Time;
    private UILabel m_Kill;
    private UILabel m_Exp;
    private UILabel m_TimeCounter;
    /// <summary>
    /// Moment the end summary closes; set when type 0 opens and compared with server time in
    /// Update.
    /// </summary>
    DateTime m_EndTime;
    #endregion

    #region 最佳记录
    private GameObject m_BestRecord;
    private UILabel m_BestRecordLabel;
    private GameObject m_BestRecordEffectPos;
    private GameObject m_WinEffectPos;
    #endregion

    #region 经验守护
    GameObject m_ShouHu;
    GameObject m_ShouHuNone;
    UILabel m_ShouHuNoneTitle;
    UILabel m_ShouHuNoneRate;
    UILabel m_ShouHuNoneExpLost;
    UILabel m_ShouHuNoneBottom;
    GameObject m_ShouHu1;
    Transform m_ShouHu1Tr;
    GameObject m_ShouHu2;
    Transform m_ShouHu2Tr;
    GameObject m_ShouHuExist;
    UILabel m_ShouHuExistTitle;
    UILabel m_ShouHuExistExpLost;
    UILabel m_ShouHuExistBottom;
    GameObject m_ShouHu0;
    Transform m_ShouHu0Tr;
    GameObject m_ShouHuCloseBtn;
    GameObject m_ShouHuBtn1;
    GameObject m_ShouHuBtn2;

    /// <summary>
    /// Item id of the unexpired guard item with the highest rate found in the backpack, or 0 when
    /// none was found; reset and recomputed each time type 5 opens, then read by
    /// OnClickOpShouHu0Btn.
    /// </summary>
    int m_BestShouHuItemId = 0;
    /// <summary>
    /// Rate of m_BestShouHuItemId from ExpCopySceneStageUILogic.GetShouHuExpRate, shown in the
    /// existing-guard description.
    /// </summary>
    int m_BestShouHuRate = 0;
    #endregion

    #region 鼓励
    private GameObject m_EncourageOKBtn;
    private GameObject m_EncourageCancleBtn;
    private GameObject m_EncourageCoinOneBtn;
    private GameObject m_EncourageCoinTwoBtn;
    private GameObject m_EncourageCoinThreeBtn;
    private GameObject m_EncourageCloseBtn;
    #endregion

    #region 药水
    private GameObject m_PotionCloseBtn;
    /// <summary>
    /// UpdateExpPotionUI reads index 2 directly and tests the literals 102300000 and 102300001
    /// against entries, so reordering or editing this array changes which rows get special
    /// handling.
    /// </summary>
    int[] m_ExpPitionItemIdArray = new int[]
        {
        102300003,
        102300002,
        102300001,
        102300000,
        };
    /// <summary>
    /// UpdateHuaShenExpPotionUI tests entries against the literal 103500021, which must stay in
    /// this array for its buy row to appear.
    /// </summary>
    int[] m_HuaShenExpPitionItemIdArray = new int[]
    {
        103500026,
        103500025,
        103500024,
        103500023,
        103500022,
        103500021,
    };
    /// <summary>
    /// Only index 0 is read; every missing normal potion row uses it as its shop entry.
    /// </summary>
    int[] m_ExpPitionShopItemIdArray = new int[]
        {
        6000001,

        };
    int[] m_HuaShenExpPitionShopItemIdArray = new int[]
{
        6000022
};

    /// <summary>
    /// Guard item ids scanned, in this order, by the type 5 branch of OpenExpCSUI; on equal rates
    /// the id found first is kept.
    /// </summary>
    int[] m_ExpShouHuItemIdArray = new int[]
    {
        110010043,
        110010053,
    };
    /// <summary>
    /// Index 0 feeds the first offer and OnClickOpShouHu1Btn, index 1 feeds the second offer and
    /// OnClickOpShouHu2Btn; the handlers send these shop ids in the ItemGuid field.
    /// </summary>
    int[] m_ExpShouHuShopItemIdArray = new int[]
    {
        1000014,
        6000008,
    };
    #endregion

    private float m_ClickEncourageBtnTime = 0f;
    /// <summary>
    /// Bit number for ItemShowType.HalfRightTitle, computed in Awake and passed to every
    /// UIItemCtrl.ChangeItem call here.
    /// </summary>
    private int m_BitNum = 0;

    #region 特效名
    /// <summary>
    /// Each effect name serves as both the suffix of the "UIEffect/" path and the effect group
    /// name, which is how OnDisable finds and removes the effect.
    /// </summary>
    private const string BestRecordEffectName = "BG_UI_jingyanjiesuan_01";
    private const string WinEffectName = "BG_ui_fuben_shengli_01";
    
    #endregion

    /// <summary>
    /// Last seconds component written to the countdown label; -1 makes the first Update after
    /// opening always write it.
    /// </summary>
    int nTime1 = -1;
    /// <summary>
    /// bSet1 and bSet2 latch the protected and unprotected states, so Update rewrites the loss
    /// labels only when the protection flag changes.
    /// </summary>
    bool bSet1 = false;
    bool bSet2 = false;
    #region 设置属性
    /// <summary>
    /// Binds fields by fixed positions: game objects 0 to 40, label 0, sprite 0 and button 0 of the
    /// attribute list. The prefab's lists must keep this order, or fields end up bound to the wrong
    /// objects or the indexing throws.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attr = GetAttrList();
        m_Encourage = attr.m_lstGameObj[0];
        m_Potion = attr.m_lstGameObj[1];
        m_End = attr.m_lstGameObj[2];
        m_CoinOne = attr.m_lstGameObj[3];
        m_CoinTwo = attr.m_lstGameObj[4];
        m_ExpPotionTitle = attr.m_lstGameObj[5].GetComponent<UILabel>();
        m_PrefExpPotionUnit = attr.m_lstGameObj[6];
        m_ExpPotionGrid = attr.m_lstGameObj[7].GetComponent<UIGrid>();
        m_Time = attr.m_lstGameObj[8].GetComponent<UILabel>();
        m_Kill = attr.m_lstGameObj[9].GetComponent<UILabel>();
        m_Exp = attr.m_lstGameObj[10].GetComponent<UILabel>();
        m_TimeCounter = attr.m_lstGameObj[11].GetComponent<UILabel>();
        m_BestRecord = attr.m_lstGameObj[12];
        m_BestRecordLabel = attr.m_lstGameObj[13].GetComponent<UILabel>();
        m_BestRecordEffectPos = attr.m_lstGameObj[14];
        m_WinEffectPos = attr.m_lstGameObj[15];
        //经验守护
        m_ShouHu = attr.m_lstGameObj[16];
        m_ShouHuNone = attr.m_lstGameObj[17];
        m_ShouHuNoneTitle = attr.m_lstGameObj[18].GetComponent<UILabel>();
        m_ShouHuNoneRate = attr.m_lstGameObj[19].GetComponent<UILabel>();
        m_ShouHuNoneExpLost = attr.m_lstGameObj[20].GetComponent<UILabel>();
        m_ShouHuNoneBottom = attr.m_lstGameObj[21].GetComponent<UILabel>();
        m_ShouHu1 = attr.m_lstGameObj[22];
        m_ShouHu1Tr = m_ShouHu1.transform;
        m_ShouHu2 = attr.m_lstGameObj[23];
        m_ShouHu2Tr = m_ShouHu2.transform;
        m_ShouHuExist = attr.m_lstGameObj[24];
        m_ShouHuExistTitle = attr.m_lstGameObj[25].GetComponent<UILabel>();
        m_ShouHuExistExpLost = attr.m_lstGameObj[26].GetComponent<UILabel>();
        m_ShouHuExistBottom = attr.m_lstGameObj[27].GetComponent<UILabel>();
        m_ShouHu0 = attr.m_lstGameObj[28];
        m_ShouHu0Tr = m_ShouHu0.transform;


        m_CoinThree = attr.m_lstGameObj[29];

        m_LabInjuryValue = attr.m_lstLabel[0];

        //经验守护
        m_ShouHuCloseBtn = attr.m_lstGameObj[30];
        // The guard close button goes through CloseExpSubUI, which closes the whole ExpEndUI, not
        // only the guard panel.
        m_ShouHuCloseBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseExpSubUI));
        m_ShouHuBtn1 = attr.m_lstGameObj[31];
        m_ShouHuBtn1.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickOpShouHu1Btn));
        m_ShouHuBtn2 = attr.m_lstGameObj[32];
        m_ShouHuBtn2.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickOpShouHu2Btn));

        m_EncourageOKBtn = attr.m_lstGameObj[33];
        m_EncourageOKBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickOkBtn));
        m_EncourageCancleBtn = attr.m_lstGameObj[34];
        m_EncourageCancleBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickCancelBtn));
        m_EncourageCoinOneBtn = attr.m_lstGameObj[35];
        m_EncourageCoinOneBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickCoinOneBtn));
        m_EncourageCoinTwoBtn = attr.m_lstGameObj[36];
        m_EncourageCoinTwoBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickCoinTwoBtn));
        m_EncourageCoinThreeBtn = attr.m_lstGameObj[37];
        m_EncourageCoinThreeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickCoinThreeBtn));
        m_EncourageCloseBtn = attr.m_lstGameObj[38];
        m_EncourageCloseBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickCloseBtn));
        m_PotionCloseBtn = attr.m_lstGameObj[39];
        // Both the encouragement and potion close buttons share OnClickCloseBtn.
        m_PotionCloseBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickCloseBtn));
        m_HuaShenExpPotionGrid = attr.m_lstGameObj[40].GetComponent<UIGrid>();

        m_ExpPotionBg = attr.m_lstSprite[0];
        m_ExpPotionBgBaseWidth = m_ExpPotionBg.width;
        // This button uses the guard item already in the backpack, chosen when the guard panel
        // opened.
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOpShouHu0Btn));
    }
    #endregion

    #region 初始化
    public override void Awake()
    {
        // Must run first, because OnEnable calls UpdateExpEncourage, which writes
        // m_LabInjuryValue.
        SetAttributes();

        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.HalfRightTitle);

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        // Called directly so the event handlers are registered and the encouragement label is
        // filled as soon as the fields are bound.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    #endregion

    #region 启动和禁止调用
    public override void OnEnable()
    {
        // Registers the five handlers; only OnDestroy removes them, so they stay registered while
        // the component is disabled.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenExpCSUI, OpenExpCSUI);
        CEventManager.Instance.RegisterEvent<long, int>(EEventType.Event_ShowBestRecord, ShowBestRecord);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SwitchEncourageType, SwitchEncourageType);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseExpSubUI, CloseExpSubUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateExpEncourage, UpdateExpEncourage);
        // Refreshes the encouragement count label whenever the component is enabled, without
        // waiting for Event_UpdateExpEncourage.
        UpdateExpEncourage();


    }

    public override void OnDisable()
    {
        // Removes the win and best-record effects by group name, so effects created by OpenExpCSUI
        // or ShowBestRecord do not outlive the panel.
        EffectManager.Instance.RemoveByGroupName(BestRecordEffectName);
        EffectManager.Instance.RemoveByGroupName(WinEffectName);
    }

    public override void OnDestroy()
    {
        // Clears the effects first, then removes exactly the handlers OnEnable registered; each
        // generic signature must match its registration for removal to find it.
        OnDisable();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenExpCSUI, OpenExpCSUI);
        CEventManager.Instance.UnRegisterEvent<long, int>(EEventType.Event_ShowBestRecord, ShowBestRecord);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SwitchEncourageType, SwitchEncourageType);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseExpSubUI, CloseExpSubUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateExpEncourage, UpdateExpEncourage);
    }
    #endregion


    #region Update
    public override void Update()
    {
        if (m_End.activeSelf)
        {
            // Example: with 7.4 s left, the cast gives 7 and the label shows 7. Once less than one
            // second remains, the cast truncates to 0 and the UI closes.
            TimeSpan timeSpan = m_EndTime - ServerTimeHelper.GetCurDateTime();
            if ((int)timeSpan.TotalSeconds <= 0)
            {
                UIManager.CloseUI(UIInfo.ExpEndUI);
            }
            else if (nTime1 != timeSpan.Seconds)
            {
                nTime1 = timeSpan.Seconds;
                m_TimeCounter.text = StrDictionary.GetClientDictionaryString("#{50403}", (int)timeSpan.TotalSeconds);
            }
        }

       if(m_ShouHu.activeSelf)
        {
            // When protection is active, both loss labels show "0"; otherwise they show the stored
            // ExpLost. Clearing the opposite latch lets the next flip write again.
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_HasExpProtect))
            {
                bSet2 = false;
                if (!bSet1)
                {
                    bSet1 = true;
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString("#{50037}", "0");
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString("#{50037}", "0");
                }
            }
            else
            {
                bSet1 = false;
                if(!bSet2)
                {
                    bSet2 = true;
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString("#{50037}", Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString("#{50037}", Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                }
            }
        }
    }
    #endregion

    #region OpenExpCSUI
    public void OpenExpCSUI(int type)
    {
        // Type 3 shows the encouragement choice; types other than 0, 3, 4 and 5 change nothing.
        if (type == 3)
        {
            m_Encourage.SetActive(true);
            m_Potion.SetActive(false);
            m_End.SetActive(false);
            m_ShouHu.SetActive(false);

            // Sum of the two remaining encouragement counters; 5 or more preselects the money
            // option, less selects silver. Example: 3 + 2 = 5 selects m_CoinTwo.
            int iLastTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_PositiveExpEncourageLastTime) + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_BossExpEncourageLastTime);
            if (iLastTime >= 5)
            {
                m_CoinOne.SetActive(false);
                m_CoinTwo.SetActive(true);
            }
            else
            {
                m_CoinOne.SetActive(true);
                m_CoinTwo.SetActive(false);
            }

            // These four scene types share the AutoEncouragePeaceMiTelvarel preference and every
            // other scene uses AutoEncourage; OnClickCoinThreeBtn writes the same split, so both
            // scene lists must stay identical.
            if(GameManager.gameManager.RunningScene == (int)EShowSceneType.ExpCopeScene_WuFeng||
                GameManager.gameManager.RunningScene == (int)EShowSceneType.ExpCopeScene_QiXing ||
                GameManager.gameManager.RunningScene == (int)EShowSceneType.ExpCopeScene_ZhuXian ||
                GameManager.gameManager.RunningScene == (int)EShowSceneType.ExpCopeScene_PeaceMiTelvarel)
            {
                m_CoinThree.SetActive(PlayerPreferenceData.AutoEncouragePeaceMiTelvarel);
            }
            else
            {
                m_CoinThree.SetActive(PlayerPreferenceData.AutoEncourage);
            }
        }
        if (type == 4)
        {
            // InitExpPotionUI switches the sub-panels itself before filling the grids.
            InitExpPotionUI();
        }

        // Type 0 shows the end summary with kills, gained experience and an auto-close countdown.
        if(type == 0)
        {
            m_Encourage.SetActive(false);
            m_Potion.SetActive(false);
            m_ShouHu.SetActive(false);
            m_End.SetActive(true);

            ExpCSData data = GameManager.gameManager.PlayerDataPool.ExpCSData;
            m_Kill.text = data.MonsterKillNum.ToString();
            // Experience is shown raw below 10^4, otherwise divided by 10^4, 10^8 or 10^12 (the
            // value of k100000000000) with two truncated decimals and a unit string. Example:
            // 56789 gives 5 and 6789/100 = 67, so "5.67"; 123456789 gives 1 and 23456789/1000000 =
            // 23, so "1.23".
            int k10000 = 10000;
            int k100000000 = 100000000;
            long k100000000000 = 1000000000000L;
            // The builder comes from a pool, so the text is copied out with ToString before
            // Recycle hands it back.
            StringBuilder builder = MyStrBuilder.Get();
            if (data.Exp < k10000)
            {
                builder.Append(data.Exp);
            }
            else if (data.Exp < k100000000)
            {
                builder.Append(data.Exp / k10000);
                builder.Append(".");
                builder.Append(((data.Exp % k10000) / (k10000 / 100)).ToString("00"));
                builder.Append(StrDictionary.GetClientDictionaryString("#{1662033}"));
            }
            else if (data.Exp < (long)k100000000000)
            {
                builder.Append(data.Exp / k100000000);
                builder.Append(".");
                builder.Append(((data.Exp % k100000000) / (k100000000 / 100)).ToString("00"));
                builder.Append(StrDictionary.GetClientDictionaryString("#{2030115}"));
            }
            else
            {
                builder.Append(data.Exp / k100000000000);
                builder.Append(".");
                builder.Append(((data.Exp % k100000000000) / (k100000000000 / 100)).ToString("00"));
                builder.Append(StrDictionary.GetClientDictionaryString("#{2030116}"));
            }

            string expString = builder.ToString();
            MyStrBuilder.Recycle(builder);
            m_Exp.text = expString;

            // Row 702 holds times in milliseconds. Example: LogicTime 1,830,000 shows 30 minutes
            // 30 seconds; WaitEndTime is divided by 1000 with integer division to set m_EndTime.
            // If the row is missing, both the time label and m_EndTime keep their earlier values.
            Tab_CopySceneLimit copyScene = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(702);
            if(copyScene != null)
            {
                m_Time.text = copyScene.LogicTime / 1000 / 60 + Utils.Minute + copyScene.LogicTime / 1000 % 60 + Utils.Second;
                m_EndTime = ServerTimeHelper.GetCurDateTime().AddSeconds((double)(copyScene.WaitEndTime / 1000));
            }


            StringBuilder builder1 = MyStrBuilder.Get();
            builder1.Append("UIEffect/");
            builder1.Append(WinEffectName);
            string effName = builder1.ToString();
            MyStrBuilder.Recycle(builder1);
            // The effect goes under the WinEffectName group so OnDisable can remove it.
            EffectManager.Instance.CreateEffect(effName, m_WinEffectPos, (int)EffectManager.SortingOrderType.BehindGameObject, WinEffectName, -1);

            GameManager.gameManager.SoundManager.PlaySoundEffect(SoundName.VictoryEffect2, 1.0f);
        }
        // Type 5 shows the guard panel, either as shop offers when no usable guard item is held or
        // as the best held item.
        if(type == 5)
        {
            m_Encourage.SetActive(false);
            m_Potion.SetActive(false);
            m_End.SetActive(false);
            m_ShouHu.SetActive(true);

            CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
            CItem item;
            m_BestShouHuItemId = 0;
            m_BestShouHuRate = 0;
            // Outer loop over guard ids, inner loop over backpack slots. Null slots and items
            // whose ActiveTime is before the current server time are skipped. The strict
            // comparison keeps the first item found when rates tie.
            for (int i = 0; i < m_ExpShouHuItemIdArray.Length; i++)
            {
                for(int j = 0;j < backPack.GetItemCount();j++)
                {
                    item = backPack.ItemList[j];
                    if(item != null)
                    {
                        if(item.ItemId == m_ExpShouHuItemIdArray[i])
                        {
                            if (item.ActiveTime < ServerTimeHelper.CurServerTime)
                            {
                                continue;
                            }
                            // Zero means no item chosen yet; the field is reset at each opening.
                            if (m_BestShouHuItemId == 0)
                            {
                                m_BestShouHuItemId = item.ItemId;
                                m_BestShouHuRate = ExpCopySceneStageUILogic.GetShouHuExpRate(m_BestShouHuItemId);
                            }
                            else
                            {
                                int tempRate = ExpCopySceneStageUILogic.GetShouHuExpRate(item.ItemId);
                                if(tempRate > m_BestShouHuRate)
                                {
                                    m_BestShouHuItemId = item.ItemId;
                                    m_BestShouHuRate = tempRate;
                                }
                            }
                        }
                    }
                }
            }

            // With no usable guard item, both shop offers are shown; the rate line uses only the
            // first shop entry and is set only when that entry exists.
            if(m_BestShouHuItemId == 0)
            {
                m_ShouHuNone.SetActive(true);
                m_ShouHuExist.SetActive(false);
                Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(m_ExpShouHuShopItemIdArray[0]);
                if(shopItem != null)
                {
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(shopItem.ItemID);
                    if(commonItem != null)
                    {
                        m_ShouHu1.SetActive(true);
                        // A temporary CItem carrying only the item id is enough to draw the icon
                        // and the quality colour of the name.
                        CItem tempItem = new CItem();
                        tempItem.ItemId = commonItem.Id;
                        GameObject itemObj = m_ShouHu1Tr.Find("SquareItemBig").gameObject;
                        this.CheckAndAddComp<UIItemCtrl>(itemObj, true, null).ChangeItem(tempItem, m_BitNum);
                        this.CheckAndAddComp<UIItemCtrl>(itemObj, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
                        UILabel nameLabel = m_ShouHu1Tr.Find("NameLabel").GetComponent<UILabel>();
                        nameLabel.text = commonItem.Name;
                        nameLabel.color = Utils.GetColorByString(null, true, tempItem.GetQuality());
                        m_ShouHu1Tr.Find("CoinIcon").GetComponent<UISprite>().spriteName = Utils.GetMoneyIcon((MONEYTYPE)shopItem.GoldType);
                        m_ShouHu1Tr.Find("CoinLabel").GetComponent<UILabel>().text = shopItem.PayGold.ToString();
                        
                    }
                    m_ShouHuNoneRate.text = StrDictionary.GetClientDictionaryString("#{50036}", ExpCopySceneStageUILogic.GetShouHuExpRate(shopItem.ItemID) + "%");
                }
                Tab_ShopItem shopItem2 = DataInstance<Tab_ShopItem>.Instance.GetDataById(m_ExpShouHuShopItemIdArray[1]);
                if (shopItem2 != null)
                {
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(shopItem2.ItemID);
                    if (commonItem != null)
                    {
                        m_ShouHu2.SetActive(true);
                        CItem tempItem = new CItem();
                        tempItem.ItemId = commonItem.Id;
                        // Unlike the first offer, the second offer's preview item is marked bound
                        // before it is drawn.
                        tempItem.BindFlag = true;
                        this.CheckAndAddComp<UIItemCtrl>(m_ShouHu2Tr.Find("SquareItemBig").gameObject, true, null).ChangeItem(tempItem, m_BitNum);
                        this.CheckAndAddComp<UIItemCtrl>(m_ShouHu2Tr.Find("SquareItemBig").gameObject, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
                        m_ShouHu2Tr.Find("NameLabel").GetComponent<UILabel>().text = commonItem.Name;
                        m_ShouHu2Tr.Find("NameLabel").GetComponent<UILabel>().color = Utils.GetColorByString(null, true, tempItem.GetQuality());
                        m_ShouHu2Tr.Find("CoinIcon").GetComponent<UISprite>().spriteName = Utils.GetMoneyIcon((MONEYTYPE)shopItem2.GoldType);
                        m_ShouHu2Tr.Find("CoinLabel").GetComponent<UILabel>().text = shopItem2.PayGold.ToString();

                    }
                }

                m_ShouHuNoneTitle.text = StrDictionary.GetClientDictionaryString("#{50035}");
                // Written here as well as in Update, so the loss text is right as soon as the
                // panel opens.
                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_HasExpProtect))
                {
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString("#{50037}", "0");
                }
                else
                {
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString("#{50037}", Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                }
                m_ShouHuNoneBottom.text = StrDictionary.GetClientDictionaryString("#{50038}");
            }
            else
            {
                // With a usable guard item, only that item is shown, with its rate in the
                // description; its button goes to OnClickOpShouHu0Btn.
                m_ShouHuNone.SetActive(false);
                m_ShouHuExist.SetActive(true);
                Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_BestShouHuItemId);
                if (commonItem != null)
                {
                    m_ShouHu0.SetActive(true);
                    CItem tempItem = new CItem();
                    tempItem.ItemId = commonItem.Id;
                    this.CheckAndAddComp<UIItemCtrl>(m_ShouHu0Tr.Find("SquareItemBig").gameObject, true, null).ChangeItem(tempItem, m_BitNum);
                    m_ShouHu0Tr.Find("DescLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString("#{2030114}", m_BestShouHuRate);
                }

                m_ShouHuExistTitle.text = StrDictionary.GetClientDictionaryString("#{50039}");
                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_HasExpProtect))
                {
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString("#{50037}", "0");
                }
                else
                {
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString("#{50037}", Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                }
                m_ShouHuExistBottom.text = StrDictionary.GetClientDictionaryString("#{50038}");
            }
        }
    }
    #endregion

    #region InitExpPotionUI
    private void InitExpPotionUI()
    {
        m_Encourage.SetActive(false);
        m_Potion.SetActive(true);
        m_End.SetActive(false);
        m_ShouHu.SetActive(false);

        // The HuaShen column appears only when the EFO_ExpHuaShen bit of FunctionOpen is set, yet
        // both grids are rebuilt either way.
        bool isShowHuaShen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_ExpHuaShen);
        UpdateExpPotionUIPosition(isShowHuaShen);
        bool isGutSuccess = UpdateExpPotionUI();
        bool isHuaShenSuccess = UpdateHuaShenExpPotionUI();

        // Each update method returns true only when it found at least one potion in the backpack.
        // With none in either grid the first title is used; otherwise the title depends on whether
        // the HuaShen column is shown.
        if(!isGutSuccess && !isHuaShenSuccess)
        {
            m_ExpPotionTitle.text = StrDictionary.GetClientDictionaryString("#{50044}");
        }
        else
        {
            if (isShowHuaShen)
            {
                m_ExpPotionTitle.text = StrDictionary.GetClientDictionaryString("#{1669900}");
            }
            else
            {
                m_ExpPotionTitle.text = StrDictionary.GetClientDictionaryString("#{50045}");
            }
        }
    }
    #endregion

    #region 旧经验药水
    private bool UpdateExpPotionUI()
    {
        CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        // Previous rows are destroyed first so that each opening rebuilds the grid from the
        // current backpack.
        ComponentTools.DestroyChildrenComponents(m_ExpPotionGrid.gameObject.transform, this);
        UIChecker.SetActive(m_ExpPotionGrid.gameObject, true);
        bool isSuccess = false;
        // Any positive value of EMDI_ExpPitionChallenge counts as being in the nightmare
        // challenge.
        bool inNightmare = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_ExpPitionChallenge) > 0;
        int copySceneID = GameManager.gameManager.PlayerDataPool.CopySceneId;
        // Each lookup prefers a bound copy and falls back to any copy of the same id.
        CItem item = backPack.GetBindItemByItemId(m_ExpPitionItemIdArray[2]);
        if (item == null)
        {
            item = backPack.GetItemByItemId(m_ExpPitionItemIdArray[2]);
        }
        // Outside the challenge, a missing index 2 potion gets a shop row up front (last argument
        // true). Inside the challenge it is left to the loop below.
        if (!inNightmare && item == null)
        {
            GameObject objUnit = NGUITools.AddChild(m_ExpPotionGrid.gameObject, m_PrefExpPotionUnit);
            ExpPotionUnit expPotionUnit = this.CheckAndAddComp<ExpPotionUnit>(objUnit, true, null);
            expPotionUnit.CreateExpPotion(m_ExpPitionShopItemIdArray[0], m_ExpPitionItemIdArray[2],true);
        }
        // Each potion held adds a row with its guid and count and marks success. A missing
        // 102300000 always gets a shop row. A missing 102300001 is skipped outside the challenge,
        // as it already has its row.
        for (int i = 0; i < m_ExpPitionItemIdArray.Length; i++)
        {
            item = backPack.GetBindItemByItemId(m_ExpPitionItemIdArray[i]);
            if (item == null)
            {
                item = backPack.GetItemByItemId(m_ExpPitionItemIdArray[i]);
            }
            if (item != null)
            {
                isSuccess = true;
                GameObject objUnit = NGUITools.AddChild(m_ExpPotionGrid.gameObject, m_PrefExpPotionUnit);
                ExpPotionUnit expPotionUnit = this.CheckAndAddComp<ExpPotionUnit>(objUnit, true, null);
                expPotionUnit.SetExpPotion(item.ItemId, item.ItemGuid, item.ItemCount);
            }
            else
            {
                if (102300000 == m_ExpPitionItemIdArray[i])
                {
                    //102300000体验药水，使用道具时无目标
                    GameObject objUnit = NGUITools.AddChild(m_ExpPotionGrid.gameObject, m_PrefExpPotionUnit);
                    ExpPotionUnit expPotionUnit = this.CheckAndAddComp<ExpPotionUnit>(objUnit, true, null);
                    expPotionUnit.CreateExpPotion(m_ExpPitionShopItemIdArray[0], m_ExpPitionItemIdArray[i],false);
                }
                else
                {
                    if (102300001 == m_ExpPitionItemIdArray[i])
                    {
                        //102300001道德真气，不在噩梦挑战中
                        if (!inNightmare)
                        {
                            continue;
                        }
                    }
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_ExpPitionItemIdArray[i]);
                    if (commonItem != null)
                    {
                        // Any other missing potion is listed, marked not usable, only when
                        // ExpCSData.ExpPotion equals (UseParam % 100) * 10. Example: UseParam 1203
                        // gives 3 * 10 = 30.
                        if (GameManager.gameManager.PlayerDataPool.ExpCSData.ExpPotion == (commonItem.UseParam % 100) * 10)
                        {
                            GameObject objUnit = NGUITools.AddChild(m_ExpPotionGrid.gameObject, m_PrefExpPotionUnit);
                            ExpPotionUnit expPotionUnit = this.CheckAndAddComp<ExpPotionUnit>(objUnit, true, null);
                            expPotionUnit.CreateExpPotion(m_ExpPitionShopItemIdArray[0], m_ExpPitionItemIdArray[i], false);
                            expPotionUnit.m_NotUseFlag = true;
                        }
                    }
                }
            }
        }
        // Lays out the new rows and resets the scroll view, which must be a component on the
        // grid's parent.
        m_ExpPotionGrid.Reposition();
        m_ExpPotionGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        return isSuccess;
    }
    #endregion

    #region 化神经验药水

    #endregion
    private bool UpdateHuaShenExpPotionUI()
    {
        // Same pattern as UpdateExpPotionUI for the HuaShen potions, with no challenge handling
        // and a comparison against HuaShenExpPotion.
        bool isSuccess = false;
        CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        ComponentTools.DestroyChildrenComponents(m_HuaShenExpPotionGrid.gameObject.transform, this);
        UIChecker.SetActive(m_HuaShenExpPotionGrid.gameObject, true);
        CItem item;
        for (int i = 0; i < m_HuaShenExpPitionItemIdArray.Length; i++)
        {
            item = backPack.GetBindItemByItemId(m_HuaShenExpPitionItemIdArray[i]);
            if (item == null)
            {
                item = backPack.GetItemByItemId(m_HuaShenExpPitionItemIdArray[i]);
            }
            if (item != null)
            {
                isSuccess = true;
                GameObject objUnit = NGUITools.AddChild(m_HuaShenExpPotionGrid.gameObject, m_PrefExpPotionUnit);
                ExpPotionUnit expPotionUnit = this.CheckAndAddComp<ExpPotionUnit>(objUnit, true, null);
                expPotionUnit.SetExpPotion(item.ItemId, item.ItemGuid, item.ItemCount);
            }
            else
            {
                // A missing 103500021 always gets a shop row, so the HuaShen grid is never empty
                // as long as that id stays in the array.
                if (103500021 == m_HuaShenExpPitionItemIdArray[i])
                {
                    GameObject objUnit = NGUITools.AddChild(m_HuaShenExpPotionGrid.gameObject, m_PrefExpPotionUnit);
                    ExpPotionUnit expPotionUnit = this.CheckAndAddComp<ExpPotionUnit>(objUnit, true, null);
                    expPotionUnit.CreateExpPotion(m_HuaShenExpPitionShopItemIdArray[0], m_HuaShenExpPitionItemIdArray[i], false);
                }
                else
                {
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_HuaShenExpPitionItemIdArray[i]);
                    if (commonItem != null)
                    {
                        if (GameManager.gameManager.PlayerDataPool.ExpCSData.HuaShenExpPotion == (commonItem.UseParam % 100) * 10)
                        {
                            GameObject objUnit = NGUITools.AddChild(m_HuaShenExpPotionGrid.gameObject, m_PrefExpPotionUnit);
                            ExpPotionUnit expPotionUnit = this.CheckAndAddComp<ExpPotionUnit>(objUnit, true, null);
                            expPotionUnit.CreateExpPotion(m_HuaShenExpPitionShopItemIdArray[0], m_HuaShenExpPitionItemIdArray[i], false);
                            expPotionUnit.m_NotUseFlag = true;
                        }
                    }
                }
            }
        }
        m_HuaShenExpPotionGrid.Reposition();
        m_HuaShenExpPotionGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        return isSuccess;
    }

    private void UpdateExpPotionUIPosition(bool isShowHuaShen)
    {
        // The grid's grandparent is the whole HuaShen column, shown or hidden as one unit.
        var parentTra = m_HuaShenExpPotionGrid.transform.parent.parent;
        UIChecker.SetActive(parentTra.gameObject, isShowHuaShen);
        if(isShowHuaShen)
        {
            // Widens the background by 500 over its original width and places the two grids side
            // by side.
            m_ExpPotionBg.width = m_ExpPotionBgBaseWidth + 500;
            // The two columns sit 245 units either side of centre, at the same height.
            parentTra.localPosition = new Vector3(245, -64, 0);
            var Tra = m_ExpPotionGrid.transform.parent.parent;
            Tra.localPosition = new Vector3(-245, -64, 0);
        }
    }
    #region 处理UI更新

    /// <summary>
    /// 恢复游戏币数量计算
    /// </summary>
    private void UpdateExpEncourage()
    {
        // Example: counters 2 and 1 sum to 3, and the label shows 30 through #{50050}; a sum of 0
        // clears the label. Runs from OnEnable and on Event_UpdateExpEncourage.
        int iLastTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_PositiveExpEncourageLastTime) + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_BossExpEncourageLastTime);
        if (iLastTime > 0)
            m_LabInjuryValue.text = StrDictionary.GetClientDictionaryString("#{50050}", iLastTime * 10);
        else
            m_LabInjuryValue.text = string.Empty;
    }

    public void OnClickOpShouHu1Btn()
    {
        // Asks the server for the first guard offer: Type 0 with the first shop id placed in
        // ItemGuid.
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundName.ConfirmButtonSound, 1.0f);
        CG_ExpShouHu_Ask msg = new CG_ExpShouHu_Ask();
        msg.ItemGuid = m_ExpShouHuShopItemIdArray[0];
        msg.Type = 0;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnClickOpShouHu2Btn()
    {
        // Same request as the first offer button, using the second shop id.
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundName.ConfirmButtonSound, 1.0f);
        CG_ExpShouHu_Ask msg = new CG_ExpShouHu_Ask();
        msg.ItemGuid = m_ExpShouHuShopItemIdArray[1];
        msg.Type = 0;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnClickOpShouHu0Btn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundName.ConfirmButtonSound, 1.0f);
        // Finds the first unexpired backpack copy of the best guard item and sends its real guid
        // with Type 1. If no such copy exists, for example because it expired after the panel
        // opened, nothing is sent.
        CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        CItem item = null;
        for (int i = 0; i < backPack.ItemList.Count; i++)
        {
            if(backPack.ItemList[i] != null && backPack.ItemList[i].ItemId == m_BestShouHuItemId)
            {
                if(backPack.ItemList[i].ActiveTime < ServerTimeHelper.CurServerTime)
                {
                    continue;
                }
                item = backPack.ItemList[i];
                break;
            }
        }
        if (item != null)
        {
            CG_ExpShouHu_Ask msg = new CG_ExpShouHu_Ask();
            msg.ItemGuid = item.ItemGuid;
            msg.Type = 1;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    IEnumerator CloseEndUI()
    {
        // Coroutine form of the end-summary close: waits ten seconds, then closes ExpEndUI.
        yield return new WaitForSeconds(10.0f);
        UIManager.CloseUI(UIInfo.ExpEndUI);
    }

    /// <summary>
    /// 恢复银币按钮点击
    /// </summary>
    public void OnClickCoinOneBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundName.ConfirmButtonSound, 1.0f);
        // Selecting silver hides the money marker; OnClickOkBtn later reads which marker is
        // active.
        m_CoinOne.SetActive(true);
        if (m_CoinTwo.activeSelf)
        {
            m_CoinTwo.SetActive(false);
        }
    }

    /// <summary>
    /// 恢复元宝按钮点击
    /// </summary>
    public void OnClickCoinTwoBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundName.ConfirmButtonSound, 1.0f);
        // Selecting money hides the silver marker, mirroring OnClickCoinOneBtn.
        m_CoinTwo.SetActive(true);
        if (m_CoinOne.activeSelf)
        {
            m_CoinOne.SetActive(false);
        }
    }

    /// <summary>
    /// 恢复自动
    /// </summary>
    public void OnClickCoinThreeBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundName.ConfirmButtonSound, 1.0f);
        // Toggles auto-encourage, then saves the new state to the preference that OpenExpCSUI
        // reads for the current scene type.
        m_CoinThree.SetActive(!m_CoinThree.activeSelf);
        if (GameManager.gameManager.RunningScene == (int)EShowSceneType.ExpCopeScene_WuFeng||
            GameManager.gameManager.RunningScene == (int)EShowSceneType.ExpCopeScene_QiXing ||
            GameManager.gameManager.RunningScene == (int)EShowSceneType.ExpCopeScene_ZhuXian ||
            GameManager.gameManager.RunningScene == (int)EShowSceneType.ExpCopeScene_PeaceMiTelvarel)
        {
            PlayerPreferenceData.AutoEncouragePeaceMiTelvarel = m_CoinThree.activeSelf;
        }
        else
        {
            PlayerPreferenceData.AutoEncourage = m_CoinThree.activeSelf;
        }
    }

    /// <summary>
    /// 鼓励确定按钮点击
    /// </summary>
    public void OnClickOkBtn()
    {
        //防止双击
        UIButton.lastClickTime = 0f;
        // The active coin marker decides the request type; if either marker is null, the method
        // returns before checking it.
        CG_ExpEncourage_Ask msg = new CG_ExpEncourage_Ask();
        if (m_CoinOne == null)
            return;
        if (m_CoinOne.activeSelf)
        {
            msg.Type = (int)EExpEncourageType.EEET_Silver;
            NetworkSystem.Instance.SendMessage(msg);
        }
        if (m_CoinTwo == null)
            return;
        if (m_CoinTwo.activeSelf)
        {
            msg.Type = (int)EExpEncourageType.EEET_Money;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// 鼓励取消按钮点击
    /// </summary>
    public void OnClickCancelBtn()
    {
        //防止双击
        UIButton.lastClickTime = 0f;
        // Sends the cancel choice to the server, with no coin marker involved.
        CG_ExpEncourage_Ask msg = new CG_ExpEncourage_Ask();
        msg.Type = (int)EExpEncourageType.EEET_Cancel;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnClickCloseBtn()
    {
        // Closes the whole ExpEndUI; the close buttons and CloseExpSubUI all end here.
        UIManager.CloseUI(UIInfo.ExpEndUI);
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundName.BUTTON_SOUND_NAME, 1.0f);
    }

    /// <summary>
    /// 退出场景
    /// </summary>
    public void OnClickQuitBtn()
    {
        // Closes the UI before asking the main player to leave the copy scene.
        UIManager.CloseUI(UIInfo.ExpEndUI);
        Singleton<ObjManager>.Instance.MainPlayer.QuitCopyScene();
    }

    #endregion

    #region 外部调用
    /// <summary>
    /// 外部调用
    /// </summary>
    /// <param name="bSync"></param>
    /// <param name="vParam">0 int</param>
    public static void OnOpenExpCSUI(bool bSync, object[] vParam)
    {
        // Forwards the first parameter as the event payload; the handler is registered for int, so
        // vParam[0] must hold a boxed int.
        CEventManager.Instance.FireEvent(EEventType.Event_OpenExpCSUI, vParam[0]);
    }

    public void ShowBestRecord(long ratio,int type)
    {
        // Shows the record panel and its effect, then sets the label by type: Normal puts ratio
        // into #{50029}, Money appends ratio as an experience string, Silver hides the label. Any
        // other type leaves the label visible with its earlier text.
        m_BestRecord.SetActive(true);
        StringBuilder builder1 = MyStrBuilder.Get();
        builder1.Append("UIEffect/");
        builder1.Append(BestRecordEffectName);
        string effName = builder1.ToString();
        MyStrBuilder.Recycle(builder1);
        EffectManager.Instance.CreateEffect(effName, m_BestRecordEffectPos, (int)EffectManager.SortingOrderType.BehindGameObject, BestRecordEffectName,-1);
        m_BestRecordLabel.gameObject.SetActive(true);
        if(type == (int)EExpEncourageType.EEET_Normal)
        {
            m_BestRecordLabel.text = StrDictionary.GetClientDictionaryString("#{50029}", ratio);
        }else if(type == (int)EExpEncourageType.EEET_Money)
        {
            m_BestRecordLabel.text = StrDictionary.GetClientDictionaryString("#{50046}") + Utils.GetExpStringNoDot(ratio);
        }
        else if (type == (int)EExpEncourageType.EEET_Silver)
        {
            m_BestRecordLabel.gameObject.SetActive(false);
        }
    }

    public void SwitchEncourageType(int type)
    {
        // Type 1 selects silver and type 2 selects money, through the same handlers as the
        // buttons, sound included; other types are ignored.
        if(type == 1)
        {
            OnClickCoinOneBtn();
        }else if(type == 2)
        {
            OnClickCoinTwoBtn();
        }
    }
    #endregion

    /// <summary>
    /// 关闭子界面
    /// </summary>
    public void CloseExpSubUI()
    {
        // Closing a sub-panel closes the whole ExpEndUI and plays the button sound.
        OnClickCloseBtn();
    }
}
