/*
 * Fills the guild battle ready panel. It binds its labels from the AttributeList, writes the title
 * and a start-time line, lists up to 16 participating guild names, and colours a weekday hint by
 * whether today matches the battle day. Awake binds the widgets first and then calls OnEnable
 * itself, so Init's list filling runs against bound labels. Later OnEnable calls refill the list
 * from the current GuildBattleGuidDic. Init leaves the entry button disabled every time it runs.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

class GuildBattleReadyPanelLogic : ComponentBase
{
    /// <summary>
    /// Sixteen guild-name slots, filled from labels 5 to 20 by InitInspector; Init shows one slot
    /// per participating guild.
    /// </summary>
    UILabel[] GuildList = new UILabel[16];

    GuildBattleData GuildBattleInfo
    {
        get { return GameManager.gameManager.GuildManager.GuildBattle; }
    }

    GameObject Tips;           // 占位背景，防止PPT界面太小
    UIButton EnterSceneBtn;     // 入场按钮

    // 标题
    UILabel Title;
    // 时间
    UILabel Time;
    // 提示周几开战
    UILabel WeekLabel;
    // 第一轮
    UILabel OneRoundLabel;
    // 第二轮
    UILabel TwoRoundLabel;

    public override void Awake()
    {
        InitInspector();
        UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(14002));

        int year, month;
        // When SeverOpenedThreeDay is true and year is 2 or less, a fixed string replaces the
        // formatted ready time; every other case shows the time.
        if (ActivityUtils.SeverOpenedThreeDay(out year, out month))
        {
            if (year > 2)
            {
                UIManager.SetLabel(Time, StrDictionary.GetClientDictionaryString(14003, UITool.GetTimeString(GameManager.gameManager.ServerCfg.GuildBattleReadyTime)));
            }
            else
            {
                UIManager.SetLabel(Time, StrDictionary.GetClientDictionaryString(14141));
            }
        }
        else
        {
            UIManager.SetLabel(Time, StrDictionary.GetClientDictionaryString(14003, UITool.GetTimeString(GameManager.gameManager.ServerCfg.GuildBattleReadyTime)));
        }
        OnEnable();
    }

    void InitInspector()
    {
        AttributeList attr = transform.GetComponent<AttributeList>();
        List<GameObject> ListGameObject = attr.m_lstGameObj;
        List<UILabel> ListLabel = attr.m_lstLabel;
        List<UISprite> ListSprite = attr.m_lstSprite;
        List<UITexture> ListTexture = attr.m_lstTexture;
        List<UIButton> ListButton = attr.m_lstUIButton;

        Tips = ListGameObject[0];
        EnterSceneBtn = ListButton[0];

        Title = ListLabel[0];
        Time = ListLabel[1];
        WeekLabel = ListLabel[2];
        OneRoundLabel = ListLabel[3];
        TwoRoundLabel = ListLabel[4];

        // Labels 0 to 4 are the fixed texts, so the AttributeList needs at least 21 labels or this
        // loop throws.
        for (int i = 0; i < GuildList.Length; i++)
        {
            GuildList[i] = ListLabel[5 + i];
        }
    }

    public override void OnEnable()
    {
        Init();
    }
	
    void Init()
    {
        int i = 0;
        // 公会列表
        foreach (long key in GuildBattleInfo.GuildBattleGuidDic.Keys)
        {
            string name = GuildBattleInfo.GuildBattleGuidDic[key];
            // 以防万一，也可能16还不够
            if (i >= GuildList.Length)
                break;
            GuildList[i].gameObject.SetActive(true);
            UIManager.SetLabel(GuildList[i], name);
            i++;
        }
        // Slots past the last guild are hidden; for example 10 guilds leave slots 10 to 15 hidden.
        for (int j = i; j < GuildList.Length; j++)
        {
            GuildList[j].gameObject.SetActive(false);
        }

        Tips.SetActive(GuildBattleInfo.GuildBattleGuidDic.Count >= 16);

        // 当前周几
        DateTime c_now = ServerTimeHelper.GetCurDateTime();
        // DayOfWeek counts Sunday as 0; remapping it to 7 gives Monday to Sunday as 1 to 7.
        int nowDayOfWeek = c_now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)c_now.DayOfWeek;
        bool pptContainNowDayOfWeek = false;

        int year, month;
        if (ActivityUtils.SeverOpenedThreeDay(out year, out month))
        {
            if (year > 2)
            {
                pptContainNowDayOfWeek = nowDayOfWeek == 7;

                UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14143));
            }
            else
            {
                // Integer division keeps the digits above the last four, for example 31200 / 10000
                // = 3, which matches a Wednesday.
                pptContainNowDayOfWeek = nowDayOfWeek == (GameManager.gameManager.ServerCfg.GuildBattleOneRoundTime / 10000);

                UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14142));
            }
        }
        else
        {
            pptContainNowDayOfWeek = nowDayOfWeek == (GameManager.gameManager.ServerCfg.GuildBattleOneRoundTime / 10000);

            UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14143));
        }
        // The weekday label gets the first colour only when today matched in the branch above, and
        // the second colour otherwise.
        UIManager.SetLabelColor(WeekLabel, pptContainNowDayOfWeek ? "[5FFFB9FF]" : "[FF5D6BFF]");
        //抽签和报名都改蓝色
        UIManager.SetLabelColor(OneRoundLabel, "[5FFFB9FF]");
        UIManager.SetLabelColor(TwoRoundLabel, "[5FFFB9FF]");

        EnterSceneBtn.isEnabled = false;
        EnterSceneBtn.GetComponent<UISprite>().spriteName = "1_public_Tab_2";
    }
}
