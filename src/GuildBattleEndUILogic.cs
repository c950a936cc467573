/*
 * Shows the guild battle result screen: a win or lose banner for the player's guild and a ranked
 * list of players from GuildBattleData.EndInfo. Awake looks up the child objects, wires the exit
 * button and then calls OnEnable. OnEnable fills the list, or exits at once when EndInfo is null.
 * Exiting sends CG_OptOnCSEnd to the server and closes the UI. Disabling or destroying the
 * component calls CleanUp on the shared battle data.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

class GuildBattleEndUILogic : ComponentBase
{
    public GameObject Win;
    public GameObject Lose;
    public UIGrid RankList;
    public GameObject RankPrefab;

    GuildBattleData GuildBattleInfo
    {
        get { return GameManager.gameManager.GuildManager.GuildBattle; }
    }

    public override void Awake()
    {
        Win = transform.Find("Win").gameObject;
        Lose = transform.Find("Lose").gameObject;
        RankPrefab = transform.Find("Main/ListPanel/Scroll View/List/Unit").gameObject;
        AttributeList component = transform.GetComponent<AttributeList>();
        RankList = component.m_lstGameObj[0].GetComponent<UIGrid>();

        // The second AttributeList game object is the exit button; the first is the rank grid.
        UIEventListener.Get(component.m_lstGameObj[1]).onClick = OnExitBtnClick;

        OnEnable();
    }

    public override void OnEnable()
    {
        // With no result data there is nothing to show, so the panel sends the end message and
        // closes itself.
        if (GuildBattleInfo.EndInfo == null)
        {
            OnExit();
            return;
        }
        Init();
    }

    /// <summary>
    /// 界面关闭回调
    /// </summary>
    public override void OnDisable()
    {
        // Clears the shared battle data when the screen goes away. OnDestroy also routes here.
        GuildBattleInfo.CleanUp();
    }

	public override void OnDestroy()
	{
        OnDisable();
	}

    /// <summary>
    /// 显示排行相关信息
    /// </summary>
    void Init()
    {
        long lGuid = GameManager.gameManager.PlayerDataPool.GuildId;
        // A player whose guild id differs from the winner's sees the lose banner. This includes a
        // player whose guild matches neither side.
        bool bWin = GuildBattleInfo.EndInfo.WinGuildGuid == lGuid;
        Win.SetActive(bWin);
        Lose.SetActive(!bWin);

        int nCount = 0;
        Transform trans = RankList.transform;
        // Existing children of the grid are reused in order, and the prefab is instantiated only
        // when there are more ranks than children. Leftover children are hidden afterwards, so
        // reopening with fewer ranks shows no stale rows.
        for (int i = 0; i < GuildBattleInfo.EndInfo.RankData.Count; ++i)
        {
            GameObject go = null;
            if (nCount < trans.childCount)
                go = trans.GetChild(nCount).gameObject;
            if (go == null)
                go = Object.Instantiate(RankPrefab, RankList.transform) as GameObject;
            go.SetActive(true);
            // Each row is renamed to its rank index.
            go.name = i.ToString();
            SetUnit(go.transform, GuildBattleInfo.EndInfo.RankData[i], i, GuildBattleInfo.EndInfo.WinGuildGuid, GuildBattleInfo.EndInfo.WinGuildMoney, GuildBattleInfo.EndInfo.LoseGuildMoney);

            ++nCount;
        }

        for (int i = nCount; i < trans.childCount; ++i)
            trans.GetChild(i).gameObject.SetActive(false);
    }

    void SetUnit(Transform trans, SMDRankUnit vUnit, int nIndex, long lWinGuid, int nWinGuildMoney, int nLoseGuildMoney)
    {
        // A unit whose LongParam1 equals the red guild id shows the Red marker. Any other unit
        // shows Blue.
        bool bRed = vUnit.LongParam1 == GuildBattleInfo.RedGuildGuid;
        Transform tempTrans = trans.Find("Red");
        if (tempTrans != null)
            tempTrans.gameObject.SetActive(bRed);
        tempTrans = trans.Find("Blue");
        if (tempTrans != null)
            tempTrans.gameObject.SetActive(!bRed);

        // Ranks 0-2 show medal objects. From index 3 on, a number label shows index + 1, so index
        // 3 shows 4.
        tempTrans = trans.Find("First");
        if (tempTrans != null)
            tempTrans.gameObject.SetActive(nIndex == 0);
        tempTrans = trans.Find("Second");
        if (tempTrans != null)
            tempTrans.gameObject.SetActive(nIndex == 1);
        tempTrans = trans.Find("Third");
        if (tempTrans != null)
            tempTrans.gameObject.SetActive(nIndex == 2);
        tempTrans = trans.Find("Num");
        if (tempTrans != null)
        {
            tempTrans.gameObject.SetActive(nIndex > 2);
            if (nIndex > 2)
                UIManager.SetLabel(tempTrans.GetComponent<UILabel>(), (nIndex + 1).ToString());
        }
        tempTrans = trans.Find("Name");
        if (tempTrans != null)
            UIManager.SetLabel(tempTrans.GetComponent<UILabel>(), vUnit.StrParam1);
        tempTrans = trans.Find("Kill");
        if (tempTrans != null)
            UIManager.SetLabel(tempTrans.GetComponent<UILabel>(), vUnit.IntParam3.ToString());
        tempTrans = trans.Find("Die");
        if (tempTrans != null)
            UIManager.SetLabel(tempTrans.GetComponent<UILabel>(), vUnit.IntParam4.ToString());
        tempTrans = trans.Find("Flag");
        if (tempTrans != null)
            UIManager.SetLabel(tempTrans.GetComponent<UILabel>(), vUnit.IntParam2.ToString());
        tempTrans = trans.Find("Mine");

        //是否自身
        if (tempTrans != null)
            tempTrans.gameObject.SetActive(vUnit.Guid == ObjManager.Instance.MainPlayer.GUID);

        // The points line is IntParam1 followed by a colored "(label+money)" suffix. It uses the
        // winner's label and money when the unit's guild won, and the loser's otherwise.
        bool bWin = vUnit.LongParam1 == lWinGuid;
        tempTrans = trans.Find("Point");
        if (tempTrans != null)
            UIManager.SetLabel(tempTrans.GetComponent<UILabel>(), vUnit.IntParam1.ToString() + ChatTool.SetTextColor(ColorManager.ItemQualityColor[0], string.Format("({0}+{1})", bWin ? StrDictionary.GetClientDictionaryString(1663069) : StrDictionary.GetClientDictionaryString(1663070), bWin ? nWinGuildMoney : nLoseGuildMoney)));
    }

    public void OnExitBtnClick(GameObject go)
    {
        OnExit();
    }

    public void OnExit()
    {
        // OptRequest 0 is sent before closing. The same path runs for the exit button and for a
        // missing EndInfo.
        CG_OptOnCSEnd server = new CG_OptOnCSEnd();
        server.OptRequest = 0;
        NetworkSystem.Instance.SendMessage(server);

        UIManager.CloseUI(UIInfo.GuildBattleEndUI);
    }


}
