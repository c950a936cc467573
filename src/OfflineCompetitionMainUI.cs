/*
 * Drives the offline arena screens. The main panel shows the player's best rank, current rank,
 * honor and remaining challenges, the reward for the current rank, and up to three opponents
 * rendered as 3D models. A separate reward panel has three tabs, each filled with reward rows.
 * Data arrives through CEventManager events registered in OnEnable: SyncArenaData fills the labels
 * and the reward row, then calls ShowRankPlayer, which rebuilds the opponent cards and models.
 * Player actions become CG_Arena_Ask messages told apart by Action (0, 1, 3, 4, 5), with Param
 * carrying a target guid or a reward row's RankMin. The main panel opens the reward panel and then
 * fires Event_OfflineCompetitionRewardShowPanel, so the panel's SwitchPanel selects the matching
 * tab.
 */
using UnityEngine;
using Games.Item;
using Shark;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using Games.FakeObject;
using System.Linq;
using System;

public class OfflineCompetitionMainUI : ComponentBase
{
    private UICommonTitle m_title = null;
    private GameObject m_itemPre = null;
    private GameObject m_RewardItemRoot = null;
    private GameObject m_playerShowRoot = null;
    private GameObject m_noRankTip = null;
    private UILabel m_myTopRank = null;
    private UILabel m_myRank = null;
    private UILabel m_rongYu = null;
    private UILabel m_challengeCount = null;
    /// <summary>
    /// Computed once in Awake and passed to every UIItemCtrl.ChangeItem call in the current-rank
    /// reward row.
    /// </summary>
    private int m_BitNum = 0;

    UIGrid m_playerShowGrid = null;
    UIGrid m_rankRewardItemGrid = null;

    UIButton m_TopThreeBtn = null;
    UIButton m_BackChallengeBtn = null;
    UIButton m_ChangeBtn = null;

    UITexture ShowTexture = null;

    /// <summary>
    /// Owns the opponent models in the scene. It is created in Awake, and ShowRankPlayer,
    /// SetFakeObj and DeleteFakeObj all depend on Awake having run first.
    /// </summary>
    private OfflineCompetitionFakeObject offlineCompetitionFakeObject = null;

    /// <summary>
    /// Binds widgets by fixed position in the attribute lists, so the prefab's list order must
    /// match these indices: eight buttons, four labels, five objects and one texture. The title is
    /// initialised at once with its title id and three currency types.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjList = attrList.m_lstGameObj;
        m_title = this.CheckAndAddComp<UICommonTitle>(gameObjList[0]);
        m_title.Init(845, true, false, MONEYTYPE.MONEY_BIND_COPPER, MONEYTYPE.MONEY_RONGYU, MONEYTYPE.MONEY_GOLD);
        m_itemPre = gameObjList[1];
        m_RewardItemRoot = gameObjList[2];
        m_rankRewardItemGrid = m_RewardItemRoot.GetComponent<UIGrid>();
        m_playerShowRoot = gameObjList[3];
        m_playerShowGrid = m_playerShowRoot.GetComponent<UIGrid>();
        m_noRankTip = gameObjList[4];

        List<UILabel> lstLabel = attrList.m_lstLabel;
        m_myTopRank = lstLabel[0];
        m_myRank = lstLabel[1];
        m_rongYu = lstLabel[2];
        m_challengeCount = lstLabel[3];

        ShowTexture = attrList.m_lstTexture[0];

