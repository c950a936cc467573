/*
 * Runs the ladder matchmaking panel. On Awake it binds widgets by fixed list index, subscribes to
 * four CEventManager events, and fills in the player's portrait, win statistics, rank tier with
 * its progress bar, and today's remaining join count. The match button checks the activity window,
 * the scene and the join count before it sends a solo match request. It also sets the shared
 * GameManager.IsLadderMatch flag and starts a 50-second coroutine that clears the flag and
 * restores the idle layout. The events refresh the opponent card, the join count after a purchase
 * and the mission red point, or reset the buttons on timeout. While the searching effect is
 * visible, the finish of an alpha tween cycles its sprite through seven names.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LadderMatchUILogic : ComponentBase
{
    /// <summary>
    /// Highest Tab_Ladder ID treated as a rank tier. GetCurLadder stops at the first row with a
    /// larger ID. A current tier at or above this value shows the raw score with a full progress
    /// bar.
    /// </summary>
    private int MaxLevelTabID = 30;
    private UITexture m_MyTexture;
    private UILabel m_TotalCount;
    private UILabel m_WinRate;
    private UILabel m_WinCount;

    private UILabel m_MyServerName;
    private UILabel m_MyName;
    private UILabel m_MyLevel;
    private GameObject m_MyDianFenObj;

    private UILabel m_JoinCountLimit;

    private UITexture m_TargetTexture;
    private UILabel m_TargetServerName;
    private UILabel m_TargetName;
    private UILabel m_TargetLevel;
    private GameObject m_TargetDianFenObj;
    

    private UISprite m_RankBg;
    private UISprite m_RankBg2;
    private UISprite m_BarIcon;
    private UILabel m_RankName;
    private UILabel m_RankJiFen;

    private GameObject m_EffectRoot;
    private UISprite m_EffectTexture;
    private TweenPosition m_TweenPosition;
    private TweenAlpha m_TweenAlpha;
    /// <summary>
    /// Index into m_TextureBgNames for the next tween cycle. It is reset to 0 in OnEnable and again
    /// after the seventh name is used.
    /// </summary>
    private int m_nTextureIndex = 0;
    //策划设定轮转效果为,配完该顺序后退重置
    private string[] m_TextureBgNames = new string[] {
        "Ladder_Role_Bg_10",
        "Ladder_Role_Bg_21",
        "Ladder_Role_Bg_30",
        "Ladder_Role_Bg_31",
        "Ladder_Role_Bg_40",
        "Ladder_Role_Bg_41",
        "Ladder_Role_Bg_defend",
    };

    private GameObject m_EffectRoot1;
    private GameObject m_EffectRoot2;
    private GameObject m_Effect1;
    private GameObject m_Effect2;

    private GameObject m_MatchBtn;
    private GameObject m_MatchingBtn;

    private GameObject m_MissionRedPoint;
    private const string LADDER_TEXTURE_PATH = "Texture/Ladder/";


    //计时器
    float m_FixedTime = 0.0f;

	/// <summary>
	/// Item IDs that ChangeRenShouHuOnLadder looks for in the backpack. An unexpired RenItemID_2 is
	/// preferred over RenItemID_1.
	/// </summary>
	private const int RenItemID_1 = 110010063;
	private const int RenItemID_2 = 110010073;


    /// <summary>
    /// Letters for the server-name labels. A random entry is picked on each refresh and formatted
    /// into dictionary string #{71308}, so the label is not read from player or opponent data.
    /// </summary>
    string[] serverArr = { "A", "B", "C", "D", "E", "F", "G", "H" };

    /// <summary>
    /// 公平竞技数据
    /// </summary>
    SMDLadderData LadderData
    {
        get
        {
            // Not cached: each access reads the pool's current LadderData, so values reflect its
            // state at the moment of use.
            return GameManager.gameManager.PlayerDataPool.LadderData;
        }
    }

    /// <summary>
    /// Binding depends on the exact order of the prefab's attribute lists: GameObjects 0-29 and
    /// buttons 1-4, with button 0 left unbound here. Reordering either list in the prefab shifts
    /// every assignment below.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjList = attrList.m_lstGameObj;
        m_MyTexture = gameObjList[0].GetComponent<UITexture>();
        m_TotalCount = gameObjList[1].GetComponent<UILabel>();
        m_WinRate = gameObjList[2].GetComponent<UILabel>();
        m_WinCount = gameObjList[3].GetComponent<UILabel>();
        m_MyServerName = gameObjList[4].GetComponent<UILabel>();
        m_MyName = gameObjList[5].GetComponent<UILabel>();
        m_MyLevel = gameObjList[6].GetComponent<UILabel>();
        m_MyDianFenObj = gameObjList[7];


        m_JoinCountLimit = gameObjList[8].GetComponent<UILabel>();

        m_TargetTexture = gameObjList[9].GetComponent<UITexture>();
        m_TargetServerName = gameObjList[10].GetComponent<UILabel>();
        m_TargetName = gameObjList[11].GetComponent<UILabel>();
        m_TargetLevel = gameObjList[12].GetComponent<UILabel>();
        m_TargetDianFenObj = gameObjList[13];

        m_RankBg = gameObjList[14].GetComponent<UISprite>();
        m_RankBg2 = gameObjList[15].GetComponent<UISprite>();
        m_BarIcon = gameObjList[16].GetComponent<UISprite>();
        m_RankName = gameObjList[17].GetComponent<UILabel>();
        m_RankJiFen = gameObjList[18].GetComponent<UILabel>();


        m_EffectRoot = gameObjList[19];
        m_EffectTexture = gameObjList[20].GetComponent<UISprite>();
        m_TweenPosition = gameObjList[21].GetComponent<TweenPosition>();
        m_TweenAlpha = gameObjList[22].GetComponent<TweenAlpha>();
        // OnTweenEnd runs every time the alpha tween finishes, and that is what advances and
        // restarts the sprite cycle.
        m_TweenAlpha.onFinished.Add(new EventDelegate(OnTweenEnd));

        //VS特效
        m_EffectRoot1 = gameObjList[23];
        m_EffectRoot2 = gameObjList[24];
        m_Effect1 = gameObjList[25];
        m_Effect2 = gameObjList[26];

        m_MatchBtn = gameObjList[27];
        m_MatchingBtn = gameObjList[28];
        m_MissionRedPoint = gameObjList[29];

        List<UIButton> btnList = attrList.m_lstUIButton;
        UIEventListener.Get(btnList[1].gameObject).onClick = MissionBtnOnClick;
        UIEventListener.Get(btnList[2].gameObject).onClick = RankBtnOnClcik;
        UIEventListener.Get(btnList[3].gameObject).onClick = MatchBtnOnClick;
        UIEventListener.Get(btnList[4].gameObject).onClick = BuyCountBtnOnClick;
    }

    /// <summary>
    /// Widgets must be bound before the handlers or OnEnable touch them. OnEnable and Start are
    /// invoked explicitly here, so the panel is populated during Awake itself.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        HandlerOnEnable();
        OnEnable();

        Start();
    }

    void Start() 
    {
        // NGUITools.AddChild instantiates a copy of each VS effect under its root. The roots stay
        // hidden until ShowVSEffect turns them on.
        NGUITools.AddChild(m_EffectRoot1, m_Effect1);
        NGUITools.AddChild(m_EffectRoot2, m_Effect2);

        InitMatchPanel();
        UpdateLadderRedPoint();
    }

    void HandlerOnEnable() 
    {
        // Each registration here has a matching UnRegisterEvent in OnDestroy, so a new event must
        // be added in both places.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLadderTargetInfo, UpdateLadderTargetInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, InitCount);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLadderRedPoint, UpdateLadderRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LadderMatchTimeOut, LadderMatchTimeOut);
    }

    /// <summary>
    /// Makes the next tween cycle start from the first sprite name and hides the VS effects. The
    /// effects reappear only if the ladder activity is open, after the 0.2 s delay in ShowVSEffect.
    /// </summary>
    public override void OnEnable()
    {
        m_nTextureIndex = 0;
        m_EffectRoot1.SetActive(false);
        m_EffectRoot2.SetActive(false);

        if (ActivityUtils.IsLadderActivityTime())
        {
            AddAndProcessCoroutine(ShowVSEffect());
        }
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLadderTargetInfo, UpdateLadderTargetInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, InitCount);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLadderRedPoint, UpdateLadderRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LadderMatchTimeOut, LadderMatchTimeOut);
    }

    IEnumerator ShowVSEffect() 
    {
        yield return new WaitForSeconds(0.2f);
        m_EffectRoot1.SetActive(true);
        m_EffectRoot2.SetActive(true);
    }

    /// <summary>
    /// 更新任务的红点
    /// </summary>
    public void UpdateLadderRedPoint()
    {
        // Also rerun whenever Event_UpdateLadderRedPoint fires. The mission button's red point
        // simply mirrors the manager's check.
        bool haveReward = GameManager.gameManager.UpAndRedPointManager.CheckLadderMissionRedPoint();
        m_MissionRedPoint.SetActive(haveReward);
    }

    /// <summary>
    /// 初始化匹配界面
    /// </summary>
    void InitMatchPanel()
    {
        InitMyInfo();
        InitCount();

        // The layout is rebuilt from the shared IsLadderMatch flag, so reopening the panel during
        // a search shows the searching effect instead of the opponent portrait and match button.
        if (GameManager.gameManager.IsLadderMatch)
        {
            m_TargetTexture.gameObject.SetActive(false);
            m_EffectRoot.SetActive(true);
            m_MatchBtn.SetActive(false);
            m_MatchingBtn.SetActive(true);
        }
        else
        {
            m_TargetTexture.gameObject.SetActive(true);
            m_EffectRoot.SetActive(false);
            m_MatchBtn.SetActive(true);
            m_MatchingBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Restores the idle layout for Event_LadderMatchTimeOut and for AfterMatch. It does not touch
    /// IsLadderMatch; AfterMatch clears that flag itself before calling here.
    /// </summary>
    void LadderMatchTimeOut()
    {
        m_TargetTexture.gameObject.SetActive(true);
        m_EffectRoot.SetActive(false);
        m_MatchBtn.SetActive(true);
        m_MatchingBtn.SetActive(false);
    }

    void InitMyInfo()
    {
        int iconIndex = GameManager.gameManager.PlayerDataPool.ChangeJobId / 10 - 1;
        Obj_MainPlayer player = ObjManager.GetInstance().MainPlayer;
        if (player != null)
        {
            // Portrait suffix: MenPai rounded down to a multiple of ten, plus one when Sex is 2.
            // For example, MenPai 23 with Sex 2 gives 20 + 1 = 21 and loads zhuanzhi_21.
            int a = player.MenPai / 10 * 10;
            int b = a;
            if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 2)
            {
                b += 1;
            }
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ZhuanZhi/zhuanzhi_" + b, m_MyTexture));
        }

        if (player != null)
        {
            m_MyName.text = player.BaseAttr.RoleName;
        }
        int rand = RandomHelper.Instance.Range(0, serverArr.Length);
        string randomServer = serverArr[rand];
        m_MyServerName.text = StrDictionary.GetClientDictionaryString("#{71308}", randomServer);
        // Above 350 the label shows only the excess and turns on the DianFen marker. Level 362
        // shows "12", while level 350 shows "Lv.350".
        if (350 < GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            m_MyLevel.text = (GameManager.gameManager.PlayerDataPool.AttrData.Level - 350).ToString();
            m_MyDianFenObj.SetActive(true);
        }
        else
        {
            m_MyLevel.text = "Lv." + GameManager.gameManager.PlayerDataPool.AttrData.Level;
            m_MyDianFenObj.SetActive(false);
        }

        m_TotalCount.text = LadderData.CombatCount.ToString();

        // Integer percentage, truncated: 7 wins out of 9 combats gives 700 / 9 = 77%. Zero combats
        // is special-cased to avoid dividing by zero.
        int rate = 0;
        if (LadderData.CombatCount == 0)
        {
            rate = 0;
        }
        else
        {
            rate = LadderData.CombatWinCount * 100 / LadderData.CombatCount;
        }

        m_WinRate.text = rate + "%";
        m_WinCount.text = LadderData.WinCount.ToString();

        Tab_Ladder vNext = null;
        Tab_Ladder vTable = GetCurLadder(out vNext);

        m_RankBg.spriteName = vTable.RankBg;
        m_RankBg2.spriteName = vTable.RankIcon;
        m_RankName.text = vTable.Name;

        LogModule.DebugLog("===============" + vTable.ID);
        // At or above the top tier only the score is shown. Below it the label shows score/next
        // threshold, and it keeps its previous text when there is no next row.
        if (vTable.ID >= MaxLevelTabID)
        {
            m_RankJiFen.text = LadderData.Score.ToString();
        }
        else
        {
            if (vTable.ID + 1 <= MaxLevelTabID && vNext != null)
            {
                m_RankJiFen.text = LadderData.Score + "/" + vNext.JiFen;
            }
        }

        //设置当前的积分
        float cur = 0f;
        // Fraction of the way through the current tier. It is full at the top tier, score / next
        // threshold for tier 1, and otherwise (score - this JiFen) / (next JiFen - this JiFen).
        // With tiers at 1000 and 1500 and a score of 1200, the fraction is 200 / 500 = 0.4.
        if (vTable.ID >= MaxLevelTabID)
        {
            cur = 1f;
        }
        else if (vTable.ID == 1) 
        {
            cur = LadderData.Score * 1.0f / (vNext.JiFen);
        }
        else 
        {
            cur = (LadderData.Score - vTable.JiFen)* 1.0f / (vNext.JiFen - vTable.JiFen);
        }

        // The fill never drops below 0.11, so some bar always shows, even for a zero or negative
        // fraction.
        if (cur < 0.11f) 
        {
            cur = 0.11f;
        }

        m_BarIcon.fillAmount =cur;
    }

    /// <summary>
    /// Walks ListData in order and stops at the first row whose ID exceeds MaxLevelTabID or whose
    /// JiFen exceeds the score. curIdx counts the rows visited, including the stopping row, and
    /// vNext is the last row within the ID limit. If the walk ends on the first or the last row,
    /// that same row is returned as both tiers. Otherwise the row with ID curIdx - 1 is returned.
    /// With rows 1-5 at 100, 300, 600, 1000 and 1500 and a score of 350, the walk stops at row 3,
    /// so vNext is row 3 and the result is row 2.
    /// </summary>
    Tab_Ladder GetCurLadder(out Tab_Ladder vNext)
    {
        vNext = null;
        int iScore = LadderData.Score;
        List<Tab_Ladder> tblList = DataInstance<Tab_Ladder>.Instance.ListData;
        Tab_Ladder prev = null;
        int curIdx = 0;
        for (int i = 0; i < tblList.Count; i++)
        {
            curIdx++;
            if (tblList[i].ID > MaxLevelTabID)
            {
                break;
            }

            Tab_Ladder curTable = tblList[i];
            prev = curTable;
            vNext = curTable;
            if (curTable.JiFen > iScore)
            {
                //当前是最新的
                break;
            }
        }

        if (curIdx == 1 || curIdx == DataInstance<Tab_Ladder>.Instance.ListData.Count)
        {
            return prev;
        }
        else
        {
            return DataInstance<Tab_Ladder>.Instance.GetDataById(curIdx - 1);
        }
    }

    /// <summary>
    /// 刷新对手信息
    /// </summary>
    void UpdateLadderTargetInfo()
    {
        // Handles Event_UpdateLadderTargetInfo. It restores the portrait's tint to opaque white,
        // shows the portrait and hides the searching effect.
        m_TargetTexture.color = new Color(1f, 1f, 1f, 1f);
        m_TargetTexture.gameObject.SetActive(true);
        m_EffectRoot.SetActive(false);

        var ld = GameManager.gameManager.PlayerDataPool.LadderMatchData;

        // An empty TargetServerName leaves the server label blank; otherwise a random letter is
        // shown, not the received name. Both branches load the portrait with the same rule as
        // InitMyInfo: profession rounded down to a ten, plus one for sex 2.
        if (ld.TargetServerName == "")
        {
            m_TargetServerName.text = "";

            int rand = RandomHelper.Instance.Range(0, serverArr.Length);
            string randomServer = serverArr[rand];

            int a = ld.TargetProfession / 10 * 10;
            int b = a;
            if (ld.TargetSex == 2)
            {
                b++;
            }
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ZhuanZhi/zhuanzhi_" + b, m_TargetTexture));
        }
        else
        {
            int rand = RandomHelper.Instance.Range(0, serverArr.Length);
            string randomServer = serverArr[rand];
            m_TargetServerName.text = StrDictionary.GetClientDictionaryString("#{71308}", randomServer);

            int a = ld.TargetProfession / 10 * 10;
            int b = a;
            if (ld.TargetSex == 2)
            {
                b++;
            }
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ZhuanZhi/zhuanzhi_" + b, m_TargetTexture));
        }

        m_TargetName.text = StrDictionary.GetClientDictionaryString("#{71005}") + ld.TargetName;
        m_TargetLevel.gameObject.SetActive(false);
    }

    /// <summary>
    /// 刷新参加次数
    /// </summary>
    void InitCount()
    {
        //活动id
        Tab_CopySceneLimit tbl = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById((int)EActivityId.eAI_Ladder);

        //任务状态
        int missionDayCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tbl.MDId);
        //购买次数
        int missionBuyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tbl.BuyAttendTimesMDID);
        //使用物品增加次数（主公铭宴令or主公铭宴令封赏）
        int missionUseItemAddCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tbl.UseItemAddCountID);

        // Each mission data value packs a stamp and a count as stamp * 100 + count. Only a stamp
        // equal to today's refresh value counts. With refreshTime 812, a stored 81203 gives 3 and
        // 81103 gives 0.
        int refreshTime = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.MDT_Day);

        int curBuyCount = 0;
        int curCount = 0;
        int curUseItemAddCount = 0;

        if (missionDayCount / 100 == refreshTime)
        {
            curCount = missionDayCount % 100;//当前次数
        }
        else
        {
            curCount = 0;
        }

        if (missionBuyCount / 100 == refreshTime)
        {
            curBuyCount = missionBuyCount % 100;
        }
        else
        {
            curBuyCount = 0;
        }

        if (missionUseItemAddCount / 100 == refreshTime)
        {
            curUseItemAddCount = missionUseItemAddCount % 100;
        }
        else
        {
            curUseItemAddCount = 0;
        }


        // A base of 10, plus purchased and item-granted extras, minus attempts used. For example,
        // 10 + 2 + 1 - 5 = 8, displayed as 8/13.
        int leftCount = 10 + curBuyCount + curUseItemAddCount - curCount;

        // A remaining count of zero or less is drawn in red, with the total kept in the normal
        // colour. The bracketed hex values are NGUI colour tags.
        if (leftCount > 0)
        {
            m_JoinCountLimit.text = "[FCFFCEFF]" + leftCount + "/" + (10 + curBuyCount + curUseItemAddCount);
        }
        else
        {
            m_JoinCountLimit.text = "[ff0a0a]" + leftCount + "[FCFFCEFF]" + "/" + (10 + curBuyCount + curUseItemAddCount);
        }
    }

    public void OnTweenEnd()
    {
        // Applies the sprite at the current index, restarts the tweens, then advances the index;
        // index 6 wraps it back to 0. The modulus 7 and the switch cases match the array length,
        // so adding names to m_TextureBgNames means changing both.
        int index = m_nTextureIndex % 7;
        switch (index)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                m_EffectTexture.spriteName = m_TextureBgNames[index];
                OnTextureLoad();
                ++m_nTextureIndex;
                break;
            case 6:
                m_EffectTexture.spriteName = m_TextureBgNames[index];
                m_nTextureIndex = 0;
                OnTextureLoad();
                break;
        }
    }

    /// <summary>
    /// 加载纹理后开始播放
    /// </summary>
    private void OnTextureLoad()
    {
        // Both tweens are rewound before playing forward, so every cycle starts from its first
        // frame. The alpha tween's finish then calls OnTweenEnd again, which keeps the loop going.
        m_TweenPosition.ResetToBeginning();
        m_TweenAlpha.ResetToBeginning();
        m_TweenPosition.PlayForward();
        m_TweenAlpha.PlayForward();
    }

    public void RankBtnOnClcik(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        GameManager.gameManager.RankManager.CacheRankeBaseId = 24;
        UIManager.ShowUI(EUIID.UIBangDanDlg);
    }

    public void MissionBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(EUIID.LadderMissionUILogic);
    }

    /// <summary>
    /// The checks run in order: activity window, prison scene, then the same stamped-count
    /// computation as InitCount. Only with at least one attempt left does it switch to the
    /// searching layout and set IsLadderMatch. It then tries to equip a guardian item, sends
    /// CG_ApplySoloMatch and starts the AfterMatch timeout.
    /// </summary>
    public void MatchBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (!ActivityUtils.IsLadderActivityTime())
        { // 公平竞技活动已结束
            MessageTipManager.ShowTips(1662278);
            return;
        }

        if (Utils.IsPrisonScene()) //是否在监狱场景
        {
            MessageTipManager.ShowTips(1410004);
            return;
        }

        { // 挑战次数足够(先校验挑战次数，再能报名匹配)
            //活动id
            Tab_CopySceneLimit tbl = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById((int)EActivityId.eAI_Ladder);

            //任务状态
            int missionDayCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tbl.MDId);
            //购买次数
            int missionBuyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tbl.BuyAttendTimesMDID);
            //使用物品增加次数（主公铭宴令or主公铭宴令封赏）
            int missionUseItemAddCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tbl.UseItemAddCountID);            
            //天数刷新
            int refreshTime = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.MDT_Day);

            int curBuyCount = 0;
            int curCount = 0;
            int curUseItemAddCount = 0;

            if (missionDayCount / 100 == refreshTime)
            {
                curCount = missionDayCount % 100;//当前次数
            }
            else
            {
                curCount = 0;
            }

            if (missionBuyCount / 100 == refreshTime)
            {
                curBuyCount = missionBuyCount % 100;
            }
            else
            {
                curBuyCount = 0;
            }

            if (missionUseItemAddCount / 100 == refreshTime)
            {
                curUseItemAddCount = missionUseItemAddCount % 100;
            }
            else
            {
                curUseItemAddCount = 0;
            }
            
            int leftCount = 10 + curBuyCount + curUseItemAddCount - curCount;

            if (leftCount > 0)
            {
                { // 开始匹配
                    m_TargetTexture.gameObject.SetActive(false);
                    m_EffectRoot.SetActive(true);
                    m_MatchBtn.SetActive(false);
                    m_MatchingBtn.SetActive(true);
                    // InitMatchPanel reads this shared flag when the panel is rebuilt.
                    GameManager.gameManager.IsLadderMatch = true;

                    ChangeRenShouHuOnLadder();

                    CG_ApplySoloMatch vMsg = new CG_ApplySoloMatch();
                    NetworkSystem.Instance.SendMessage(vMsg);

                    m_TargetTexture.gameObject.SetActive(false);
                    m_EffectRoot.SetActive(true);
                    m_MatchBtn.SetActive(false);
                    m_MatchingBtn.SetActive(true);
                    AddAndProcessCoroutine(AfterMatch());
                }
            }
            else
            {  // 挑战次数不足
                // With no attempts left, tip 1662279 is shown once 15 or more have been used
                // today; otherwise tip 1662280 is shown.
                if (curCount >= 15)
                {
                    MessageTipManager.ShowTips(1662279);
                }
                else
                {
                    MessageTipManager.ShowTips(1662280);
                }
            }

        }


   
    }
    /// <summary>
    /// Client-side timeout: 50 s after the request it clears IsLadderMatch and restores the idle
    /// layout. The coroutine itself does not check whether an opponent arrived.
    /// </summary>
    IEnumerator AfterMatch()
    {

        yield return new WaitForSeconds(50);


        GameManager.gameManager.IsLadderMatch = false;

        LadderMatchTimeOut();


    }
    /// <summary>
    /// Purchases are capped at 5 per day, counted with the same stamp * 100 + count encoding. A
    /// confirmation box is shown until BuyLadderCountCommit becomes true; after that, clicks send
    /// CG_BuyCopySceneCout_Ask directly. A missing table row or main player makes the click do
    /// nothing.
    /// </summary>
    public void BuyCountBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (Utils.IsInOtherWorld(true))
        {
            return;
        }

        if (!ActivityUtils.IsLadderActivityTime())
        {
            MessageTipManager.ShowTips(1669193);
            return;
        }

        Tab_CopySceneLimit tblCopySceneLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById((int)EActivityId.eAI_Ladder);

        if (tblCopySceneLimit != null)
        {
            int iCurrentBuyCount = 0;
            int buyAttendTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tblCopySceneLimit.BuyAttendTimesMDID);
            int missionDayValue = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.MDT_Day);
            //购买次数刷新
            if (buyAttendTimes / 100 == missionDayValue)
            {
                iCurrentBuyCount = buyAttendTimes % 100;
            }
            else
            {
                iCurrentBuyCount = 0;
            }

            if (iCurrentBuyCount < 5)
            { // 战役次数没有达到上限
                Obj_MainPlayer objMainPlayer = ObjManager.Instance.MainPlayer;
                if (objMainPlayer != null)
                {
                    bool bMarQueeCommit = GameManager.gameManager.BuyLadderCountCommit;
                    string strCommit = PlayerPreferenceData.BuyLadderCountCommit;
                    if (!bMarQueeCommit)
                    { // 二次确认
                        string strCancelBtn = StrDictionary.GetClientDictionaryString_WithNameSex("#{11415}");
                        string strMessage = StrDictionary.GetClientDictionaryString_WithNameSex("#{71012}");
                        MessageBoxLogic.OpenOptionOkCancelBox(strMessage, null, OnOptionOkClick, null, strCancelBtn);
                    }
                    else
                    {
                        CG_BuyCopySceneCout_Ask vMsg = new CG_BuyCopySceneCout_Ask();
                        vMsg.CopySceneId = (int)EActivityId.eAI_Ladder;
                        NetworkSystem.Instance.SendMessage(vMsg);
                    }

                }
            }
            else
            {
                MessageTipManager.ShowTips(1662281);
            }
        }
    }

    /// <summary>
    /// The box's option value goes through Convert.ToBoolean, where null gives false, and is stored
    /// as BuyLadderCountCommit. A true value skips the confirmation on later purchases. The
    /// purchase request is sent either way.
    /// </summary>
    private void OnOptionOkClick(System.Object obj)
    {
        Obj_MainPlayer objMainPlayer = ObjManager.Instance.MainPlayer;
        if (objMainPlayer != null)
        {
            bool bMarqueeCommit = Convert.ToBoolean(obj);
            GameManager.gameManager.BuyLadderCountCommit = bMarqueeCommit;

            CG_BuyCopySceneCout_Ask vMsg = new CG_BuyCopySceneCout_Ask();
            vMsg.CopySceneId = (int)EActivityId.eAI_Ladder;
            NetworkSystem.Instance.SendMessage(vMsg);

        }

    }

    public void HelpBtnOnClick()
    {
        string s = StrDictionary.GetClientDictionaryString("#{1662282}");
        string t = StrDictionary.GetClientDictionaryString("#{71011}");
        HelpTipsUI.OpenWaitBox(t, s, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// 换守护
    /// </summary>
	public void ChangeRenShouHuOnLadder()
	{
		// Scans the backpack for items with either Ren ID whose ActiveTime has not passed the
		// current server time. The first hit is taken, and a later hit replaces it only while the
		// held one is RenItemID_1. So any RenItemID_2 wins, and without one the last RenItemID_1
		// found is kept.
		Int64 guid = -1;
		Int64 tempResultID = -1;

		for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; ++i)
		{
			if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == RenItemID_2 || GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == RenItemID_1)
			{
				if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ActiveTime >= ServerTimeHelper.CurServerTime)
				{
					if (tempResultID == -1)
					{
						tempResultID = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
						guid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
					}
					else if (tempResultID == RenItemID_1)
					{
						tempResultID = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
						guid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
					}
				}
			}
		}

		// guid stays -1 when nothing matched. Otherwise the item is equipped into component 10,
		// with GuidSwap set to -1 for an empty slot or to the guid of the item already there.
		if (guid != -1)
		{
            CItem item = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(10);
			if (item == null)
			{
                CG_EQUIP_ITEM vMsg = new CG_EQUIP_ITEM();
				vMsg.EquipGuid = guid;
				vMsg.GuidSwap = -1;
				NetworkSystem.Instance.SendMessage(vMsg);
				MessageTipManager.ShowTips(9502);
			}
			else
			{
                CG_EQUIP_ITEM vMsg = new CG_EQUIP_ITEM();
                vMsg.EquipGuid = guid;
                vMsg.GuidSwap = item.ItemGuid;
                NetworkSystem.Instance.SendMessage(vMsg);
                MessageTipManager.ShowTips(9502);
            }
		}
	}
}
