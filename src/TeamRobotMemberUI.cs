using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;



//组队机器人界面

public class TeamRobotMemberUI : ComponentBase
{
    /// <summary>
    /// Robot picks from the latest SetRobotData call. The list is cleared at the start of each call
    /// and sent as it stands when OK is pressed, so it holds two entries, one entry, or none when
    /// the platform id is unknown or the member count is neither 1 nor 2.
    /// </summary>
    List<TeamMemberInfo> robatInfos = new List<TeamMemberInfo>();

    private GameObject m_RobatItem1;
    private GameObject m_RobatItem2;

    /// <summary>
    /// Awake calls OnEnable itself, so the Event_SetRobotMemberData handler is registered as soon
    /// as the component wakes. OnDestroy undoes it through OnDisable.
    /// </summary>
    public override void Awake()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
        InitAttr();
        OnEnable();
    }

    /// <summary>
    /// Relies on the AttributeList slot order: game objects 0 and 1 are the two robot cards, button
    /// 0 confirms, and buttons 1 and 2 both decline.
    /// </summary>
    private void InitAttr()
    {
        var arrtList = gameObject.GetComponent<AttributeList>();
        m_RobatItem1 = arrtList.m_lstGameObj[0];
        m_RobatItem2 = arrtList.m_lstGameObj[1];

        arrtList.m_lstUIButton[0].onClick.Add(new EventDelegate(NeedRobatMemberOkBtn));
        arrtList.m_lstUIButton[1].onClick.Add(new EventDelegate(NeedRobatMemberNoBtn));
        arrtList.m_lstUIButton[2].onClick.Add(new EventDelegate(NeedRobatMemberNoBtn));
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetRobotMemberData, SetRobotData);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetRobotMemberData, SetRobotData);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }
    public override void Update()
    {
    }


    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.TeamRootUI);
    }

    /// <summary>
    /// Resets the view to a single card at (-155, 30) with card two hidden before looking up the
    /// platform row. With one member counted (robots included) it rolls two robots. With two
    /// members it rolls one robot and centres card one at x = 0.
    /// </summary>
    public void SetRobotData(int targetId)
    {
        if (m_RobatItem2.activeSelf)
            m_RobatItem2.SetActive(false);

        robatInfos.Clear();
        m_RobatItem1.transform.localPosition = new Vector3(-155, 30, m_RobatItem1.transform.localPosition.z);


        var platForm = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(targetId);
        if (platForm == null) return;

        //只需要凑机器人
        if (GameManager.gameManager.TeamManager.MemberCountIncludeRobot == 1)
        {
            m_RobatItem2.SetActive(true);
            // The integer Random.Range excludes its upper bound, so the +1 makes MaxRobotId
            // reachable.
            int robatId1 = UnityEngine.Random.Range(platForm.MinRobotId, platForm.MaxRobotId + 1);
            int robatId2 = UnityEngine.Random.Range(platForm.MinRobotId, platForm.MaxRobotId + 1);
            // Equal rolls bump the second id to the next one, stepping back by two if that passes
            // the max; e.g. min 10, max 15, both roll 15 → 16 → 14.
            if (robatId1 == robatId2)
            {
                robatId2++;
                if (robatId2 > platForm.MaxRobotId)
                {
                    robatId2 -= 2;
                }
            }


            var tab_robat1 = DataInstance<Tab_RobotBase>.Instance.GetDataById(robatId1);
            var tab_robat2 = DataInstance<Tab_RobotBase>.Instance.GetDataById(robatId2);


            long combat1 = GetRandomLong(tab_robat1.MinRobotCombat, tab_robat1.MaxRobotCombat + 1);
            long combat2 = GetRandomLong(tab_robat2.MinRobotCombat, tab_robat2.MaxRobotCombat + 1);

            SetRobatItem(m_RobatItem1, robatId1, combat1);
            SetRobatItem(m_RobatItem2, robatId2, combat2);

            // UserGuid carries the robot table id here; these entries are what the OK button
            // sends.
            var robatInfo1 = new TeamMemberInfo();
            robatInfo1.UserGuid = robatId1;
            robatInfo1.CombatPower = combat1;
            robatInfos.Add(robatInfo1);

            var robatInfo2 = new TeamMemberInfo();
            robatInfo2.UserGuid = robatId2;
            robatInfo2.CombatPower = combat2;
            robatInfos.Add(robatInfo2);
        }
        else if (GameManager.gameManager.TeamManager.MemberCountIncludeRobot == 2)
        {
            int robatId1 = UnityEngine.Random.Range(platForm.MinRobotId, platForm.MaxRobotId + 1);
            // Same bump-and-wrap when the team already holds the rolled robot; e.g. max 20, roll
            // 20 → 21 → 19.
            if (GameManager.gameManager.TeamManager.CheckTeamAlreadyHaveRobot(robatId1))
            {
                robatId1++;
                if (robatId1 > platForm.MaxRobotId)
                {
                    robatId1 -= 2;
                }
            }

            var tab_robat1 = DataInstance<Tab_RobotBase>.Instance.GetDataById(robatId1);
            long combat1 = GetRandomLong(tab_robat1.MinRobotCombat, tab_robat1.MaxRobotCombat + 1);
            m_RobatItem1.transform.localPosition = new Vector3(0, 30, m_RobatItem1.transform.localPosition.z);
            SetRobatItem(m_RobatItem1, robatId1, combat1);

            var robatInfo1 = new TeamMemberInfo();
            robatInfo1.UserGuid = robatId1;
            robatInfo1.CombatPower = combat1;
            robatInfos.Add(robatInfo1);
        }
    }

    /// <summary>
    /// Turns eight random bytes into a signed long, then folds it with % into maxValue - minValue +
    /// 1 consecutive values starting at minValue. Because % keeps the dividend's sign, a negative
    /// remainder is shifted up by range; e.g. min 100, max 104: range 5, raw -7 gives -2, then 3,
    /// result 103.
    /// </summary>
    public static long GetRandomLong(long minValue, long maxValue)
    {
        System.Random random = new System.Random();
        byte[] bytes = new byte[8];
        random.NextBytes(bytes);
        long longValue = BitConverter.ToInt64(bytes, 0);
        long range = maxValue - minValue + 1;
        long offset = longValue % range;
        if (offset < 0)
            offset += range;
        return offset + minValue;
    }

    /// <summary>
    /// Fills card children found by name (LevelLabel, HeadIcon, LevelBg, NameLabel,
    /// CombatRoot/Combat), so renaming one in the prefab breaks the lookup.
    /// </summary>
    void SetRobatItem(GameObject go, int id, long combat)
    {
        var tab_Robat = DataInstance<Tab_RobotBase>.Instance.GetDataById(id);
        var role = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tab_Robat.RoleId);

        // Levels above 350 display as the excess over 350 on the DianFengLvl_00 background; e.g.
        // 420 shows 70. Levels of 350 or less show unchanged on DianFengLvl_01.
        int _Level = (role.Level > 350) ? role.Level - 350 : role.Level;
        UIManager.SetLabel(go.transform.Find("LevelLabel").GetComponent<UILabel>(), _Level.ToString());
        UIManager.SetSprite(go.transform.Find("HeadIcon").GetComponent<UISprite>(), DataInstance<Tab_CharModel>.Instance.GetDataById(role.CharModelID).HeadPic);
        UIManager.SetSprite(go.transform.Find("LevelBg").GetComponent<UISprite>(), role.Level > 350 ? "DianFengLvl_00" : "DianFengLvl_01");
        UIManager.SetLabel(go.transform.Find("NameLabel").GetComponent<UILabel>(), role.Name.ToString());


        CombatShow _CombatShow = CheckAndAddComp<CombatShow>(go.transform.Find("CombatRoot/Combat").gameObject);
        _CombatShow.SetCombat(combat, false, true, UIInfo.RobotMemberUI);
    }


    /// <summary>
    /// Sends robots only while fewer than three members are counted including robots; otherwise it
    /// shows a tip. The screen closes either way.
    /// </summary>
    void NeedRobatMemberOkBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        if (GameManager.gameManager.TeamManager.MemberCountIncludeRobot < 3)
        {
            CG_TeamJoinRobot _CG_TeamJoinRobot = new CG_TeamJoinRobot();
            _CG_TeamJoinRobot.TeamMemDataList = robatInfos;
            NetworkSystem.Instance.SendMessage(_CG_TeamJoinRobot);
        }
        else
        {
            //队伍成员已满
            MessageTipManager.ShowTips(5020007);
        }
        UIManager.CloseUI(UIInfo.RobotMemberUI);
    }
    /// <summary>
    /// Both decline buttons land here, passing -1 to CheckNeedRobatMember before closing.
    /// </summary>
    void NeedRobatMemberNoBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        GameManager.gameManager.TeamManager.CheckNeedRobatMember(-1);
        UIManager.CloseUI(UIInfo.RobotMemberUI);
    }
}
