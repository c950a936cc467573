/*
 * Shows the ranking board and the player's own rank with its reward. Awake wires the inspector,
 * creates a pool node and registers handlers. Clicking the ranking tab sends a data request.
 * Event_WorldCupRankRefresh copies the list, rewards, rank and points from the player data pool,
 * then redraws the player's row and a fixed number of board rows. Reward tiers are chosen by
 * position from m_RankRewardList, so that list needs at least three entries; unranked players use
 * its last entry.
 */
using Shark;
using Games.Item;
using System.Collections.Generic;
using UnityEngine;

//一文钱欧洲杯玩法, 积分排名
public class WorldCupRankListUI : ComponentBase
{
    //最高排行数量(主要针对策划容易误读反馈的问题)
    int RANKLISTCOUNT = 20;

    public UILabel m_PointLabel;
    public UILabel m_RankLabel;
    public UILabel m_RoleNameLabel;
    public GameObject m_RankUnitPref;
    public UIGrid m_Grid;
    public UIScrollView m_ScrollView;

    private GameObject itemRoot01;

    /// <summary>
    /// Slots for the player's own reward items; rewards beyond their count are not shown.
    /// </summary>
    public UIItemCtrl[] m_Ctrls;

    int m_Rank = 0;
    int m_Point = 0;

    List<SMDWorldCupRankUnit> m_RankList;
    List<GCWorldCupRankReward> m_RankRewardList;

