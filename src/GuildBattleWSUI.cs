/*
 * Drives the champion award window. It builds one reward row for each win streak from 2 to 30,
 * shows the player's guild streak, and lets a player whose GuildPosition is 1 or lower in the
 * champion guild hand one of up to two held reward items to a guild member. The chosen item is
 * kept in m_CurAssignReward and m_CurAssignItemId, and the chosen member in m_CurGuildMember and
 * m_CurGuildMemberGuid. OnClickAssignRewardToMemberBtn sends whatever those fields hold. While
 * enabled, the refresh event reruns RefreshAssignPanel so the offered items follow the champion's
 * ItemIdList.
 */
using System;
using Shark;
using UnityEngine;

public class GuildBattleWSUI : ComponentBase
{
    /// <summary>
    /// Inclusive streak range for the reward table, giving 29 rows (2 to 30).
    /// </summary>
    private int m_MinWSCount = 2;
    private int m_MaxWSCount = 30;
    /// <summary>
    /// Ids of the two offered items, set only when Tab_CommonItem has a row for them.
    /// </summary>
    private int m_AssignItemId1 = 0;
    private int m_AssignItemId2 = 0;
    /// <summary>
    /// Reward object now highlighted; null until the first OnClickAssignReward.
    /// </summary>
    private GameObject m_CurAssignReward = null;
    private int m_CurAssignItemId = 0;
    /// <summary>
    /// Member row now highlighted; cleared each time the member list is rebuilt.
    /// </summary>
    private GuildBattleMemberUnit m_CurGuildMember = null;
    private long m_CurGuildMemberGuid = 0;

    public GameObject m_AssignBtn;//判断是否可分配
    public GameObject m_NoneBtn;//点击它弹tip解释为什么不可分配

    public UILabel m_WSLabel;//当前胜利连胜次数

    public GameObject m_nNoAssign;//暂时未分配
    public GameObject m_nAssign;//选择想分配人
    public GameObject m_PrefGuildBattleRewardUnit;//连胜奖励unit

    public UIGrid m_GuildBattleRewardGrid;//连胜奖励grid
    private GameObject itemRoot01;

    public GameObject m_AssignPanel;//分配被选中后的面板
    public GameObject m_AssignReward1;//被分配的道具，目前只有两款
    public UIItemCtrl m_AssignItemCtrl1;
    public UILabel m_AssignRewardLabel1;
    public GameObject m_AssignReward2;
    public UIItemCtrl m_AssignItemCtrl2;
    public UILabel m_AssignRewardLabel2;

    public GameObject m_PrefGuildBattleMemberUnit;//部分成员unit，筛选需求
    public UIGrid m_GuildBattleMemberGrid;//公会成员grid
    GameObject itemRoot02;

