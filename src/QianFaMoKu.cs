/*
 * Draws the page from the shared QianFaMoKuData each time it is enabled and on each update event,
 * and listens only while enabled. A redraw rewrites the four summary labels, then calls
 * HideChildren on the grid. It fetches and fills one row per ranking entry while looking for the
 * main player's GUID, and finally sets the own-rank label.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 跨服界面的“千伐魔窟”页：魔窟首领剩余血量（百分比）、击杀数、加成、伤害排行（前若干名的
/// 名字 StrParam1 与伤害 StrParam2）和玩家自己的名次（没有伤害时显示“未上榜”1669015），
/// 数据在 PlayerData.QianFaMoKuData，更新（Event_UpdateQianFaStage）时重画；“前往”按钮前往
/// 世界首领 1000（与副本内面板相同）。
/// AttributeList：标签 0 首领血量，1 击杀首领数，2 击杀小怪数，3 加成，4 我的名次；物体 0 排行
/// 网格，1 排行行模板（子物体 "Name"、"Value"）；按钮 0 前往。
/// </summary>
public class QianFaMoKu : ComponentBase
{
    private UILabel m_BossHpLabel;
    private UILabel m_NormalBossLabel;
    private UILabel m_SmallBossLabel;
    private UILabel m_BuffLabel;
    private UILabel m_MyRankLabel;
    private UIGrid m_RankGrid;
    private GameObject m_RankPrefab;
    private GameObject m_ItemRoot;

    /// <summary>
    /// Read through on every access rather than cached, so a replaced data object is picked up by
    /// the next redraw.
    /// </summary>
    private QianFaMoKuData Data { get { return GameManager.gameManager.PlayerDataPool.QianFaMoKuData; } }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_BossHpLabel = attrList.m_lstLabel[0];
        m_NormalBossLabel = attrList.m_lstLabel[1];
        m_SmallBossLabel = attrList.m_lstLabel[2];
        m_BuffLabel = attrList.m_lstLabel[3];
        m_MyRankLabel = attrList.m_lstLabel[4];
        m_RankGrid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_RankPrefab = attrList.m_lstGameObj[1];
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnGotoBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQianFaStage, UpdatePanel);
        // Drawing right after registering shows current data on open without waiting for the next
        // event.
        UpdatePanel();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQianFaStage, UpdatePanel);
    }

    private void UpdatePanel()
    {
        QianFaMoKuData data = Data;
        // Without data, the labels and rows from the last draw stay as they were.
        if (data == null)
        {
            return;
        }
        UIManager.SetLabel(m_BossHpLabel, data.BossHP + "/100");
        UIManager.SetLabel(m_NormalBossLabel, data.NormalBossNum.ToString());
        UIManager.SetLabel(m_SmallBossLabel, data.SmallBossNum.ToString());
        UIManager.SetLabel(m_BuffLabel, data.Buff + "%");

        NGUITools.HideChildren(m_RankGrid, m_ItemRoot);
        List<SMDRankUnit> list = data.m_list;
        int nMyRank = -1;
        // Without a main player the GUID is 0, so a match would need an entry whose Guid is 0.
        long myGuid = Singleton<ObjManager>.Instance.MainPlayer != null ? Singleton<ObjManager>.Instance.MainPlayer.GUID : 0;
        // A null list draws no rows and leaves the player unranked.
        for (int i = 0; list != null && i < list.Count; i++)
        {
            if (list[i].Guid == myGuid)
            {
                // Rank is the 1-based list position; if the GUID appears twice, the later position
                // wins.
                nMyRank = i + 1;
            }
            GameObject row = NGUITools.GetChild(m_RankGrid, m_ItemRoot, m_RankPrefab);
            row.SetActive(true);
            SetRowLabel(row, "Name", list[i].StrParam1);
            SetRowLabel(row, "Value", list[i].StrParam2);
        }
        m_RankGrid.Reposition();
        // The player counts as unranked when the GUID is absent, or when Damage and BossHP are
        // both 0 even if listed. Example: at position 3 with both 0, the label shows dictionary
        // text 1669015, not "3".
        bool bNoRank = nMyRank < 0 || (data.Damage == 0 && data.BossHP == 0);
        UIManager.SetLabel(m_MyRankLabel, bNoRank ? StrDictionary.GetClientDictionaryString(1669015) : nMyRank.ToString());
    }

    private void SetRowLabel(GameObject row, string childName, string text)
    {
        // A row without that child is skipped silently.
        Transform child = row.transform.Find(childName);
        if (child != null)
        {
            UIManager.SetLabel(child.GetComponent<UILabel>(), text);
        }
    }

    private void OnGotoBtnClick()
    {
        GameManager.gameManager.PlayerDataPool.WorldBossData.RequestGotoWorldBoss(1000);
    }
}
