/*
 * Shows a confirmation panel for one world boss and either sends the player to that boss's scene
 * or asks the server to reset a scene point. The static OnShowUI and OnShowUIWithDel callbacks
 * fire events, and InitPanel or InitPanelWithDel receives them and stores the target in vData. The
 * reset-mode handler is stored in Del. ShowEnterCopyScenePanel redraws the cost-item row and any
 * gold shortfall from vData; it runs again on each backpack update. The OK button either calls Del
 * or runs GotoBossScene, which checks level, items and money, an exit prompt and fatigue before
 * calling WorldBossData.ExitSceneGotoBoss.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

internal class TipGotoWorldBossUILogic : ComponentBase
{
    /// <summary>
    /// Receives a Tab_WorldBoss id. An instance stored in Del takes over the OK button.
    /// </summary>
    public delegate void OnOkBtnClick(int nId);

    /// <summary>
    /// These four widgets are public, but Awake always overwrites them from the attribute list.
    /// </summary>
    public UILabel CSDesc = null;
    public UILabel CSNeedItemDesc = null;
    public UIItemCtrl CSItemCtrl = null;
    public UILabel CSNeedMoneyDesc = null;

    /// <summary>
    /// Current target, whose IntParam is a Tab_WorldBoss id. It stays null until an open event
    /// arrives, and both redraw methods return early while it is null.
    /// </summary>
    private WorldBossData.PositionData vData = null;
    /// <summary>
    /// When non-null, OnEnterCopySceneBtnClick calls this instead of GotoBossScene.
    /// </summary>
    private OnOkBtnClick Del = null;

    /// <summary>
    /// The option row and its check mark; ShowPiaoMiaoOption makes the row visible only for the
    /// DaXueMo boss type.
    /// </summary>
    GameObject m_OptionLabel;
    GameObject m_OptionCheck;

    public override void Awake()
    {
        // Widgets are bound by position: game objects 0 to 6 and buttons 0 and 1. Reordering the
        // prefab's attribute list breaks these bindings.
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjectList = attrList.m_lstGameObj;
        CSDesc = gameObjectList[0].GetComponent<UILabel>();
        CSNeedItemDesc = gameObjectList[1].GetComponent<UILabel>();
        CSItemCtrl = CheckAndAddComp<UIItemCtrl>(gameObjectList[2]);
        CSNeedMoneyDesc = gameObjectList[3].GetComponent<UILabel>();
        UICommonTitle titleComp = CheckAndAddComp<UICommonTitle>(gameObjectList[4]);
        titleComp.Init(296, true, false, MONEYTYPE.MONEYTYPE_BOUND_GOLD, MONEYTYPE.MONEYTYPE_GOLD, MONEYTYPE.MONEYTYPE_BONDS);
        m_OptionLabel = gameObjectList[5];
        m_OptionCheck = gameObjectList[6];
        //进入
        UIButton closeButton = attrList.m_lstUIButton[0];
        // Button 0 is named closeButton, but it is wired to the enter handler, which is the OK
        // action.
        closeButton.onClick.Add(new EventDelegate(OnEnterCopySceneBtnClick));
        //option
        UIButton piaomiaoOptionButton = attrList.m_lstUIButton[1];
        piaomiaoOptionButton.onClick.Add(new EventDelegate(OnOptionBtnClick));
        // Event handlers are registered only after every widget is bound, so an open or item event
        // never reaches unbound labels.
        OnEnable();
    }

    /// <summary>
    /// Reads the shared WorldBossData from the player data pool on each access. The IsPiaoMiaoCount
    /// flag toggled here is the same state GotoBossScene reads.
    /// </summary>
    WorldBossData WorldBossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }


    public override void OnEnable()
    {
        // OnDisable removes these same three handlers with matching generic types, so a hidden
        // panel stops redrawing.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, OnItemChange);
        CEventManager.Instance.RegisterEvent<WorldBossData.PositionData>(EEventType.Event_OnOpenTipWorldBossUI, InitPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnOpenTipWorldBossUIWithDel, InitPanelWithDel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, OnItemChange);
        CEventManager.Instance.UnRegisterEvent<WorldBossData.PositionData>(EEventType.Event_OnOpenTipWorldBossUI, InitPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnOpenTipWorldBossUIWithDel, InitPanelWithDel);
    }

    private void InitPanel(WorldBossData.PositionData data)
    {
        // A normal open clears Del, so a previous reset-mode open cannot redirect the OK button.
        vData = data;
        Del = null;
        ShowEnterCopyScenePanel();
    }

    /// <summary>
    /// Sets Del so the OK button resets a scene point instead of entering the boss scene; a normal
    /// open through InitPanel clears it again.
    /// </summary>
    private void InitPanelWithDel(int nId)
    {
        // Only IntParam is filled. That is enough for the redraw and for OnDelScenePointClick,
        // which use only the id.
        vData = new WorldBossData.PositionData();
        vData.IntParam = nId;
        Del = new OnOkBtnClick(OnDelScenePointClick);
        ShowEnterCopyScenePanel();
    }

    private void OnItemChange()
    {
        // Keeps the owned count, the needed count and the gold text current when the backpack
        // changes.
        ShowEnterCopyScenePanel();
    }

    private void ShowEnterCopyScenePanel()
    {
        if (vData == null)
        {
            return;
        }
        Tab_WorldBoss BossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(vData.IntParam);
        if (BossData == null)
        {
            return;
        }
        // Class / 100 gives the boss type. For example, Class 412 gives 4, which is compared with
        // the EWorldBossType values. The literal 100 (Class 10000 to 10099) is handled together
        // with BlackEinst.
        int nBossClass = BossData.Class / 100;
        //先读取需求道具
        Tab_CommonItem NeedItem_TabData = DataInstance<Tab_CommonItem>.Instance.GetDataById(BossData.CostItemID);
        // If the cost item's row is missing, this whole item section is skipped and only the
        // option row below is refreshed.
        if (NeedItem_TabData != null)
        {
            // Types without a branch here leave CSDesc showing its previous text.
            if (nBossClass == (int)EWorldBossType.WorldBossType_LongPianZhiYi)
            {//龙骗之翼
                UIManager.SetLabel(CSDesc, StrDictionary.GetClientDictionaryString(11171));
            }
            else if (nBossClass == (int)EWorldBossType.WorldBossType_BlackEinst || nBossClass == 100)
            {//黑色爱因斯塔 双端黑爱
                UIManager.SetLabel(CSDesc, StrDictionary.GetClientDictionaryString(46002));
            }
            else if (nBossClass == (int)EWorldBossType.WorldBossType_DaXueMo)
            {//大雪墓
                UIManager.SetLabel(CSDesc, StrDictionary.GetClientDictionaryString(46205));
            }
            else if (nBossClass == (int)EWorldBossType.WorldBossType_YiLuoZhanJang)
            {//伊洛占将
                UIManager.SetLabel(CSDesc, StrDictionary.GetClientDictionaryString(46316));
            }
            else if (nBossClass == (int)EWorldBossType.WorldBossType_ShenShiKuangMai)
            {//神识矿脉
                UIManager.SetLabel(CSDesc, "[4E3831]" + StrDictionary.GetClientDictionaryString(30150016));
            }
            // Reuses the item object already held by the control, and creates one only the first
            // time.
            CItem mItem = CSItemCtrl.Item;
            if (mItem == null)
            {
                mItem = new CItem();
            }

            int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(BossData.CostItemID);
            // CostNum is the default requirement. Some types replace it with ItemNum from the
            // Tab_PackageUnlock row at base + that type's mission count. The bases are 2000 for
            // BlackEinst, 2100 for class 100, 4000 for DaXueMo, 5000 for YiLuoZhanJang and 7000
            // for ShenShiKuangMai. For example, DaXueMo with count 3 reads row 4003; if that row
            // is missing, CostNum stays.
            int nNeedItemCount = BossData.CostNum;

            if (nBossClass == (int)EWorldBossType.WorldBossType_BlackEinst || nBossClass == 100)
            {//黑色爱因斯塔 双端黑爱
                Tab_PackageUnlock tab_Package = null;
                // The -1 is always replaced, because the two inner branches match exactly the two
                // conditions of the outer if.
                int nDataId = -1;
                if (nBossClass == (int)EWorldBossType.WorldBossType_BlackEinst)
                {
                    int nCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMISSIONDATA_BOSS_MAIN);
                    nDataId = 2000 + nCount;
                }
                else if (nBossClass == 100)
                {
                    int nCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMISSIONDATA_BOSS_NEW_MAIN);
                    nDataId = 2100 + nCount;
                }
                tab_Package = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(nDataId);
                if (tab_Package != null)
                {
                    nNeedItemCount = tab_Package.ItemNum;
                }
            }
            else if (nBossClass == (int)EWorldBossType.WorldBossType_DaXueMo)
            {//大雪墓
                int nNewCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMISSIONDATA_BOSS_DAXUEMO_NEW_MAIN);
                Tab_PackageUnlock tab_package = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(4000 + nNewCount);
                if (tab_package != null)
                {
                    nNeedItemCount = tab_package.ItemNum;
                }
            }
            else if (nBossClass == (int)EWorldBossType.WorldBossType_YiLuoZhanJang)
            {//伊洛占将
                int nNewCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMISSIONDATA_BOSS_YILUOZHANJIANG_MAIN);
                Tab_PackageUnlock tab_package = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(5000 + nNewCount);
                if (tab_package != null)
                {
                    nNeedItemCount = tab_package.ItemNum;
                }
            }
            else if (nBossClass == (int)EWorldBossType.WorldBossType_ShenShiKuangMai)
            {//神识矿脉
                int nNewCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMissionDataId_World_Boss_ShenShiKuangMai_MainIndex);
                Tab_PackageUnlock tab_package = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(7000 + nNewCount);
                if (tab_package != null)
                {
                    nNeedItemCount = tab_package.ItemNum;
                }
            }

            // On a shortfall, the gold cost is MoneyCost × the missing count. For example,
            // MoneyCost 20, need 5 and have 2 gives 3 missing and 60 gold. The sound also plays on
            // redraws triggered by item updates.
            if (nItemCount < nNeedItemCount)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
                //不够判定是否购买
                int nNeedItemOtherCount = nNeedItemCount - nItemCount;
                CSNeedMoneyDesc.gameObject.SetActive(true);
                if (nBossClass == (int)EWorldBossType.WorldBossType_BlackEinst || nBossClass == 100)
                {//黑色爱因斯塔 双端黑爱
                    UIManager.SetLabel(CSNeedMoneyDesc, StrDictionary.GetClientDictionaryString(46004, (BossData.MoneyCost * nNeedItemOtherCount)));
                }
                else if (nBossClass == (int)EWorldBossType.WorldBossType_DaXueMo)
                {//大雪墓
                    UIManager.SetLabel(CSNeedMoneyDesc, StrDictionary.GetClientDictionaryString(46206, (BossData.MoneyCost * nNeedItemOtherCount)));
                }
                else if (nBossClass == (int)EWorldBossType.WorldBossType_YiLuoZhanJang)
                {//伊洛占将
                    UIManager.SetLabel(CSNeedMoneyDesc, StrDictionary.GetClientDictionaryString(46317, (BossData.MoneyCost * nNeedItemOtherCount)));
                }
                else if (nBossClass == (int)EWorldBossType.WorldBossType_LongPianZhiYi)
                {//龙骗之翼
                    // This string takes the same cost value twice.
                    UIManager.SetLabel(CSNeedMoneyDesc, StrDictionary.GetClientDictionaryString(2020203, (BossData.MoneyCost * nNeedItemOtherCount), (BossData.MoneyCost * nNeedItemOtherCount)));
                }
                else
                {//野外
                    // All remaining types use this string, ShenShiKuangMai included.
                    UIManager.SetLabel(CSNeedMoneyDesc, StrDictionary.GetClientDictionaryString(11164, (BossData.MoneyCost * nNeedItemOtherCount)));
                }
            }
            else
            {
                CSNeedMoneyDesc.gameObject.SetActive(false);
            }

            // The control shows the owned amount as the item count; the requirement is passed
            // separately through SetNeedCount.
            mItem.ItemId = BossData.CostItemID;
            mItem.ItemCount = nItemCount;

            CSItemCtrl.SetNeedCount(nNeedItemCount);

            CSItemCtrl.ChangeItem(mItem, Utils.GetBitNumOfItemShowTypeList(EShowItemSource.EShowItemSource_2018_WorldBoss));
            CSItemCtrl.SetBtnOnClickNoneBtn();
            string sNumber;
            // The needed number gets the first color tag when the player has too few items, and
            // the second otherwise.
            if (nItemCount < nNeedItemCount)
            {
                sNumber = "[F93F4C]" + nNeedItemCount;
            }
            else
            {
                sNumber = "[FBFFFF]" + nNeedItemCount;
            }
            UIManager.SetLabel(CSNeedItemDesc, StrDictionary.GetClientDictionaryString(46003, NeedItem_TabData.Name, sNumber));
        }

        //飘渺化神宫
        ShowPiaoMiaoOption();
    }
    //进入世界BOSS
    public void OnEnterCopySceneBtnClick()
    {
        // In reset mode, Del receives the boss id and the panel closes. The click sound and
        // GotoBossScene are skipped.
        if (Del != null)
        {
            Del(vData.IntParam);
            UIManager.CloseUI(UIInfo.TipGotoWorldBoss);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        GotoBossScene();
    }
    //关闭
    public void OnCloseEnterCopySceneBtnClick()
    {
        // Plays the click sound, then closes the panel.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(UIInfo.TipGotoWorldBoss);
    }

    //飘渺设置
    public void OnOptionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The shared flag is toggled only when the option row exists. The check mark is then
        // redrawn from the new value.
        if (m_OptionLabel != null)
        {
            WorldBossData.IsPiaoMiaoCount = !WorldBossData.IsPiaoMiaoCount;
            ShowOptionCheckUpdate();
        }
    }

    //根据boss类型显示飘渺界面
    void ShowPiaoMiaoOption()
    {
        if (m_OptionLabel == null)
        {
            return;
        }
        // The row is hidden and its text set before the data checks, so a missing vData, a missing
        // boss row or a non-DaXueMo type all leave it hidden.
        m_OptionLabel.SetActive(false);
        UILabel label = m_OptionLabel.GetComponent<UILabel>();
        label.text = StrDictionary.GetClientDictionaryString(46212);
        if (vData == null)
        {
            return;
        }
        Tab_WorldBoss BossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(vData.IntParam);
        if (BossData == null)
        {
            return;
        }
        int nBossClass = BossData.Class / 100;
        if (nBossClass == (int)EWorldBossType.WorldBossType_DaXueMo)
        {//大雪墓
            m_OptionLabel.SetActive(true);
            ShowOptionCheckUpdate();
        }
    }
    //根据数据显示check
    void ShowOptionCheckUpdate()
    {
        if (m_OptionCheck == null)
        {
            return;
        }
        // The check mark is visible exactly when IsPiaoMiaoCount is true.
        m_OptionCheck.SetActive(WorldBossData.IsPiaoMiaoCount);
    }

    void GotoBossScene()
    {
        // Depends on vData having been set by an open event. The OK handler calls this only when
        // Del is null.
        Tab_WorldBoss BossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(vData.IntParam);
        if (BossData == null)
        {
            return;
        }
        Tab_SceneClass _TabScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(BossData.SceneID);
        // The level gate applies only when the scene row exists. A missing row lets the player
        // pass this check.
        if (_TabScene != null && _TabScene.LevelLimit > GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level)
        {
            MessageTipManager.ShowTips(11002, Utils.GetLvlString(_TabScene.LevelLimit));
            return;
        }
        int nBossClass = BossData.Class / 100;
        int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(BossData.CostItemID);
        int nNeedItemCount = BossData.CostNum;
        // The requirement rules match the redraw, except that class 100 has no branch here, so its
        // requirement here is CostNum.
        if (nBossClass == (int)EWorldBossType.WorldBossType_BlackEinst)
        {//黑色爱因斯塔
            int nCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMISSIONDATA_BOSS_MAIN);
            Tab_PackageUnlock tab_Package = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(2000 + nCount);
            if (tab_Package != null)
            {
                nNeedItemCount = tab_Package.ItemNum;
            }
        }
        else if (nBossClass == (int)EWorldBossType.WorldBossType_DaXueMo)
        {//大雪墓
            int nNewCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMISSIONDATA_BOSS_DAXUEMO_NEW_MAIN);
            Tab_PackageUnlock tab_package = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(4000 + nNewCount);
            if (tab_package != null)
            {
                nNeedItemCount = tab_package.ItemNum;
            }
        }
        else if (nBossClass == (int)EWorldBossType.WorldBossType_YiLuoZhanJang)
        {//伊洛占将
            int nNewCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMISSIONDATA_BOSS_YILUOZHANJIANG_MAIN);
            Tab_PackageUnlock tab_package = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(5000 + nNewCount);
            if (tab_package != null)
            {
                nNeedItemCount = tab_package.ItemNum;
            }
        }
        else if (nBossClass == (int)EWorldBossType.WorldBossType_ShenShiKuangMai)
        {//神识矿脉
            int nNewCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMissionDataId_World_Boss_ShenShiKuangMai_MainIndex);
            Tab_PackageUnlock tab_package = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(7000 + nNewCount);
            if (tab_package != null)
            {
                nNeedItemCount = tab_package.ItemNum;
            }
        }
        int nVipLevel = GameManager.gameManager.PlayerDataPool.VipLvl;

        // On a shortfall, LongPianZhiYi first needs VIPLimit; below it, a recharge prompt opens
        // with that limit and the panel closes. Every type then compares gold plus bonds, without
        // bound gold, to MoneyCost × the missing count. Nothing is deducted here.
        if (nItemCount < nNeedItemCount)
        {
            if (BossData.Class / 100 == (int)EWorldBossType.WorldBossType_LongPianZhiYi)
            {
                if (nVipLevel < BossData.VIPLimit)
                {
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22003);//两个复合音效
                    UIManager.ShowUI(UIInfo.TipRecharge, TipRecharge.OnOpenUI, StrDictionary.GetClientDictionaryString(11175), BossData.VIPLimit);
                    UIManager.CloseUI(UIInfo.TipGotoWorldBoss);
                    return;
                }
            }
            PlayerData.MONEY Money = GameManager.gameManager.PlayerDataPool.Money;
            int nNeedItemOtherCount = nNeedItemCount - nItemCount;
            long lNum = Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_GOLD) + Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_BONDS);
            if (lNum < (BossData.MoneyCost * nNeedItemOtherCount))
            {
                UIManager.ShowUI(UIInfo.TipRecharge);
                UIManager.CloseUI(UIInfo.TipGotoWorldBoss);
                return;
            }
        }
        //OK
        Tab_SceneClass tab = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        // If the current scene has an exit text and IsNeedNotick agrees, an OK/Cancel box is shown
        // whose OK calls ExitSceneGotoBoss with vData. That route bypasses the DaXueMo fatigue
        // check below.
        if (tab != null && tab.ExitTextID > 0)
        {
            if (WorldBossData.IsNeedNotick(tab.SceneID, nVipLevel))
            {
                string strTips = StrDictionary.GetClientDictionaryString(tab.ExitTextID);
                MessageBoxLogic.OpenOKCancelBox(strTips, null,
                           WorldBossData.ExitSceneGotoBoss,
                           null,
                           vData, null,
                           NGUIText.Alignment.Left, -1, -1,
                           StrDictionary.GetClientDictionaryString(1672020),
                           StrDictionary.GetClientDictionaryString(1990002),
                     null);
                return;
            }
        }
        // DaXueMo checks fatigue unless IsPiaoMiaoCount is set. The cost defaults to 5 and takes
        // BossData.Tired otherwise; for example, Tired 8 gives 8. The method returns the current
        // count and sets the maximum through out; when current ≥ max, tip 46213 is shown and
        // travel stops.
        if (nBossClass == (int)EWorldBossType.WorldBossType_DaXueMo)
        {//大雪墓
            if (!WorldBossData.IsPiaoMiaoCount)
            {
                int nMaxTire = 0;
                int nCurUseTire = 5;//疲劳消耗默认为5点
                if (BossData.Tired != 5)
                {
                    nCurUseTire = BossData.Tired;
                }
                int nTire = WorldBossData.GetWorldBossTireCount(nCurUseTire,out nMaxTire);
                if (nTire >= nMaxTire)
                {
                    MessageTipManager.ShowTips(46213);
                    return;
                }
            }
        }

        // Reached only after every check above has passed.
        WorldBossData.ExitSceneGotoBoss(vData);
    }

    public static void OnShowUI(bool bSucc, object[] param)
    {
        // The as cast yields null for a non-PositionData argument. InitPanel then clears vData,
        // and the panel draws nothing. bSucc is ignored.
        CEventManager.Instance.FireEvent(EEventType.Event_OnOpenTipWorldBossUI, param[0] as WorldBossData.PositionData);
    }

    public static void OnShowUIWithDel(bool bSucc, object[] param)
    {
        // param[0] must be a boxed int; any other type throws InvalidCastException during
        // unboxing.
        CEventManager.Instance.FireEvent(EEventType.Event_OnOpenTipWorldBossUIWithDel, (int)param[0]);
    }

    private void OnDelScenePointClick(int nId)
    {
        // The panel closes before any check, so a failed funds check reports only through a tip.
        UIManager.CloseUI(UIInfo.TipGotoWorldBoss);
        Tab_WorldBoss BossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if (BossData == null)
        {
            return;
        }
        int nBaseDataId = 0;
        int nCount = 0;
        int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(BossData.CostItemID);
        int nConsumeNum = 0;
        // Only ShenShiKuangMai and YiLuoZhanJang set a base. Any other type looks up row 0 + 0 and
        // sends no message at the end.
        if (BossData.Class / 100 == (int)EWorldBossType.WorldBossType_ShenShiKuangMai)
        {//神识矿脉
            nBaseDataId = 7000;
            nCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMissionDataId_World_Boss_ShenShiKuangMai_MainIndex);
        }
        else if (BossData.Class / 100 == (int)EWorldBossType.WorldBossType_YiLuoZhanJang)
        {//伊洛占将
            nBaseDataId = 5000;
            nCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMISSIONDATA_BOSS_YILUOZHANJIANG_MAIN);
        }
        LogModule.DebugLog(nBaseDataId + "=======" + nCount);
        Tab_PackageUnlock tab_package = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(nBaseDataId + nCount);
        if (tab_package != null)
        {
            nConsumeNum = tab_package.ItemNum;
        }

        // With too few items, gold plus bonds must cover MoneyCost × the missing count. If it does
        // not, tip 3103 is shown and no request is sent.
        if (nItemCount < nConsumeNum)
        {
            PlayerData.MONEY Money = GameManager.gameManager.PlayerDataPool.Money;
            int nNeedItemOtherCount = nConsumeNum - nItemCount;
            long lNum = Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_GOLD) + Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_BONDS);
            if (lNum < (BossData.MoneyCost * nNeedItemOtherCount))
            {
                MessageTipManager.ShowTips(3103);
                return;
            }
        }
        //通知更新
        if (BossData.Class / 100 == (int)EWorldBossType.WorldBossType_ShenShiKuangMai)
        {//神识矿脉
            // The request message carries no fields, and no items or money are deducted on the
            // client here.
            CG_ResetShenShiKuangMaiScenePoint netSend = new CG_ResetShenShiKuangMaiScenePoint();
            NetworkSystem.Instance.SendMessage(netSend);
        }
        else if (BossData.Class / 100 == (int)EWorldBossType.WorldBossType_YiLuoZhanJang)
        {//伊洛占将
            CG_ResetYiLuoZhanTelvarelScenePoint netSend = new CG_ResetYiLuoZhanTelvarelScenePoint();
            NetworkSystem.Instance.SendMessage(netSend);
        }
    }
}
