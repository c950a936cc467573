/*
 * Drives a panel with three sub-sections: an encourage choice between two coin options, a list of
 * exp potions, and an exp protection section. Awake caches the child objects, registers handlers
 * for three events and creates an update timer. The static OnOpenExpCSUI fires Event_OpenExpCSUI,
 * and OpenExpCSUI fills one section per type value (3, 4 or 5) from the backpack, mission data and
 * shop tables. Button handlers send CG_ExpShouHu_Ask or CG_ExpEncourage_Ask to the server. The
 * protection scan stores the best item in m_BestShouHuItemId, which OnClickOpShouHu0Btn reads
 * later, so a type 5 opening has to come first. Update keeps the exp-lost labels in step with a
 * mission flag while the protection section is visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;
using Shark;
using Games;
using Games.GlobeDefine;
using Games.LogicObj;


public class SealCSUI : ComponentBase
{
    // 祝福按钮部分
    private GameObject m_Encourage;

    // 经验药水部分
    private GameObject m_Potion;

    /// <summary>
    /// The best valid protection item found so far and its rate. These values are reset at the
    /// start of each opening of the protection panel.
    /// </summary>
    private int m_BestShouHuItemId = 0;
    /// <summary>
    /// Rate from SealCopySceneStageUILogic.GetShouHuExpRate for the kept item; shown in the exist
    /// layout's description.
    /// </summary>
    private int m_BestShouHuRate = 0;

    /// <summary>
    /// Scanned in this order when the potion section opens; each held ID adds one unit to the grid,
    /// so the grid order follows the array.
    /// </summary>
    private int[] m_ExpPitionItemIdArray = new int[]
    {
        102300003, 
        102300002, 
        102300001, 
        102300000,
    };

    /// <summary>
    /// Shop entries listed only when none of the potion IDs above is found in the backpack.
    /// </summary>
    private int[] m_ExpPitionShopItemIdArray = new int[]
    {
        6000001, 

    };

    /// <summary>
    /// Only backpack items with these IDs count in the protection scan.
    /// </summary>
    private int[] m_ExpShouHuItemIdArray = new int[]
    {
       110010043,
       110010053,
    };

    /// <summary>
    /// Index 0 fills the ShouHu1 offer and index 1 the ShouHu2 offer; the two buy buttons send the
    /// same entries.
    /// </summary>
    private int[] m_ExpShouHuShopItemIdArray = new int[]
    {
       1000014,
       6000008,
    };

    /// <summary>
    /// Coin one and coin two act as a choice of at most one option; OnClickOkBtn reads which one is
    /// active.
    /// </summary>
    private GameObject m_CoinOne;
    private GameObject m_CoinTwo;

    private UILabel m_ExpPotionTitle;
    private GameObject m_PrefExpPotionUnit;
    private UIGrid m_ExpPotionGrid;

    private float m_ClickEncourageBtnTime = 0.0f;

    // 守护部分
    private GameObject m_ShouHu;
    private GameObject m_ShouHuNone;
    private UILabel m_ShouHuNoneTitle;
    private UILabel m_ShouHuNoneRate;
    private UILabel m_ShouHuNoneExpLost;
    private UILabel m_ShouHuNoneBottom;
    private GameObject m_ShouHu1;
    private GameObject m_ShouHu2;

    private GameObject m_ShouHuExist;
    private UILabel m_ShouHuExistTitle;
    private UILabel m_ShouHuExistExpLost;
    private UILabel m_ShouHuExistBottom;
    private GameObject m_ShouHu0;

    /// <summary>
    /// Created once and passed with the grid to NGUITools.HideChildren and GetChild when the potion
    /// list is rebuilt.
    /// </summary>
    private GameObject itemRoot01;

    /// <summary>
    /// Handlers registered by OnEnable use the objects Init caches, so Init runs first.
    /// </summary>
    public override void Awake()
    {
        Init();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Unregisters the events and removes both effect groups through OnDisable when the component
    /// is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenExpCSUI, OpenExpCSUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SwitchSealEncourageType, SwitchEncourageType);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseExpSubUI, CloseExpSubUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenExpCSUI, OpenExpCSUI);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SwitchSealEncourageType, SwitchEncourageType);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseExpSubUI, CloseExpSubUI);
        EffectManager.Instance.RemoveByGroupName(BestRecordEffectName);
        EffectManager.Instance.RemoveByGroupName(WinEffectName);
    }

    private void Init()
    {
        m_Encourage = transform.Find("Encourage").gameObject;
        m_Potion = transform.Find("Potion").gameObject;
        m_CoinOne = transform.Find("CoinOne/Sprite").gameObject;
        m_CoinTwo = transform.Find("CoinTwo/Sprite").gameObject;

        m_ExpPotionTitle = m_Potion.transform.Find("BG/TitelLabel").GetComponent<UILabel>();
        m_ExpPotionGrid = m_Potion.transform.Find("ExpPotionScrolView/ExpPotionGrid").GetComponent<UIGrid>();

        m_ShouHu = transform.Find("ShouHu").gameObject;
        m_ShouHuNone = m_ShouHu.transform.Find("None").gameObject;
        m_ShouHuNoneTitle = m_ShouHuNone.transform.Find("TitleLabel").GetComponent<UILabel>();
        m_ShouHuNoneRate = m_ShouHuNone.transform.Find("RateLabel").GetComponent<UILabel>();
        m_ShouHuNoneExpLost = m_ShouHuNone.transform.Find("ExpLostLabel").GetComponent<UILabel>();
        m_ShouHuNoneBottom = m_ShouHuNone.transform.Find("BottomLabel").GetComponent<UILabel>();
        m_ShouHu1 = m_ShouHuNone.transform.Find("ShouHu1").gameObject;
        m_ShouHu2 = m_ShouHuNone.transform.Find("ShouHu2").gameObject;

        m_ShouHuExist = transform.Find("Exist").gameObject;
        m_ShouHuExistExpLost = m_ShouHuExist.transform.Find("ExpLostLabel").GetComponent<UILabel>();
        m_ShouHuExistTitle = m_ShouHuExist.transform.Find("TitleLabel").GetComponent<UILabel>();
        m_ShouHuExistBottom = m_ShouHuExist.transform.Find("BottomLabel").GetComponent<UILabel>();
        m_ShouHu0 = m_ShouHuExist.transform.Find("ShouHu0").gameObject;

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        AttributeList attrlist = GetAttrList();
        m_PrefExpPotionUnit = attrlist.m_lstGameObj[0];
    }

    /// <summary>
    /// Latches for Update: bSet1 marks the labels as written for the no-loss flag being set, bSet2
    /// for it being clear.
    /// </summary>
    private bool bSet1 = false;
    private bool bSet2 = false;
    /// <summary>
    /// While the protection section is visible, rewrites the two exp-lost labels once per change of
    /// the no-loss mission flag. E.g. with the flag set, the first pass writes "0" and later passes
    /// skip; when it clears, bSet1 resets and the labels get ExpLost once.
    /// </summary>
    public override void Update()
    {
        if (m_ShouHu.activeSelf)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.Mission_Flag_NoLoseExp))
            {
                bSet2 = false;
                if (bSet1 == false)
                {
                    bSet1 = true;
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, "0");
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, "0");
                }
            }
            else
            {
                bSet1 = false;
                if (bSet2 == false)
                {
                    bSet2 = true;
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                }
            }
        }
    }

    /// <summary>
    /// The type picks a section: 3 encourage, 4 potions, 5 protection; other values change nothing.
    /// Types 3 and 4 hide each other's section but leave the protection section as it is.
    /// </summary>
    public void OpenExpCSUI(int type)
    {
        if (type == 3)// 点击祝福按钮
        {
            m_Encourage.SetActive(true);
            m_Potion.SetActive(false);

            // Sum of two mission counters; at 5 or more coin two is preselected, otherwise coin
            // one.
            int oCSight = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.Mission_Data_ExpEncourage1) + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.Mission_Data_ExpEncourage2);

            if (oCSight >= 5)
            {
                m_CoinOne.SetActive(false);
                m_CoinTwo.SetActive(true);
            }
            else
            {
                m_CoinOne.SetActive(true);
                m_CoinTwo.SetActive(false);
            }
        }

        if (type == 4)// 点击祝福药水按钮
        {
            m_Encourage.SetActive(false);
            m_Potion.SetActive(true);

            CItemContainer m_CItemContainer = GameManager.gameManager.PlayerDataPool.BackPack;

            NGUITools.HideChildren(m_ExpPotionGrid, itemRoot01);
            m_ExpPotionGrid.gameObject.SetActive(true);

            for (int i = 0; i < m_ExpPitionItemIdArray.Length; i++)
            {
                // For each ID a bound stack is used if present, else an unbound one, so each ID
                // adds at most one unit showing that stack's count.
                CItem vCItem = m_CItemContainer.GetBindItemByItemId(m_ExpPitionItemIdArray[i]);// 先消耗绑定的
                if (vCItem == null)
                {
                    vCItem = m_CItemContainer.GetItemByItemId(m_ExpPitionItemIdArray[i]);// 再消耗非绑定的
                }

                if (vCItem != null)
                {
                    GameObject obj = NGUITools.GetChild(m_ExpPotionGrid.gameObject, itemRoot01, m_PrefExpPotionUnit);
                    ExpPotionUnit item = CheckAndAddComp<ExpPotionUnit>(obj, true);

                    item.SetExpPotion(vCItem.ItemId, vCItem.ItemGuid, vCItem.ItemCount);
                }
            }

            // No children means none of the potion IDs was held; the grid then offers the shop
            // entries and uses the other title.
            if (m_ExpPotionGrid.GetChildList().Count == 0)
            {
                for (int i = 0; i < m_ExpPitionShopItemIdArray.Length; i++)
                {
                    GameObject obj = NGUITools.GetChild(m_ExpPotionGrid.gameObject, itemRoot01, m_PrefExpPotionUnit);
                    ExpPotionUnit item = CheckAndAddComp<ExpPotionUnit>(obj, true);

                    item.CreateExpPotion(m_ExpPitionShopItemIdArray[i]);
                }

                m_ExpPotionTitle.text = StrDictionary.GetClientDictionaryString(2003015);
            }
            else
            {
                m_ExpPotionTitle.text = StrDictionary.GetClientDictionaryString(2003016);
            }
            // Repositions the grid after units were added and resets the scroll view to its start.
            m_ExpPotionGrid.transform.GetComponent<UIGrid>().Reposition();
            m_ExpPotionGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }

        if (type == 5)// 点击守护按钮
        {
            m_ShouHu.SetActive(true);

            CItemContainer vCItemContainer = GameManager.gameManager.PlayerDataPool.BackPack;
            CItem vCItem;
            m_BestShouHuItemId = 0;
            m_BestShouHuRate = 0;

            for (int i = 0; i < m_ExpShouHuItemIdArray.Length; i++)
            {
                // Every backpack slot is checked against every protection ID; null slots are
                // skipped.
                for (int j = 0; j < vCItemContainer.GetItemCount(); j++)
                {
                    vCItem = vCItemContainer.ItemList[j];
                    if (vCItem != null)
                    {
                        if (vCItem.ItemId == m_ExpShouHuItemIdArray[i])
                        {
                            // Items whose ActiveTime is earlier than the current server time are
                            // ignored.
                            if (vCItem.ActiveTime >= ServerTimeHelper.CurServerTime)// 是否在有效时间内
                            {
                                if (m_BestShouHuItemId == 0)
                                {
                                    m_BestShouHuItemId = vCItem.ItemId;
                                    m_BestShouHuRate = SealCopySceneStageUILogic.GetShouHuExpRate(m_BestShouHuItemId);
                                }
                                else
                                {
                                    int rate = SealCopySceneStageUILogic.GetShouHuExpRate(vCItem.ItemId);
                                    // Strictly greater, so on equal rates the first item found
                                    // stays; e.g. rates 10 then 20 keep the second, 20 then 20
                                    // keep the first.
                                    if (rate > m_BestShouHuRate)
                                    {
                                        m_BestShouHuItemId = vCItem.ItemId;
                                        m_BestShouHuRate = rate;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (m_BestShouHuItemId == 0)// 没有可用的守护
            {
                m_ShouHuNone.SetActive(true);
                m_ShouHuExist.SetActive(false);

                // Each shop offer is shown only when both its shop row and item row exist;
                // otherwise its object keeps its earlier active state.
                Tab_ShopItem vShopInfo = DataInstance<Tab_ShopItem>.Instance.GetDataById(m_ExpShouHuShopItemIdArray[0]);
                if (vShopInfo != null)
                {
                    Tab_CommonItem vinfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(vShopInfo.ItemID);
                    if (vinfo != null)
                    {
                        m_ShouHu1.SetActive(true);

                        CItem temp = new CItem();
                        temp.ItemId = vinfo.Id;
                        CheckAndAddComp<UIItemCtrl>(m_ShouHu1.transform.Find("Item").gameObject, true).ChangeItem(temp);
                        m_ShouHu1.transform.Find("NameLabel").GetComponent<UILabel>().text = vinfo.Name;

                        m_ShouHu1.transform.Find("CoinIcon").GetComponent<UISprite>().spriteName = Utils.GetMoneyIcon((MONEYTYPE)vShopInfo.GoldType);
                        m_ShouHu1.transform.Find("CoinLabel").GetComponent<UILabel>().text = vShopInfo.PayGold.ToString();
                    }

                    // The rate line uses the first offer's item only, and is set even when that
                    // item's row is missing.
                    m_ShouHuNoneRate.text = StrDictionary.GetClientDictionaryString(50036, SealCopySceneStageUILogic.GetShouHuExpRate(vShopInfo.ItemID) + "%");
                }

                Tab_ShopItem vShopInfo2 = DataInstance<Tab_ShopItem>.Instance.GetDataById(m_ExpShouHuShopItemIdArray[1]);
                if (vShopInfo2 != null)
                {
                    Tab_CommonItem vinfo2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vShopInfo2.ItemID);
                    if (vinfo2 != null)
                    {
                        m_ShouHu2.SetActive(true);

                        CItem temp = new CItem();
                        temp.ItemId = vinfo2.Id;
                        // The second offer's preview item is marked as bound.
                        temp.BindFlag = true;
                        CheckAndAddComp<UIItemCtrl>(m_ShouHu2.transform.Find("Item").gameObject, true).ChangeItem(temp);
                        m_ShouHu2.transform.Find("NameLabel").GetComponent<UILabel>().text = vinfo2.Name;

                        m_ShouHu2.transform.Find("CoinIcon").GetComponent<UISprite>().spriteName = Utils.GetMoneyIcon((MONEYTYPE)vShopInfo2.GoldType);
                        m_ShouHu2.transform.Find("CoinLabel").GetComponent<UILabel>().text = vShopInfo2.PayGold.ToString();
                    }
                }

                m_ShouHuNoneTitle.text = StrDictionary.GetClientDictionaryString(50035);

                // Written directly on opening, since Update only rewrites these labels when the
                // flag changes state.
                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.Mission_Flag_NoLoseExp))
                {
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, "0");
                }
                else
                {
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                }
                m_ShouHuNoneBottom.text = StrDictionary.GetClientDictionaryString(50038);
            }
            else
            {
                m_ShouHuNone.SetActive(false);
                m_ShouHuExist.SetActive(true);

                Tab_CommonItem vinfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_BestShouHuItemId);
                if (vinfo != null)
                {
                    m_ShouHu0.SetActive(true);

                    CItem temp = new CItem();
                    temp.ItemId = vinfo.Id;
                    CheckAndAddComp<UIItemCtrl>(m_ShouHu0.transform.Find("Item").gameObject, true).ChangeItem(temp);

                    // Shows the best rate found by the scan above.
                    m_ShouHu0.transform.Find("DescLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003017, m_BestShouHuRate);
                }

                m_ShouHuExistTitle.text = StrDictionary.GetClientDictionaryString(50039);

                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.Mission_Flag_NoLoseExp))
                {
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, "0");
                }
                else
                {
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                }
                m_ShouHuExistBottom.text = StrDictionary.GetClientDictionaryString(50038);
            }
        }
    }

    public void OnClickOpShouHu1Btn(int index)// 点击挂机修炼经验守护1按钮
    {
        CG_ExpShouHu_Ask send = new CG_ExpShouHu_Ask();
        // The shop entry ID goes into ItemGuid, with Type 0; the index argument is not read.
        send.ItemGuid = m_ExpShouHuShopItemIdArray[0];
        send.Type = 0;

        NetworkSystem.Instance.SendMessage(send);
    }

    public void OnClickOpShouHu2Btn(int index)// 点击挂机修炼经验守护2按钮
    {
        CG_ExpShouHu_Ask send = new CG_ExpShouHu_Ask();
        send.ItemGuid = m_ExpShouHuShopItemIdArray[1];
        send.Type = 0;

        NetworkSystem.Instance.SendMessage(send);
    }

    /// <summary>
    /// Uses m_BestShouHuItemId from the last type 5 opening, finds the first backpack item with
    /// that ID that is still active and sends its guid with Type 1. Nothing is sent if none is
    /// found, e.g. when the item has expired since the panel opened.
    /// </summary>
    public void OnClickOpShouHu0Btn()// 点击守护的广场显示按钮
    {
        CItemContainer vCItemContainer = GameManager.gameManager.PlayerDataPool.BackPack;
        CItem vCItem2 = null;
        for (int i = 0; i < vCItemContainer.ItemList.Count; i++)
        {
            if (vCItemContainer.ItemList[i] != null && vCItemContainer.ItemList[i].ItemId == m_BestShouHuItemId)
            {
                if (vCItemContainer.ItemList[i].ActiveTime >= ServerTimeHelper.CurServerTime)// 是否在有效时间内
                {
                    vCItem2 = vCItemContainer.ItemList[i];
                    break;
                }
            }
        }

        if (vCItem2 != null)
        {
            CG_ExpShouHu_Ask vCG_ExpShouHu_Ask = new CG_ExpShouHu_Ask();
            vCG_ExpShouHu_Ask.ItemGuid = vCItem2.ItemGuid;
            vCG_ExpShouHu_Ask.Type = 1;
            NetworkSystem.Instance.SendMessage(vCG_ExpShouHu_Ask);
        }
    }

    /// <summary>
    /// Waits ten seconds, then closes the ExpCSUI.
    /// </summary>
    private IEnumerator CloseEndUI()
    {
        yield return new WaitForSeconds(10f);
        UIManager.CloseUI(UIInfo.ExpCSUI);
    }

    /// <summary>
    /// Toggles coin one and forces coin two off, so at most one coin is active and both can be off.
    /// </summary>
    public void OnClickCoinOneBtn()
    {
        m_CoinOne.SetActive(!m_CoinOne.activeSelf);

        if (m_CoinTwo.activeSelf)
        {
            m_CoinTwo.SetActive(false);
        }
    }

    public void OnClickCoinTwoBtn()
    {
        m_CoinTwo.SetActive(!m_CoinTwo.activeSelf);

        if (m_CoinOne.activeSelf)
        {
            m_CoinOne.SetActive(false);
        }
    }

    /// <summary>
    /// Coin one sends Type 2 and coin two Type 1; with neither active no message is sent.
    /// </summary>
    public void OnClickOkBtn()
    {
        UIButton.lastClickTime = 0;
        CG_ExpEncourage_Ask vCG_ExpEncourage_Ask = new CG_ExpEncourage_Ask();
        if (m_CoinOne.activeSelf)
        {
            vCG_ExpEncourage_Ask.Type = 2;
            NetworkSystem.Instance.SendMessage(vCG_ExpEncourage_Ask);
        }
        else if (m_CoinTwo.activeSelf)
        {
            vCG_ExpEncourage_Ask.Type = 1;
            NetworkSystem.Instance.SendMessage(vCG_ExpEncourage_Ask);
        }
    }

    /// <summary>
    /// Sends Type 3 whichever coin is selected.
    /// </summary>
    public void OnClickCancelBtn()
    {
        UIButton.lastClickTime = 0;
        CG_ExpEncourage_Ask vCG_ExpEncourage_Ask = new CG_ExpEncourage_Ask();
        vCG_ExpEncourage_Ask.Type = 3;
        NetworkSystem.Instance.SendMessage(vCG_ExpEncourage_Ask);
    }

    public void OnClickCloseBtn()// 点击关闭按钮
    {
        UIManager.CloseUI(UIInfo.ExpCSUI);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void OnClickQuitBtn()// 点击退出按钮
    {
        UIManager.CloseUI(UIInfo.ExpCSUI);
        // Closes the panel and makes the main player leave the copy scene.
        Singleton<ObjManager>.Instance.MainPlayer.QuitCopyScene();
    }

    /// <summary>
    /// Static entry point: forwards the first parameter as the Event_OpenExpCSUI payload, which
    /// reaches the registered OpenExpCSUI handler.
    /// </summary>
    public static void OnOpenExpCSUI(bool bSync, object[] vParam)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_OpenExpCSUI, vParam[0]);
    }

    /// <summary>
    /// Maps 1 to the coin one toggle and 2 to the coin two toggle; because both toggle, switching
    /// to the type already selected deselects it. Other values are ignored.
    /// </summary>
    public void SwitchEncourageType(int type)
    {
        if (type == 1)
        {
            OnClickCoinOneBtn();
        }
        else if (type == 2)
        {
            OnClickCoinTwoBtn();
        }
    }

    /// <summary>
    /// Hides all three sections while the window itself stays open.
    /// </summary>
    public void CloseExpSubUI()
    {
        m_Encourage.SetActive(false);
        m_Potion.SetActive(false);
        m_ShouHu.SetActive(false);
    }

    /// <summary>
    /// Effect group names removed in OnDisable.
    /// </summary>
    private const string BestRecordEffectName = "BG_UI_jingyanjiesuan_01";
    private const string WinEffectName = "BG_ui_fuben_shengli_01";
}