        List<UIButton> lstButton = attrList.m_lstUIButton;
        // Button 0 is the only button not kept in a field, since nothing toggles it later; it only
        // opens the buy-count window.
        lstButton[0].onClick.Add(new EventDelegate(OnChallengeCountAddBtnClick));
        m_TopThreeBtn = lstButton[1];
        m_TopThreeBtn.onClick.Add(new EventDelegate(OnTopThreeBtnClick));
        lstButton[2].onClick.Add(new EventDelegate(OnRongYuShopBtnClick));
        lstButton[3].onClick.Add(new EventDelegate(OnRankRewardBtnClick));
        lstButton[4].onClick.Add(new EventDelegate(OnTopRankRewardBtnClick));
        lstButton[5].onClick.Add(new EventDelegate(OnTiaoZhanJiLuBtnClick));
        m_ChangeBtn = lstButton[6];
        m_ChangeBtn.onClick.Add(new EventDelegate(OnChangeBtnClick));
        m_BackChallengeBtn = lstButton[7];
        m_BackChallengeBtn.onClick.Add(new EventDelegate(OnBackChallengeBtnClick));
    }
    public override void Awake()
    {
        // The order matters. InitInspector must run before ShowTexture is assigned, and the fake
        // object must exist before OnEnable calls SetFakeObj.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(22010);
        InitInspector();
        offlineCompetitionFakeObject = new OfflineCompetitionFakeObject();
        offlineCompetitionFakeObject.InitOfflineCompetitionFakeObject(GameManager.gameManager.ActiveScene.OfflineCompetitionFakeObjTrans, false);
        // The UITexture displays whatever the fake-object root's camera renders into its target
        // texture, which is how the 3D opponent models appear inside the UI.
        ShowTexture.mainTexture = GameManager.gameManager.ActiveScene.OfflineCompetitionFakeObjRoot.GetComponent<Camera>().targetTexture;
        // This request goes out before OnEnable below registers the sync handlers.
        AskData();
        OnEnable();
    }
    void AskData()
    {
        // Action 0 with no Param is the request sent once from Awake.
        CG_Arena_Ask msg = new CG_Arena_Ask();
        msg.Action = 0;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public override void OnEnable()
    {
        // Each RegisterEvent here has a matching UnRegisterEvent in OnDisable with the same
        // handler. Adding a handler means adding it in both places.
        CEventManager.Instance.RegisterEvent(EEventType.Event_OfflineCompetitionSyncData, SyncArenaData);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OfflineCompetitionTopThreeData, ShowRankPlayer);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OfflineCompetitionBuyTicketRet, RefreshCount);
        SetFakeObj(true);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OfflineCompetitionSyncData, SyncArenaData);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OfflineCompetitionTopThreeData, ShowRankPlayer);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OfflineCompetitionBuyTicketRet, RefreshCount);
        SetFakeObj(false);
    }

    public override void OnDestroy()
    {
        // OnDisable is called explicitly so the handlers are removed and the models hidden before
        // DeleteFakeObj removes every model.
        OnDisable();
        DeleteFakeObj();
    }
    void RefreshCount()
    {
        // The limit is 5 plus bought tickets, and the label shows remaining over limit. With
        // Ticket 2 and Challenges 3 the limit is 7 and the text reads 4/7. SyncArenaData repeats
        // the same calculation.
        int countLimt = 5 + GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.Ticket;
        m_challengeCount.text= (countLimt - GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.Challenges).ToString() + "/" + countLimt;
    }

    void SyncArenaData()
    {
        // Only values from 1 to 3000 are shown as numbers. Zero, negative or larger values show
        // the dictionary fallback string instead, and the current rank below gets the same range
        // check.
        if (GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.RecordHigh > 0&&GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.RecordHigh <= 3000)
        {
            m_myTopRank.text = GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.RecordHigh.ToString();
        }
        else
        {
            m_myTopRank.text = StrDictionary.GetClientDictionaryString(1669185);
        }
        // With a rank in range, the no-rank tip is hidden and the reward row shown. Otherwise the
        // row is hidden and its children are left as they were.
        if (GameManager.gameManager.PlayerDataPool.OfflineCompetionCurRank > 0&&GameManager.gameManager.PlayerDataPool.OfflineCompetionCurRank <= 3000)
        {
            m_myRank.text = GameManager.gameManager.PlayerDataPool.OfflineCompetionCurRank.ToString();
            m_noRankTip.SetActive(false);
            m_RewardItemRoot.SetActive(true);
            // Picks the first RewardType 1 row whose inclusive RankMin..RankMax range contains the
            // current rank. For example, rank 15 matches a row of 11..20 and the loop breaks. If
            // no row matches, the reward root stays active with whatever children it showed
            // before.
            List<Tab_ArenaReward> lstTab = DataInstance<Tab_ArenaReward>.Instance.ListData;
            for (int i = 0; i < lstTab.Count; i++)
            {
                if (lstTab[i].RewardType != 1)
                    continue;
                if (GameManager.gameManager.PlayerDataPool.OfflineCompetionCurRank < lstTab[i].RankMin)
                    continue;
                if (GameManager.gameManager.PlayerDataPool.OfflineCompetionCurRank > lstTab[i].RankMax)
                    continue;
                // ItemIdList and ItemCountList are read as parallel lists with the same index.
                // Children are reused in order for each positive item id, a new child is created
                // from the prefab only when they run out, and leftover children are hidden.
                int itemCount = 0;
                for (int j = 0; j < lstTab[i].ItemIdList.Count; j++)
                {
                    if (lstTab[i].ItemIdList[j] > 0)
                    {
                        GameObject item;
                        if (itemCount < m_RewardItemRoot.transform.childCount)
                        {
                            item = m_RewardItemRoot.transform.GetChild(itemCount).gameObject;
                        }
                        else
                        {
                            item = NGUITools.AddChild(m_RewardItemRoot, m_itemPre);
                        }
                        if (!item.activeSelf)
                        {
                            item.SetActive(true);
                        }
                        ++itemCount;

                        // A new CItem per reward carries only the id and count needed for display.
                        CItem tempItem = new CItem();
                        tempItem.ItemId = lstTab[i].ItemIdList[j];
                        tempItem.ItemCount = lstTab[i].ItemCountList[j];
                        UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(item);
                        itemCtrl.ChangeItem(tempItem, m_BitNum);
                        itemCtrl.SetBtnOnClickNoneBtn();
                    }
                }
                // Children past the last filled one are hidden, so a reward shorter than the
                // previous one shows no leftover items.
                for (int k = itemCount; k < m_RewardItemRoot.transform.childCount; k++)
                {
                    m_RewardItemRoot.transform.GetChild(k).gameObject.SetActive(false);
                }
                // The grid must be repositioned after children are activated or hidden, so the
                // visible items are laid out without gaps.
                m_rankRewardItemGrid.Reposition();
                break;
            }

        }
        else
        {
            m_myRank.text = StrDictionary.GetClientDictionaryString(1669185);
            m_noRankTip.SetActive(true);
            m_RewardItemRoot.SetActive(false);
        }
        // Honor and the challenge count are refreshed on every sync, whatever the rank.
        m_rongYu.text = GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.Honor.ToString();
        int countLimt = 5 + GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.Ticket;
        m_challengeCount.text = (countLimt-GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.Challenges).ToString() + "/" + countLimt;
        // Ends by rebuilding the opponent cards, so every sync also refreshes the models.
        ShowRankPlayer();
    }
    void ShowRankPlayer()
    {
        // More than three entries in OfflineCompetionRankList selects the opponent view: the
        // top-three button, change button and PK buttons show, the back button hides, and the fake
        // object is set up with false. Three or fewer entries reverse all of this and pass true.
        if (GameManager.gameManager.PlayerDataPool.OfflineCompetionRankList.Count > 3)
        {
            m_TopThreeBtn.gameObject.SetActive(true);
            m_BackChallengeBtn.gameObject.SetActive(false);
            offlineCompetitionFakeObject.InitOfflineCompetitionFakeObject(GameManager.gameManager.ActiveScene.OfflineCompetitionFakeObjTrans, false);
        }
        else
        {
            m_TopThreeBtn.gameObject.SetActive(false);
            m_BackChallengeBtn.gameObject.SetActive(true);
            offlineCompetitionFakeObject.InitOfflineCompetitionFakeObject(GameManager.gameManager.ActiveScene.OfflineCompetitionFakeObjTrans, true);
        }
        // Walks the fixed card children rather than the list. Cards beyond the list length are
        // hidden, and list entries beyond the child count are not shown.
        for (int i = 0; i < m_playerShowRoot.transform.childCount; i++)
        {
            if (i < GameManager.gameManager.PlayerDataPool.OfflineCompetionRankList.Count)
            {
                if (!m_playerShowRoot.transform.GetChild(i).gameObject.activeSelf)
                {
                    m_playerShowRoot.transform.GetChild(i).gameObject.SetActive(true);
                }
                SMDArenaRankUnit showRank = GameManager.gameManager.PlayerDataPool.OfflineCompetionRankList[i];
                // With more than three entries, the third card shows entry 3 instead of entry 2.
                // For four entries and three cards, the cards show entries 0, 1 and 3.
                if(GameManager.gameManager.PlayerDataPool.OfflineCompetionRankList.Count > 3)
                {
                    if(i == 2)
                    {
                        showRank = GameManager.gameManager.PlayerDataPool.OfflineCompetionRankList[i+1];
                    }
                }
                OfflineCompetitionPlayerShowItem showItemCtrl = this.CheckAndAddComp<OfflineCompetitionPlayerShowItem>(m_playerShowRoot.transform.GetChild(i).gameObject);
                showItemCtrl.Init(showRank, GameManager.gameManager.PlayerDataPool.OfflineCompetionRankList.Count > 3);
                // The rank entry is copied field by field into a TeamMemberUnit, and the model in
                // slot i is built from it, so card i and model i describe the same entry.
                TeamMemberUnit unit = new TeamMemberUnit();
                unit.CharGuid = showRank.Guid;
                unit.Combat = showRank.CombatPower;
                unit.Name = showRank.Name;
                unit.IsRobot = showRank.Robot;
                unit.Sex = showRank.Gender;
                unit.MenPai = showRank.Menpai;
                unit.WingId = showRank.WingId;
                unit.AvatarColorInfo = showRank.AvatarColorInfo;
                unit.WeaponId = showRank.WeaponModelID;
                unit.HairId = showRank.HairModelID;
                unit.ClothId = showRank.ClothModelID;
                unit.Realm = showRank.realmBigLevel;
                ShowMemberModel(i,unit);
            }
            else
            {
                m_playerShowRoot.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        m_playerShowGrid.Reposition();
        // The change button is visible only in the more-than-three case, matching the PK buttons.
        m_ChangeBtn.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.OfflineCompetionRankList.Count > 3);
    }

    void ShowMemberModel(int nPos,TeamMemberUnit vUnit)
    {
        if (vUnit == null)
        {
            return;
        }
        offlineCompetitionFakeObject.InitOfflineCompetitionModel(nPos,vUnit);
    }

    void DeleteMemberModel(int nPos)
    {
        offlineCompetitionFakeObject.DeleteOfflineCompetitionMemberModel(nPos);
    }

    /// <summary>
    /// Toggles the scene's fake object, the UITexture showing its camera, and all models together.
    /// OnEnable passes true and OnDisable passes false.
    /// </summary>
    void SetFakeObj(bool nActive)
    {
        if (nActive)
        {
            GameManager.gameManager.ActiveScene.ShowOfflineCompetitionFakeObj();
            ShowTexture.gameObject.SetActive(true);
            offlineCompetitionFakeObject.SetAllModel(true);
        }else
        {
            GameManager.gameManager.ActiveScene.HideOfflineCompetitionFakeObj();
            ShowTexture.gameObject.SetActive(false);
            offlineCompetitionFakeObject.SetAllModel(false);
        }
    }

    /// <summary>
    /// Hides everything first, then deletes all models. It is called only from OnDestroy.
    /// </summary>
    void DeleteFakeObj()
    {
        SetFakeObj(false);
        offlineCompetitionFakeObject.DeleteAllModel();
    }
    void OnChallengeCountAddBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Returns if the buy-count window is already open, so repeated clicks do not open it
        // twice.
        if (UIManager.GetUIByUIInfo(UIInfo.BuyOfflineCompetitionCountUI) != null)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.BuyOfflineCompetitionCountUI);
    }
    void OnTopThreeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_Arena_Ask msg = new CG_Arena_Ask();
        // Action 5 is sent with no Param.
        msg.Action = 5;
        NetworkSystem.Instance.SendMessage(msg);
    }
    void OnRongYuShopBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }
    void OnRankRewardBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The open callback fires Event_OfflineCompetitionRewardShowPanel with 0, which
        // OfflineCompetitionRankRewardShowPanel.SwitchPanel handles by selecting its first tab.
        // OnTopRankRewardBtnClick does the same with 1.
        UIManager.ShowUI(UIInfo.OfflineCompetitionRankRewardShowPanel, new UILoadTask.OnOpenUIDelegate(
            delegate (bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_OfflineCompetitionRewardShowPanel, 0);
            }));
    }
    void OnTopRankRewardBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(UIInfo.OfflineCompetitionRankRewardShowPanel, new UILoadTask.OnOpenUIDelegate(
            delegate (bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_OfflineCompetitionRewardShowPanel, 1);
            }));
    }
    void OnTiaoZhanJiLuBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Returns if the record panel is already open, so repeated clicks do not open it twice.
        if (UIManager.GetUIByUIInfo(UIInfo.OfflineCompetitionRecordPanel) != null)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.OfflineCompetitionRecordPanel);
    }

    void OnChangeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_Arena_Ask msg = new CG_Arena_Ask();
        // Sends the same Action 1 as OnBackChallengeBtnClick. ShowRankPlayer shows these two
        // buttons in opposite cases, so only one of them is visible at a time.
        msg.Action = 1;
        NetworkSystem.Instance.SendMessage(msg);
    }
    void OnBackChallengeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_Arena_Ask msg = new CG_Arena_Ask();
        msg.Action = 1;
        NetworkSystem.Instance.SendMessage(msg);
    }
}