    private UICommonTitle m_title;
    int m_BitNum = 0;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.RewardItem);

        m_AssignBtn = transform.Find("RewardOp/AssignBtn").gameObject;
        m_NoneBtn = transform.Find("RewardOp/NoneBtn").gameObject;

        m_nNoAssign = transform.Find("RewardAssign/NoAssignbyn").gameObject;
        m_nAssign = transform.Find("RewardAssign/AssignBtn").gameObject;

        m_AssignPanel = transform.Find("RewardAssign").gameObject;
        m_AssignReward1 = transform.Find("RewardAssign/Reward1").gameObject;
        m_AssignReward2 = transform.Find("RewardAssign/Reward2").gameObject;

        AttributeList attr = transform.GetComponent<AttributeList>();
        m_PrefGuildBattleRewardUnit = attr.m_lstGameObj[0];
        m_PrefGuildBattleMemberUnit = attr.m_lstGameObj[1];
        m_WSLabel = attr.m_lstGameObj[2].GetComponent<UILabel>();
        m_GuildBattleRewardGrid = attr.m_lstGameObj[3].GetComponent<UIGrid>();
        m_AssignItemCtrl1 = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[4]);
        m_AssignRewardLabel1 = attr.m_lstGameObj[5].GetComponent<UILabel>();
        m_AssignItemCtrl2 = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[6]);
        m_AssignRewardLabel2 = attr.m_lstGameObj[7].GetComponent<UILabel>();
        m_GuildBattleMemberGrid = attr.m_lstGameObj[8].GetComponent<UIGrid>();
        m_title = CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[9]);
        m_title.Init((int)UIInfo.ChampionAward, true, false, MONEYTYPE.MONEYTYPE_GOLD, MONEYTYPE.MONEYTYPE_DIAMOND, MONEYTYPE.MONEYTYPE_GUILD);

        // Both roots must exist before Start runs, because Start passes itemRoot01 to HideChildren
        // and GetChild.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(gameObject);

        // Start and OnEnable are called directly here, so the reward table and the event
        // registration are in place right after Awake.
        Start();
        OnEnable();

        // Button 0 closes the assign panel and button 1 sends the assignment.
        UIEventListener.Get(m_AssignBtn).onClick = OnClickAssignBtn;
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickCloseAssignBtn));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickAssignRewardToMemberBtn));
    }

    void Start()
    {
        NGUITools.HideChildren(m_GuildBattleRewardGrid, itemRoot01);
        m_GuildBattleRewardGrid.gameObject.SetActive(true);
        // Each row gets its streak number, so row i shows the rewards for i wins in a row.
        for (int i = m_MinWSCount; i <= m_MaxWSCount; i++)
        {
            GameObject go                       = NGUITools.GetChild(m_GuildBattleRewardGrid.gameObject, itemRoot01, m_PrefGuildBattleRewardUnit);
            GuildBattleRewardUnit cmp           = CheckAndAddComp<GuildBattleRewardUnit>(go);
            cmp.SetGuildBattleReward(i);
        }
        m_GuildBattleRewardGrid.transform.GetComponent<UIGrid>().Reposition();
        // The grid's parent must carry a UIScrollView, or this line throws.
        m_GuildBattleRewardGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();

        // Players outside the champion guild always see a streak of 0.
        if (GameManager.gameManager.GuildManager.GuildBattle.Champion.GuildGuid != GameManager.gameManager.PlayerDataPool.GuildId)
        {
            m_WSLabel.text = StrDictionary.GetClientDictionaryString(1663073) + 0 + StrDictionary.GetClientDictionaryString(1663074);
        }
        else
        {
            m_WSLabel.text = StrDictionary.GetClientDictionaryString(1663073) + GameManager.gameManager.GuildManager.GuildBattle.Champion.WinCount + StrDictionary.GetClientDictionaryString(1663074);
       }

        CheckAssignBtn();

        m_AssignPanel.SetActive(false);
    }

    public override void OnEnable()
    {
        // Registration here pairs with the removal in OnDisable; OnDestroy calls OnDisable, so the
        // handler is removed on destroy too.
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshGuildBattleAssign, RefreshAssignPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshGuildBattleAssign, RefreshAssignPanel);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void CheckAssignBtn()
    {
        bool canClick = CheckAssign();
        m_AssignBtn.SetActive(canClick);
        m_NoneBtn.SetActive(!canClick);
    }

    /// <summary>
    /// 检查是否为团长且本届公会第一,职位大于1（副团长），无法分配
    /// </summary>
    public static bool CheckAssign()
    {
        // Any one condition denies assignment; for example GuildPosition 1, champion guild, one
        // item and WinCount 3 passes, while WinCount 1 fails.
        if (GameManager.gameManager.PlayerDataPool.GuildPosition > 1 || GameManager.gameManager.GuildManager.GuildBattle.Champion.GuildGuid != GameManager.gameManager.PlayerDataPool.GuildId ||
            GameManager.gameManager.GuildManager.GuildBattle.Champion.ItemIdList.Count == 0 || GameManager.gameManager.GuildManager.GuildBattle.Champion.WinCount < 2)
        {
            return false;
        }

        return true;
    }

    public void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)UI_AudioType.UI_AudioType_CloseGongNengUI, 1f);
        // Closes the whole window, not just the assign panel.
        UIManager.CloseUI((int)UIInfo.ChampionAward);
    }

    public void OnClickCloseAssignBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)UI_AudioType.UI_AudioType_CloseGongNengUI, 1f);

        m_GuildBattleRewardGrid.gameObject.SetActive(true);

        m_AssignPanel.SetActive(false);

        // CheckAssignBtn reruns so the assign and none buttons reflect the champion data as it is
        // now.
        CheckAssignBtn();

        m_nNoAssign.SetActive(true);
        m_nAssign.SetActive(false);
    }

    public void OnClickAssignBtn(GameObject go)
    {
        // NoneBtn is active exactly when the last CheckAssignBtn found assignment not allowed.
        if (m_NoneBtn.activeSelf)
        {
            return; //防止代码遮蔽层
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect((int)UI_AudioType.UI_AudioType_CloseGongNengUI, 1f);

        m_GuildBattleRewardGrid.gameObject.SetActive(false);

        m_AssignPanel.SetActive(true);

        if (GameManager.gameManager.GuildManager.GuildBattle.Champion.ItemIdList == null)
        {
            return;
        }

        var itemId      = GameManager.gameManager.GuildManager.GuildBattle.Champion.ItemIdList;

        if (itemId.Count == 0)
        {
            return;
        }

        // The first held item is always offered; the second only when ItemIdList has more than one
        // entry.
        m_AssignReward1.SetActive(true);
        UIEventListener.Get(m_AssignReward1).onClick = OnClickAssignReward;

        var Item1       = new Games.Item.CItem();
        Item1.ItemId    = itemId[0];
        Item1.ItemCount = 1;

        m_AssignItemCtrl1.ChangeItem(Item1, m_BitNum);
        m_AssignItemCtrl1.SetBtnOnClickNoneBtnAndNoneGetPath();

        var item1       = DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(Item1.ItemId);

        if (item1 != null)
        {
            m_AssignRewardLabel1.text = item1.Name;
            m_AssignItemId1 = Item1.ItemId;
        }

        if (itemId.Count > 1)
        {
            m_AssignReward2.SetActive(true);
            UIEventListener.Get(m_AssignReward2).onClick    = OnClickAssignReward;

            var Item2       = new Games.Item.CItem();
            Item2.ItemId    = itemId[1];
            Item2.ItemCount = 1;

            m_AssignItemCtrl2.ChangeItem(Item2, m_BitNum);
            m_AssignItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();

            var item2       = DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(Item2.ItemId);

            if (item2 != null)
            {
                m_AssignRewardLabel2.text   = item2.Name;
                m_AssignItemId2             = Item2.ItemId;
            }
        }

        // Selects the first item; if it is already selected the call returns at once and the
        // earlier item id stays.
        OnClickAssignReward(m_AssignReward1);

        NGUITools.HideChildren(m_GuildBattleMemberGrid, itemRoot02);
        // The rows are refilled, so the row selected before is let go and the first row is
        // selected afresh below.
        if (m_CurGuildMember != null)
            m_CurGuildMember.transform.Find("ChooseSprite").gameObject.SetActive(false);
        m_CurGuildMember = null;
        m_GuildBattleMemberGrid.gameObject.SetActive(true);

        // Members are listed by ascending GuildPosition, then by higher CharLevel first.
        var member = GameManager.gameManager.GuildManager.GetGuildMemList();
        member.Sort(Compare);

        if (member != null)
        {
            for (int i = 0; i < member.Count; i++)
            {
                var Member = member[i];
                GameObject memberGo                           = NGUITools.GetChild(m_GuildBattleMemberGrid.gameObject, itemRoot02, m_PrefGuildBattleMemberUnit);
                GuildBattleMemberUnit cmp               = CheckAndAddComp<GuildBattleMemberUnit>(memberGo);
                cmp.SetGuildBattleMember(Member.CharName, Member.GuildPosition, Member.CharGuid);
                UIEventListener.Get(memberGo).onClick         = OnClickGuildMember;

                // The first row is selected automatically; this works because m_CurGuildMember was
                // cleared above.
                if (i == 0)
                    OnClickGuildMember(memberGo);
            }

            m_GuildBattleMemberGrid.transform.GetComponent<UIGrid>().Reposition();
            m_GuildBattleMemberGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }

        // The list goes back to MyListPool, so no reference to it may be kept after this point.
        MyListPool<Shark.SMDGuildMember>.Recycle(member);
    }

    /// <summary>
    /// Lower GuildPosition sorts first, for example 1 before 3; on equal positions a level of 80
    /// sorts before 60.
    /// </summary>
    public int Compare(SMDGuildMember a, SMDGuildMember b)
    {
        if (a.GuildPosition < b.GuildPosition)
        {
            return -1;
        }
        else if (a.GuildPosition > b.GuildPosition)
        {
            return 1;
        }
        else
        {
            if (a.CharLevel > b.CharLevel)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
    }

    public void OnClickAssignReward(GameObject go)
    {
        // Clicking the reward already selected does nothing.
        if(go == m_CurAssignReward)
            return;

        // The previous choice goes back to its unchosen sprite and label colour before the new one
        // is marked.
        if(m_CurAssignReward != null)
        {
            m_CurAssignReward.transform.Find("ChooseSprite").gameObject.SetActive(false);
            m_CurAssignReward.transform.Find("UnChooseSprite").gameObject.SetActive(true);
            m_CurAssignReward.transform.Find("Label").GetComponent<UILabel>().color = Utils.GetColorByString("B8D7FF");
        }
        else
        {
            m_CurAssignItemId = m_AssignItemId2;
        }

        go.transform.Find("ChooseSprite").gameObject.SetActive(true);
        go.transform.Find("UnChooseSprite").gameObject.SetActive(false);
        go.transform.Find("Label").GetComponent<UILabel>().color = Utils.GetColorByString("2D303C");

        m_CurAssignReward = go;
        // The item id follows whichever of the two reward objects was clicked.
        m_CurAssignItemId = go == m_AssignReward1 ? m_AssignItemId1 : m_AssignItemId2;
    }

    public void OnClickGuildMember(GameObject go)
    {
        // A click on the row already selected is ignored.
        if(CheckAndAddComp<GuildBattleMemberUnit>(go) == m_CurGuildMember)
            return;

        // Choosing a member swaps the not-assigned indicator for the assign indicator.
        if(m_nNoAssign.activeSelf)
        {
            m_nNoAssign.SetActive(false);
        }
        m_nAssign.SetActive(true);

        go.transform.Find("ChooseSprite").gameObject.SetActive(true);

        if(m_CurGuildMember != null)
        {
            m_CurGuildMember.transform.Find("ChooseSprite").gameObject.SetActive(false);
        }

        m_CurGuildMember        = CheckAndAddComp<GuildBattleMemberUnit>(go);
        // The guid stored here is the one the send button uses.
        m_CurGuildMemberGuid    = m_CurGuildMember.GetMemberGuid();
    }

    public void OnClickAssignRewardToMemberBtn()
    {
        // The request carries the last selected member guid and item id, as stored by the click
        // handlers or RefreshAssignPanel.
        CG_AssignGuildBattleReward msg  = new CG_AssignGuildBattleReward();
        msg.CharGuid                    = m_CurGuildMemberGuid;
        msg.ItemId                      = m_CurAssignItemId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void RefreshAssignPanel()
    {
        var itemId =  GameManager.gameManager.GuildManager.GuildBattle.Champion.ItemIdList;
        // Once no held items remain, the panel closes, and CheckAssignBtn, seeing an empty list,
        // shows NoneBtn.
        if (itemId.Count == 0)
        {
            OnClickCloseAssignBtn();
            return;
        }

        // After a refresh only the first remaining item is offered and it becomes the item sent;
        // for example a list that goes from [A, B] to [B] offers and sends B.
        m_AssignReward2.SetActive(false);
        UIEventListener.Get(m_AssignReward1).onClick = OnClickAssignReward;
        var Item1 = new Games.Item.CItem();
        Item1.ItemId = itemId[0];
        Item1.ItemCount = 1;
        m_AssignItemCtrl1.ChangeItem(Item1, m_BitNum);
        var item1 = DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(Item1.ItemId);
        if (item1 != null)
        {
            m_AssignRewardLabel1.text = item1.Name;
            m_AssignItemId1 = Item1.ItemId;
        }

        m_CurAssignItemId = itemId[0];
    }
}
