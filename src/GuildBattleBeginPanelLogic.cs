/*
 * Fills the guild battle bracket panel from the shared GuildBattleData. While the battle runs it
 * lists up to ten red-versus-blue pairings, marking winners and highlighting the player's own
 * guild. Once the state is GuildBattleEnd it lists up to twenty result names instead. Awake caches
 * widgets from the AttributeList and then calls OnEnable, which runs Init; Init branches on State
 * to InitBegin or InitEnd, and each branch hides the other's rows. Both branches also color the
 * week and round labels from the server day of week and set whether the enter-scene button can be
 * used. GuildBattlePanelLogic calls OnEnable again after fresh battle data arrives.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Shark;

/// <summary>
/// 宗门战部落争霸主面板控制脚本
/// </summary>
class GuildBattleBeginPanelLogic : ComponentBase
{
    /// <summary>
    /// Ten pairing rows taken from the first ten game objects of the AttributeList. InitBegin shows
    /// one row per entry of the battle data's RoundList and hides the rest.
    /// </summary>
    Transform[] RoundList = new Transform[10];
    /// <summary>
    /// Twenty result labels read from label slots 4 to 23, after the four fixed labels. Only
    /// InitEnd fills them.
    /// </summary>
    UILabel[] EndList = new UILabel[20];

    UILabel Title;
    UILabel WeekLabel;
    UILabel OneRoundLabel;
    UILabel TwoRoundLabel;

    UIButton EnterSceneBtn;

    /// <summary>
    /// Resolved through the game manager on every access instead of being stored in a field, so
    /// each refresh reads the manager's current battle object.
    /// </summary>
    GuildBattleData GuildBattleInfo
    {
        get { return GameManager.gameManager.GuildManager.GuildBattle; }
    }

    ServerConfig ServerCfg
    {
        get { return GameManager.gameManager.ServerCfg; }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Awake()
    {
        // Widgets must be cached before OnEnable runs, because Init writes to them straight away.
        InitInspector();

        OnEnable();
    }

    /// <summary>
    /// 初始化控件
    /// </summary>
    void InitInspector()
    {
        // Slot order in the AttributeList is fixed. Game objects 0-9 are pairing rows. Labels 0-3
        // are the title, week and two round labels, and labels 4-23 are result entries. Button 0
        // is the enter-scene button.
        AttributeList component = transform.GetComponent<AttributeList>();
        var goList = component.m_lstGameObj;
        var labelList = component.m_lstLabel;
        var spList = component.m_lstSprite;
        var texList = component.m_lstTexture;
        var btnList = component.m_lstUIButton;
        for (int i = 0; i < RoundList.Length; ++i)
            RoundList[i] = goList[i].transform;
        Title = labelList[0];
        WeekLabel = labelList[1];
        OneRoundLabel = labelList[2];
        TwoRoundLabel = labelList[3];
        for (int i = 0; i < EndList.Length; ++i)
            EndList[i] = labelList[4 + i];

        EnterSceneBtn = btnList[0];
    }

	
    public override void OnEnable()
    {
        Init();
    }

    /// <summary>
    /// 刷新
    /// </summary>
    void Init()
    {
        // GuildBattleEnd shows the result list. Every other state goes to the bracket view,
        // including states that have no title string in InitBegin.
        if (GuildBattleInfo.State == EGuildBattleState.GuildBattleEnd)
            InitEnd();
        else
            InitBegin();
    }

    /// <summary>
    /// 英雄争霸中
    /// </summary>
    void InitBegin()
    {
        // The title follows the state. A state not named here leaves the title with its previous
        // text.
        if (GuildBattleInfo.State == EGuildBattleState.GuildBattleReady)
            UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(14004));
        else if (GuildBattleInfo.State == EGuildBattleState.GuildBattleOne)
            UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(14005));
        else if (GuildBattleInfo.State == EGuildBattleState.GuildBattleOneEnd)
            UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(14006));
        else if (GuildBattleInfo.State == EGuildBattleState.GuildBattleTwo)
            UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(14007));

        // nCount ends as the number of filled rows, and the loop after it hides rows from that
        // index on. For example, with three pairings, rows 3-9 are hidden.
        int nCount = 0;
        for (int i = 0; i < RoundList.Length; ++i)
        {
            if (i >= GuildBattleInfo.RoundList.Count)
                break;

            var data = GuildBattleInfo.RoundList[i];
            RoundList[i].gameObject.SetActive(true);
            Transform trans = RoundList[i].Find("Red");
            if (trans != null)
            {
                // Win is 1 when red won and 2 when blue won. Any other value leaves both sides in
                // the normal color with both Win markers hidden.
                bool bWin = data.Win == 1;
                // The player's own guild gets an outline and a fixed highlight color. These are
                // applied after the win/lose color, so they override it.
                bool bMe = data.RedGuild == GameManager.gameManager.PlayerDataPool.GuildId;
                UILabel label = trans.GetComponent<UILabel>();
                if (label != null)
                {
                    // Names come from GetGuildName, which substitutes a placeholder string for ids
                    // missing from GuildBattleGuidDic.
                    UIManager.SetLabel(label, GetGuildName(data.RedGuild));
                    UIManager.SetLabelColor(label, bWin ? ColorManager.UITextColor[1] : ColorManager.UITextColor[0]);
                    label.effectStyle = (bMe ? UILabel.Effect.Outline : UILabel.Effect.None);
                    if (bMe)
                    {
                        label.effectColor = UIManager.Instance().getColorByString("461f07ff");
                        UIManager.SetLabelColor(label, "[ffe88dff]");
                    }
                }
                Transform tTrans = trans.Find("Win");
                if (tTrans != null)
                    tTrans.gameObject.SetActive(bWin);
            }
            // The blue side mirrors the red side, with Win == 2 marking a blue victory.
            trans = RoundList[i].Find("Blue");
            if (trans != null)
            {
                bool bWin = data.Win == 2;
                bool bMe = data.BlueGuild == GameManager.gameManager.PlayerDataPool.GuildId;
                UILabel label = trans.GetComponent<UILabel>();
                if (label != null)
                {
                    UIManager.SetLabel(label, GetGuildName(data.BlueGuild));
                    UIManager.SetLabelColor(label, bWin ? ColorManager.UITextColor[1] : ColorManager.UITextColor[0]);
                    label.effectStyle = (bMe ? UILabel.Effect.Outline : UILabel.Effect.None);
                    if (bMe)
                    {
                        label.effectColor = UIManager.Instance().getColorByString("461f07ff");
                        UIManager.SetLabelColor(label, "[ffe88dff]");
                    }
                }
                Transform tTrans = trans.Find("Win");
                if (tTrans != null)
                    tTrans.gameObject.SetActive(bWin);
            }

            ++nCount;
        }
        for (int i = nCount; i < RoundList.Length; ++i)
            RoundList[i].gameObject.SetActive(false);
        // Result labels belong only to the end view and stay hidden while the battle is running.
        for (int i = 0; i < EndList.Length; ++i)
            EndList[i].gameObject.SetActive(false);

        var cdt = ServerTimeHelper.GetCurDateTime();
        // DayOfWeek counts Sunday as 0. Remapping it to 7 gives Monday 1 through Sunday 7, the
        // same day digit that is packed into the server config times.
        int nDayOfWeek = cdt.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)cdt.DayOfWeek;

        bool bFirstRound = false;
        int nHasDays = 0;
        int nHasWeeks = 0;
        // When SeverOpenedThreeDay returns true and nHasDays is at most 2, caption 14142 is used.
        // Every other case uses caption 14143.
        if (ActivityUtils.SeverOpenedThreeDay(out nHasDays, out nHasWeeks)) {
            if (nHasDays <= 2) {
                // Integer division keeps only the day digit of the packed config time. For
                // example, 31930 / 10000 = 3, which is Wednesday.
                bFirstRound = nDayOfWeek == (GameManager.gameManager.ServerCfg.GuildBattleOneRoundTime / 10000);
                UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14142));
            } else {
                bFirstRound = nDayOfWeek == 7;

                UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14143));
            }
        } else {
            bFirstRound = nDayOfWeek == (GameManager.gameManager.ServerCfg.GuildBattleOneRoundTime / 10000);
            UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14143));
        }

        UIManager.SetLabelColor(WeekLabel, ColorManager.ItemQualityColor[0]);

        // The round one label is highlighted while round one runs. Any state after it in enum
        // order gets a second color, and earlier states get a dim color.
        bool bBattle = GuildBattleInfo.State == EGuildBattleState.GuildBattleOne;
        bool bEd = GuildBattleInfo.State > EGuildBattleState.GuildBattleOne;
        UIManager.SetLabelColor(OneRoundLabel, bBattle ? ColorManager.ItemQualityColor[0] : (bEd ? ColorManager.ItemQualityColor[5] : ColorManager.UITextColor[3]));

        bool bSecondRound = GuildBattleInfo.State == EGuildBattleState.GuildBattleTwo;
        UIManager.SetLabelColor(TwoRoundLabel, bSecondRound ? ColorManager.ItemQualityColor[0] : ColorManager.UITextColor[3]);

        // The button is first set from CanEnterGuildBattleScene for the player's guild. The check
        // below can then re-enable it for a player already inside the battle.
        bool bEnterBtn = GuildBattleInfo.CanEnterGuildBattleScene(GameManager.gameManager.PlayerDataPool.GuildId);
        EnterSceneBtn.isEnabled = bEnterBtn;
        EnterSceneBtn.GetComponent<UISprite>().spriteName = (bEnterBtn ? "1_public_Tab_1" : "1_public_Tab_2");

        //刚才战斗没有完全结束，需允许继续战斗
        if (GuildBattleInfo.IsEnteredGuildBattle())
        {
            EnterSceneBtn.isEnabled = true;
            EnterSceneBtn.GetComponent<UISprite>().spriteName = "1_public_Tab_1";
        }
    }

    /// <summary>
    /// 宗族战结束
    /// </summary>
    void InitEnd()
    {
        UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(2011606));

        // Entries are grouped in fours: nRoundCount is the position inside a group (0-3) and
        // nRoleCount is the group number. The first entry of every group after the first gets
        // suffix 1663066. The fourth entry of groups 0-3 gets suffix 1663067 and a highlight
        // color. For example, name 5 (group 1, position 0) takes the first suffix, and name 4
        // (group 0, position 3) takes the second. Name 20 (group 4, position 3) gets no suffix.
        int nRoleCount = 0;
        int nRoundCount = 0;
        int nCount = 0;
        foreach (var guid in GuildBattleInfo.GuildBattleGuidDic.Keys)
        {
            string name = GuildBattleInfo.GuildBattleGuidDic[guid];

            // The bound check comes after the lookup. At most twenty names are shown, and any
            // further dictionary entries are ignored.
            if (nCount >= EndList.Length)
                break;

            string str = "";
            if (nRoundCount == 0 && nRoleCount > 0)
                str = StrDictionary.GetClientDictionaryString(1663066);
            else if (nRoundCount >= 3 && nRoleCount < 4)
            {
                str = StrDictionary.GetClientDictionaryString(1663067);
                UIManager.SetLabelColor(EndList[nCount], ColorManager.ItemQualityColor[5]);
            }

            UIManager.SetLabel(EndList[nCount], name + str);
            EndList[nCount].gameObject.SetActive(true);

            // After four entries the position wraps to 0 and the group number advances.
            ++nRoundCount;
            if (nRoundCount >= 4)
            {
                ++nRoleCount;
                nRoundCount = 0;
            }

            ++nCount;
        }

        // Unused result slots and all bracket rows are hidden, because the end view shows only
        // names.
        for (int i = nCount; i < EndList.Length; ++i)
            EndList[i].gameObject.SetActive(false);

        for (int i = 0; i < RoundList.Length; ++i)
            RoundList[i].gameObject.SetActive(false);

        var cdt = ServerTimeHelper.GetCurDateTime();
        int nDayOfWeek = cdt.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)cdt.DayOfWeek;
        // The week and round labels are lit only when today matches the round-one day from the
        // config. Otherwise they are dimmed.
        bool bFirstRound = nDayOfWeek == (GameManager.gameManager.ServerCfg.GuildBattleOneRoundTime / 10000);
        UIManager.SetLabelColor(WeekLabel, bFirstRound ? ColorManager.ItemQualityColor[0] : ColorManager.UITextColor[3]);
        UIManager.SetLabelColor(OneRoundLabel, bFirstRound ? ColorManager.ItemQualityColor[5] : ColorManager.UITextColor[3]);
        UIManager.SetLabelColor(TwoRoundLabel, bFirstRound ? ColorManager.ItemQualityColor[5] : ColorManager.UITextColor[3]);

        // After the battle ends the enter button is always disabled. The re-entry exception that
        // InitBegin allows does not apply here.
        EnterSceneBtn.isEnabled = false;
        EnterSceneBtn.GetComponent<UISprite>().spriteName = "1_public_Tab_2";
    }

    /// <summary>
    /// 获取宗门名称
    /// </summary>
    /// <param name="lGuid"></param>
    /// <returns></returns>
    string GetGuildName(long lGuid)
    {
        // TryGetValue leaves str null for a missing id. Both null and empty names fall back to
        // placeholder string 1663068.
        string str = "";
        GuildBattleInfo.GuildBattleGuidDic.TryGetValue(lGuid, out str);
        if (string.IsNullOrEmpty(str))
            return StrDictionary.GetClientDictionaryString(1663068);
        return str;
    }
}