/// <summary>
/// One opponent card: it shows an entry's rank, name and combat power, and its PK button asks to
/// fight that entry.
/// </summary>
public class OfflineCompetitionPlayerShowItem : ComponentBase
{
    /// <summary>
    /// Stays -1 until Init runs, so OnPKBtnClick sends nothing for a card that was never
    /// initialised.
    /// </summary>
    long targetGuid = -1L;
    bool isRobot = false;
    private UILabel m_rank = null;
    private UILabel m_name = null;
    private UILabel m_combatPower = null;
    private UIButton m_pkBtn = null;

    UIModel m_cardModel = null;
    long m_targetPower = 0L;

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_cardModel = this.CheckAndAddComp<UIModel>(attrList.m_lstGameObj[0]);
        List<UILabel> lstLabel = attrList.m_lstLabel;
        m_rank = lstLabel[0];
        m_name = lstLabel[1];
        m_combatPower = lstLabel[2];
        m_pkBtn = attrList.m_lstUIButton[0];
        m_pkBtn.onClick.Add(new EventDelegate(OnPKBtnClick));
    }
    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {

    }

    public override void OnDisable()
    {
    }

    /// <summary>
    /// The rank text is a dictionary format filled with the entry's rank. The raw combat power is
    /// kept in m_targetPower for the comparison in OnPKBtnClick. ShowRankPlayer passes false for
    /// isShowPKBtn when it has three or fewer entries.
    /// </summary>
    public void Init(SMDArenaRankUnit rankUnit,bool isShowPKBtn = true)
    {
        targetGuid = rankUnit.Guid;
        isRobot = rankUnit.Robot;
        m_rank.text = StrDictionary.GetClientDictionaryString(71410, rankUnit.Rank);
        m_name.text = rankUnit.Name;
        m_combatPower.text = Utils.GetCombatString(rankUnit.CombatPower);
        m_targetPower = rankUnit.CombatPower;
        m_pkBtn.gameObject.SetActive(isShowPKBtn);
    }

    void OnPKBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // If the player's CombatValue is below the target's power, a confirm box opens with AskPK
        // passed in as a callback; otherwise AskPK runs at once. For example, 9000 against 12000
        // asks first, while 12000 against 12000 sends directly.
        if (targetGuid > 0)
        {
            if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue < m_targetPower)
            {
                string answer1 = StrDictionary.GetClientDictionaryString(71418);
                MessageBoxLogic.OpenOKCancelBox(answer1, null, AskPK, null, null, null, NGUIText.Alignment.Center, -1, -1,
                    StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
            }
            else
            {
                AskPK(null);
            }
        }
    }
    /// <summary>
    /// The param is ignored. Action 3 carries the stored target guid in Param.
    /// </summary>
    void AskPK(object param)
    {
        CG_Arena_Ask msg = new CG_Arena_Ask();
        msg.Action = 3;
        msg.Param = targetGuid;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
/// <summary>
/// Reward panel with three tabs. A tab's index maps to RewardType index + 1, so tab 0 lists type 1
/// rows, tab 1 lists type 2 rows and tab 2 lists type 3 rows.
/// </summary>
public class OfflineCompetitionRankRewardShowPanel : ComponentBase
{
    private GameObject m_rankRewardBtn = null;
    private GameObject m_topRankRewardBtn = null;
    private GameObject m_challengeRewardBtn;
    private GameObject m_grid = null;
    private GameObject m_rewardItem = null;
    private UICommonTitle m_title = null;

    /// <summary>
    /// The currently highlighted tab. It is null until the first click or SwitchPanel call, and is
    /// used to unhighlight the old tab when a new one is chosen.
    /// </summary>
    private GameObject m_lastSelectBtn;

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjList = attrList.m_lstGameObj;
        m_rankRewardBtn = gameObjList[0];
        m_topRankRewardBtn = gameObjList[1];
        m_challengeRewardBtn = gameObjList[2];
        m_grid = gameObjList[3];
        m_rewardItem = gameObjList[4];
        m_title = this.CheckAndAddComp<UICommonTitle>(gameObjList[5]);
        m_title.Init(846, true, false, MONEYTYPE.MONEY_BIND_COPPER, MONEYTYPE.MONEY_RONGYU, MONEYTYPE.MONEY_GOLD);
        // All three tabs share OnTableItemClick, which tells them apart by parsing the
        // GameObject's name as an integer. Each tab object's name must therefore be its index.
        UIEventListener.Get(m_rankRewardBtn).onClick = OnTableItemClick;
        UIEventListener.Get(m_topRankRewardBtn).onClick = OnTableItemClick;
        UIEventListener.Get(m_challengeRewardBtn).onClick = OnTableItemClick;
        // All tabs start unselected. Awake then fills tab 0's list, but no tab is highlighted
        // until SwitchPanel or a click.
        SetTableState(m_rankRewardBtn);
        SetTableState(m_topRankRewardBtn);
        SetTableState(m_challengeRewardBtn);
    }
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        // Runs after OnEnable has registered the handlers, so tab 0 is filled even if no switch
        // event ever arrives.
        SetIndex(0);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OfflineCompetitionRewardShowPanel, SwitchPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OfflineCompetitionUpdatePanelAfterGetReward, UpdataPanelAfterGetReward);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OfflineCompetitionRewardShowPanel, SwitchPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OfflineCompetitionUpdatePanelAfterGetReward, UpdataPanelAfterGetReward);
    }

    void OnTableItemClick(GameObject go)
    {
        // A click on the already selected tab returns before the sound plays. A name that does not
        // parse returns after the sound but before any highlight changes.
        if (m_lastSelectBtn == go)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int index = 0;
        if (!int.TryParse(go.name, out index))
        {
            return;
        }
        SetTableState(go, true);
        if (m_lastSelectBtn != null)
        {
            SetTableState(m_lastSelectBtn);
        }
        m_lastSelectBtn = go;
        SetIndex(index);
    }

    void SwitchPanel(int index)
    {
        // Driven by the event the main panel fires. Unlike OnTableItemClick, it does not skip the
        // current tab, so the list is always rebuilt. An index outside 0..2 changes no highlight,
        // and SetIndex then only repositions.
        switch (index)
        {
            case 0:
                SetTableState(m_rankRewardBtn, true);
                if (m_lastSelectBtn != null)
                {
                    if (m_lastSelectBtn != m_rankRewardBtn)
                    {
                        SetTableState(m_lastSelectBtn);
                    }
                }
                m_lastSelectBtn = m_rankRewardBtn;
                break;
            case 1:
                SetTableState(m_topRankRewardBtn, true);
                if (m_lastSelectBtn != null)
                {
                    if (m_lastSelectBtn != m_topRankRewardBtn)
                    {
                        SetTableState(m_lastSelectBtn);
                    }
                }
                m_lastSelectBtn = m_topRankRewardBtn;
                break;
            case 2:
                SetTableState(m_challengeRewardBtn, true);
                if (m_lastSelectBtn != null)
                {
                    if (m_lastSelectBtn != m_challengeRewardBtn)
                    {
                        SetTableState(m_lastSelectBtn);
                    }
                }
                m_lastSelectBtn = m_challengeRewardBtn;
                break;
        }
        SetIndex(index);
    }
    void UpdataPanelAfterGetReward()
    {
        // Rebuilds tab 1 without resetting the grid or scroll view, so the list stays where the
        // player had scrolled after a claim.
        SetIndex(1, false);
    }
    void SetTableState(GameObject go, bool isClick = false)
    {
        // A missing UnSelectedBg or SelectedBg child is ignored. isClick false shows the
        // unselected background and hides the selected one.
        Transform tran = go.transform.Find("UnSelectedBg");
        if (tran != null)
        {
            tran.gameObject.SetActive(!isClick);
        }
        tran = go.transform.Find("SelectedBg");
        if (tran != null)
        {
            tran.gameObject.SetActive(isClick);
        }
    }
    void SetTableRedPoint(GameObject go, bool isActive)
    {
        Transform tran = go.transform.Find("RedPoint");
        if (tran != null)
        {
            tran.gameObject.SetActive(isActive);
        }
    }

    void SetIndex(int index,bool isRePositino = true)
    {
        // Fills m_grid with one OfflineCompetitionRankRewardShowItem per matching table row.
        // Children are reused in order, new ones are added from m_rewardItem when needed, and the
        // rest are hidden. Tabs 0 and 1 pass the tab index to Init, so tab 1 rows get claim
        // buttons; tab 2 uses the one-argument Init, which shows no buttons.
        List<Shark.Tab_ArenaReward> tabList = DataInstance<Tab_ArenaReward>.Instance.ListData;
        switch (index)
        {
            case 0:
            case 1:
                int itemCount = 0;
                for (int i = 0; i < tabList.Count; i++)
                {
                    if (tabList[i].RewardType != index + 1)
                        continue;
                    GameObject itemGo;
                    if (itemCount < m_grid.transform.childCount)
                    {
                        itemGo = m_grid.transform.GetChild(itemCount).gameObject;
                    }
                    else
                    {
                        itemGo = NGUITools.AddChild(m_grid, m_rewardItem);
                    }
                    if (!itemGo.activeSelf)
                    {
                        itemGo.SetActive(true);
                    }
                    OfflineCompetitionRankRewardShowItem itemCtrl = this.CheckAndAddComp<OfflineCompetitionRankRewardShowItem>(itemGo);
                    itemCtrl.Init(tabList[i], index);
                    ++itemCount;
                }
                for (int k = itemCount; k < m_grid.transform.childCount; k++)
                {
                    m_grid.transform.GetChild(k).gameObject.SetActive(false);
                }
                break;
            case 2:
                int itemCount2 = 0;
                // Type 3 rows are first gathered into tempView and then laid out in the same order
                // they appear in the table.
                List<Tab_ArenaReward> tempView = new List<Tab_ArenaReward>();
                tempView.Clear();
                for (int i2 = 0; i2 < tabList.Count; i2++)
                {
                    if (tabList[i2].RewardType != index + 1)
                        continue;
                    tempView.Add(tabList[i2]);
                }
                for (int i = 0; i < tempView.Count; i++)
                {
                    GameObject itemGo;
                    if (itemCount2 < m_grid.transform.childCount)
                    {
                        itemGo = m_grid.transform.GetChild(itemCount2).gameObject;
                    }
                    else
                    {
                        itemGo = NGUITools.AddChild(m_grid, m_rewardItem);
                    }
                    if (!itemGo.activeSelf)
                    {
                        itemGo.SetActive(true);
                    }
                    OfflineCompetitionRankRewardShowItem itemCtrl = this.CheckAndAddComp<OfflineCompetitionRankRewardShowItem>(itemGo);
                    itemCtrl.Init(tempView[i]);
                    ++itemCount2;
                }
                for (int k = itemCount2; k < m_grid.transform.childCount; k++)
                {
                    m_grid.transform.GetChild(k).gameObject.SetActive(false);
                }
                break;
            default:
                break;
        }
        // Repositioning needs the grid's parent to carry a UIScrollView. ResetPosition moves the
        // list back to its starting position.
        if (isRePositino)
        {
            m_grid.GetComponent<UIGrid>().Reposition();
            m_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }
    }
}
/// <summary>
/// One reward row: an icon or a description, up to the available number of item slots, and, on tab
/// 1, either a claim button or a claimed marker.
/// </summary>
public class OfflineCompetitionRankRewardShowItem : ComponentBase
{
    private GameObject m_itemList = null;
    private GameObject m_alreadyGetGo = null;
    private GameObject m_btnList = null;
    private UILabel m_desc = null;
    private UISprite m_icon = null;
    private UIButton m_lingQuBtn = null;
    private int m_BitNum = 0;
    /// <summary>
    /// The row's RankMin, sent as Param when claiming. It stays -1 until Init, so a click before
    /// then sends nothing.
    /// </summary>
    int m_tabMin = -1;

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjList = attrList.m_lstGameObj;
        m_itemList = gameObjList[0];
        m_alreadyGetGo = gameObjList[1];
        m_btnList = gameObjList[2];
        m_desc = attrList.m_lstLabel[0];
        m_icon = attrList.m_lstSprite[0];
        m_lingQuBtn = attrList.m_lstUIButton[0];
        UIEventListener.Get(m_lingQuBtn.gameObject).onClick = OnLingQuBtnClick;
    }
    public override void Awake()
    {
        InitInspector();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(22010);
    }

    public void Init(Tab_ArenaReward tab, int index)
    {
        m_tabMin = tab.RankMin;
        // Rows with an ID of 3 or lower show an icon whose sprite name is the ID, so ID 2 uses
        // sprite "2". All other rows show their dictionary text instead.
        if (tab.ID <= 3)
        {
            m_icon.gameObject.SetActive(true);
            m_desc.gameObject.SetActive(false);
            m_icon.spriteName = tab.ID.ToString();
        }
        else
        {
            m_icon.gameObject.SetActive(false);
            m_desc.gameObject.SetActive(true);
            m_desc.text = StrDictionary.GetClientDictionaryString(tab.infor);
        }
        int itemCount = 0;
        // No children are created here, unlike the main panel, so m_itemList needs at least one
        // child per positive item id in a row. ItemCountList is read at the same index as
        // ItemIdList.
        for (int i = 0; i < tab.ItemIdList.Count; i++)
        {
            if (tab.ItemIdList[i] > 0)
            {
                GameObject item = m_itemList.transform.GetChild(itemCount).gameObject;
                if (!item.activeSelf)
                {
                    item.SetActive(true);
                }

                CItem tempItem = new CItem();
                tempItem.ItemId = tab.ItemIdList[i];
                tempItem.ItemCount = tab.ItemCountList[i];
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(item);
                itemCtrl.ChangeItem(tempItem, m_BitNum);
                itemCtrl.SetBtnOnClickNoneBtn();
                ++itemCount;
            }
        }
        for (int i = itemCount; i < m_itemList.transform.childCount; i++)
        {
            m_itemList.transform.GetChild(i).gameObject.SetActive(false);
        }

        // Index 0 shows no buttons. Otherwise a claimed row (its ID in Rewards) shows the claimed
        // marker, and an unclaimed row shows the claim button. That button is enabled only when
        // RecordHigh is in 1..3000 and not above RankMax. For example, RecordHigh 50 enables a row
        // with RankMax 100 but disables one with RankMax 20.
        if (index == 0)
        {
            m_btnList.SetActive(false);
        }
        else
        {
            m_btnList.SetActive(true);
            if (GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.Rewards.Contains(tab.ID))
            {
                m_lingQuBtn.gameObject.SetActive(false);
                m_alreadyGetGo.SetActive(true);
            }
            else
            {
                m_lingQuBtn.gameObject.SetActive(true);
                m_alreadyGetGo.SetActive(false);
                if (GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.RecordHigh > 0 && GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.RecordHigh <= 3000)
                {
                    m_lingQuBtn.isEnabled = GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.RecordHigh <= tab.RankMax;
                }
                else
                {
                    m_lingQuBtn.isEnabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Used for tab 2 and always shows text, never the icon or buttons. A null row leaves the item
    /// children as they were.
    /// </summary>
    public void Init(Tab_ArenaReward data)
    {
        m_icon.gameObject.SetActive(false);
        m_desc.gameObject.SetActive(true);
        if (data != null)
        {
            m_desc.text = StrDictionary.GetClientDictionaryString(data.infor);
            int itemCount = 0;
            for (int i = 0; i < data.ItemIdList.Count; i++)
            {
                if (data.ItemIdList[i] > 0)
                {
                    GameObject item = m_itemList.transform.GetChild(itemCount).gameObject;
                    if (!item.activeSelf)
                    {
                        item.SetActive(true);
                    }

                    CItem tempItem = new CItem();
                    tempItem.ItemId = data.ItemIdList[i];
                    tempItem.ItemCount = data.ItemCountList[i];
                    UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(item);
                    itemCtrl.ChangeItem(tempItem, m_BitNum);
                    itemCtrl.SetBtnOnClickNoneBtn();
                    ++itemCount;
                }
            }
            for (int i = itemCount; i < m_itemList.transform.childCount; i++)
            {
                m_itemList.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        m_btnList.SetActive(false);
    }

    void OnLingQuBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Sends Action 4 with the row's RankMin as Param, not its ID.
        if (m_tabMin > 0)
        {
            CG_Arena_Ask msg = new CG_Arena_Ask();
            msg.Action = 4;
            msg.Param = m_tabMin;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }
}