    public override void Awake()
    {
        InitInspector();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        OnEnable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    void InitInspector()
    {
        AttributeList attr = GetAttrList();
        var gos = attr.m_lstGameObj;
        m_PointLabel = gos[0].GetComponent<UILabel>();
        m_RankLabel = gos[1].GetComponent<UILabel>();
        m_RoleNameLabel = gos[2].GetComponent<UILabel>();
        m_RankUnitPref = gos[3];
        m_Grid = gos[4].GetComponent<UIGrid>();
        m_ScrollView = gos[5].GetComponent<UIScrollView>();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_WorldCupTabClick, OnMainTabClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_WorldCupRankRefresh, ShowRankListResult);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_WorldCupTabClick, OnMainTabClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WorldCupRankRefresh, ShowRankListResult);
    }

    void ShowRankListResult()
    {
        m_RankList = GameManager.gameManager.PlayerDataPool.WorldCupRankList;
        m_RankRewardList = GameManager.gameManager.PlayerDataPool.WorldCupRankRewardList;
        m_Rank = GameManager.gameManager.PlayerDataPool.WorldCupRank;
        m_Point = GameManager.gameManager.PlayerDataPool.WorldCupRankPoint;

        // The player's row is drawn before the board, and the grid is repositioned only after its
        // rows are filled.
        ShowSelfRank();

        m_ScrollView.ResetPosition();

        SetList();

        m_Grid.Reposition();
    }

    void SetList()
    {
        if (m_Grid.transform.childCount > 0)
        {
            NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        }

        // Always builds RANKLISTCOUNT rows. Positions past the received list get a placeholder
        // whose point and guid are -1 and whose name is string 1663043.
        for (int i = 0; i < RANKLISTCOUNT; ++i)
        {
            GameObject item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_RankUnitPref);

            WorldCupRankUnit worldCupRankUnit = this.CheckAndAddComp<WorldCupRankUnit>(item);
            SMDWorldCupRankUnit Unit;
            if (i < m_RankList.Count)
            {
                Unit = m_RankList[i]; 
            }
            else
            {
                Unit = new SMDWorldCupRankUnit();
                Unit.CharName = StrDictionary.GetClientDictionaryString(1663043);
                Unit.WorldCupPoint = -1;
                Unit.CharGuid = -1;
            }

            GCWorldCupRankReward rankReward;

            // Row i is zero-based: row 0 takes tier 0, rows 1 to 4 tier 1 and rows 5 to 19 tier 2.
            // Rank 5 is row 4, which matches the tiers in ShowSelfRank.
            if(i == 0)
            {
                rankReward = m_RankRewardList[0];
            }
            else if(i >= 1 && i <= 4)
            {
                rankReward = m_RankRewardList[1];
            }
            else if (i >= 5 && i <= 19)
            {
                rankReward = m_RankRewardList[2];
            }
            else
            {
                rankReward = m_RankRewardList[3];
            }

            // A null reward entry or component ends the method, leaving later rows unset.
            if (Unit == null || rankReward == null || worldCupRankUnit == null)
                return;

            worldCupRankUnit.SetWorldCupRankUnit(i, Unit, rankReward);
        }
    }

    void ShowSelfRank()
    {
        // All slots are hidden first, so a shorter reward list leaves no stale items.
        for(int i = 0; i < m_Ctrls.Length; ++i)
        {
            m_Ctrls[i].gameObject.SetActive(false);
        }

        m_RoleNameLabel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        m_PointLabel.text = m_Point.ToString();

        GCWorldCupRankReward rankReward = null;
        // With no points, no rank reward is shown. With points but a rank outside 1 to 20, the
        // last reward entry is used and its items are marked bound. Otherwise rank 1 maps to tier
        // 0, ranks 2 to 5 to tier 1 and ranks 6 to 20 to tier 2.
        if (m_Point <= 0)
        {
            m_RankLabel.text = StrDictionary.GetClientDictionaryString(1663044);
        }
        else
        {
            if (m_Rank <= 0 || m_Rank > 20)
            {
                m_RankLabel.text = StrDictionary.GetClientDictionaryString(1663045);
                rankReward = m_RankRewardList[m_RankRewardList.Count -1];
            }
            else 
            {
                m_RankLabel.text = StrDictionary.GetClientDictionaryString(1663046, m_Rank);
                if (m_Rank == 1)
                {
                    rankReward = m_RankRewardList[0];
                }
                else if (m_Rank > 1 && m_Rank <= 5)
                {
                    rankReward = m_RankRewardList[1];
                }
                else if (m_Rank > 5 && m_Rank <= 20)
                {
                    rankReward = m_RankRewardList[2];
                }
            }

            if (rankReward != null)
            {
                List<int> list1 = rankReward.RewardItemList;
                List<int> list2 = rankReward.RewardItemCount;
                if (list1 != null && list1.Count > 0)
                {
                    // Items fill slots in order, taking counts from the same index of
                    // RewardItemCount, and stop at the slot count. A negative item id ends the
                    // method there and skips the styling below.
                    for (int i = 0; i < list1.Count; i++)
                    {
                        if (i < m_Ctrls.Length)
                        {
                            m_Ctrls[i].gameObject.SetActive(true);

                            int id = list1[i];
                            if (id < 0)
                            {
                                return;
                            }

                            CItem data = new CItem();
                            data.ItemId = id;
                            data.ItemCount = list2[i];
                            data.ItemShowGetPath = false;
                            if(m_Rank <= 0 || m_Rank > 20)
                            {
                                data.BindFlag = true;
                            }

                            m_Ctrls[i].ChangeItem(data);
                            m_Ctrls[i].SetShowGetWay(false);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }

            // First place gets a size-30 rank label and a green name; other ranked players are set
            // to size 20 and white.
            if (m_Rank == 1)
            {
                m_RankLabel.fontSize = 30;
                m_RoleNameLabel.color = Color.green;
            }
            else
            {
                m_RankLabel.fontSize = 20;
                m_RoleNameLabel.color = Color.white;
            }
        }
    }

    public void OnMainTabClick(int tabIndex)
    {
        if (tabIndex == (int)WorldCupUILogic.eTabType.Title_RankingList)
        {
            //请求最新榜单信息
            CG_RequestWorldCupData req = new CG_RequestWorldCupData();
            req.Type = 3;
            NetworkSystem.Instance.SendMessage(req);           
        }
    }

    public void OnHelpBtnClick()
    {
        // Literal backslash-n sequences in the help text become real newlines before display.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(13509).Replace("\\n", "\n"),
            StrDictionary.GetClientDictionaryString(13508), NGUIText.Alignment.Left);
    }
}
