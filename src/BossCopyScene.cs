/*
 * Builds a horizontal list of boss challenge entries from the Tab_ShiLianBoss table, scrolls it
 * toward the last entry the player's level unlocks, and shows the used challenge count against a
 * cap of 3. Awake runs the setup in a fixed order: it creates the item root, reads the inspector
 * references, fills the list, and then registers event handlers. The handlers either lock and
 * unlock scrolling and clicks or open the team UI. Every method after InitInspector reads the
 * fields it fills.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class BossCopyScene : ComponentBase
{
    private UIGrid m_CopySceneGrid;

    private UIScrollView m_CopySceneScrollView;

    private GameObject m_CopySceneTypeObj;

    private GameObject itemRoot01;

    private GameObject m_CloseObj;

    private GameObject HelpBtn;

    private const int TotalCount = 3;

    private Tab_ShiLianBoss vBossInfo = null;
    private UILabel m_CountLabel;
    private UICommonTitle m_ComTitle;

    /// <summary>
    /// References are taken from AttributeList by fixed slot index, so these indices must match
    /// that component's list order. InitCopySceneInfo and SetScrollViewEnable both read these
    /// fields.
    /// </summary>
    private void InitInspector()
    {
        AttributeList component = GetComponent<AttributeList>();
        var gameObjList = component.m_lstGameObj;
        m_CopySceneGrid = gameObjList[0].GetComponent<UIGrid>();
        m_CopySceneScrollView = gameObjList[1].GetComponent<UIScrollView>();
        m_CopySceneTypeObj = gameObjList[2];
        m_CloseObj = gameObjList[4];
        HelpBtn = gameObjList[7];
        m_ComTitle = CheckAndAddComp<UICommonTitle>(gameObjList[9]);
        m_ComTitle.Init(248, true, false, MONEYTYPE.MONEYTYPE_COIN, MONEYTYPE.MONEYTYPE_BOSS_SCORE, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        var labelList = component.m_lstLabel;
        m_CountLabel = labelList[0];
        var btnList = component.m_lstUIButton;
    }

    #region UI Func
    /// <summary>
    /// itemRoot01 must exist before InitCopySceneInfo, which passes it to HideChildren and
    /// GetChild. InitInspector also has to run before the list is built. Awake calls OnEnable
    /// itself so the event handlers are registered once setup is done.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        InitInspector();
        InitCopySceneInfo();
        InitRedPoint();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetScrollViewEnable, SetScrollViewEnable);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GotoTeamInfo, ShowTeamInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GotoTeamPlatform, ShowTeamPlatform);
    }

    /// <summary>
    /// Unregisters the same three delegates OnEnable registered, so the events stop reaching this
    /// panel.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetScrollViewEnable, SetScrollViewEnable);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoTeamInfo, ShowTeamInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoTeamPlatform, ShowTeamPlatform);
    }

    public void InitRedPoint()
    {
    }
    #endregion

    public void SignTypeBtnOnClick(GameObject nObj)
    {

    }


    public void ShowTeamPlatform()
    {
        UIManager.ShowUI(UIInfo.TeamUI, TeamRootUILogic.ShowPlatformUI);
    }

    public void ShowTeamInfo()
    {
        UIManager.ShowUI(UIInfo.TeamUI);
    }

    /// <summary>
    /// Hides the old children, then creates one item per table row in table order. Each item gets
    /// its row and ID through InitItem.
    /// </summary>
    private void InitCopySceneInfo()
    {
        NGUITools.HideChildren(m_CopySceneGrid, itemRoot01);

        List<Tab_ShiLianBoss> copySceneList = GetCopySceneList();
        int playerLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        // After the loop this holds the highest index whose LevelLimit the player meets, since a
        // later match overwrites an earlier one. With limits 10, 20, 30, 40 and level 25 it ends
        // at 1; with level 45 it ends at 3.
        int vJumpScrollCenterIndex = 0;
        for (int i = 0; i < copySceneList.Count; i++)
        {
            //预先找到一个预计开启的可挑战图
            if (playerLevel >= copySceneList[i].LevelLimit)
            {
                vJumpScrollCenterIndex = i;
            }
            GameObject itemObj = NGUITools.GetChild(m_CopySceneGrid.gameObject, itemRoot01, m_CopySceneTypeObj);
            BossCopySceneItem btScript = CheckAndAddComp<BossCopySceneItem>(itemObj);
            btScript.InitItem(copySceneList[i], copySceneList[i].ID);
        }
        // Clip offset and panel position move by the same amount in opposite directions, so the
        // view content stays aligned. For index 2 the offset becomes 308 and the position -308.
        // Indices 0 and 1 fall through to a plain Reposition and ResetPosition.
        if (vJumpScrollCenterIndex >= 2)
        {
            m_CopySceneScrollView.GetComponent<UIPanel>().clipOffset = new Vector2((vJumpScrollCenterIndex - 1) * 308, 0);
            m_CopySceneScrollView.gameObject.transform.localPosition = new Vector3(-(vJumpScrollCenterIndex - 1) * 308, 19, 0);
            // The last and next-to-last entries pull the shift back. With 4 entries and index 3
            // the offset goes 616 then 86. With index 2 (Count-2) it goes 308 then 86.
            if (vJumpScrollCenterIndex == copySceneList.Count -1)
            {
                m_CopySceneScrollView.GetComponent<UIPanel>().clipOffset -= new Vector2(530, 0);
                m_CopySceneScrollView.gameObject.transform.localPosition += new Vector3(530, 0, 0);
            }
            else if (vJumpScrollCenterIndex == copySceneList.Count - 2)
            {
                m_CopySceneScrollView.GetComponent<UIPanel>().clipOffset -= new Vector2(222, 0);
                m_CopySceneScrollView.gameObject.transform.localPosition += new Vector3(222, 0, 0);
            }
        }
        else
        {
            m_CopySceneGrid.Reposition();
            m_CopySceneScrollView.ResetPosition();
        }
        {
            // The mission value packs a stamp above the thousands and a count below. For a value
            // of 45678002 the stamp is 45678. If CheckRefreshTime returns 45678 the count is 2,
            // and otherwise the count is 0, so left = 3 - count, floored at 0.
            int time = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_WorldBossChallengeDegree);
            int num = time / 1000;
            int v = TimeCheckHelp.CheckRefreshTime(num, ERefreshType.ERT_None);
            num = num == v ? GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_WorldBossChallengeDegree) % 1000 : 0;
            int left = 3 - num;
            if (left < 0)
            {
                left = 0;
            }
            var _color = "[34BA45]";
            if (left <= 0)
            {
                _color = "[F93F4C]";
            }
            // The shown count is clamped to 3. The color tag switches only when no challenges are
            // left.
            if (num > 3)
                num = 3;
            m_CountLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(97001, _color + num.ToString(), 3.ToString());
        }
    }


    /// <summary>
    /// Turns the scroll view and the collider on every grid child, the close button and the help
    /// button on or off together, so nothing in the panel takes input while disabled.
    /// </summary>
    public void SetScrollViewEnable(bool bEnable)
    {
        m_CopySceneScrollView.enabled = bEnable;

        for (int i = 0; i < m_CopySceneGrid.GetChildList().Count; i++)
        {
            m_CopySceneGrid.GetChildList()[i].GetComponent<Collider>().enabled = bEnable;
        }

        m_CloseObj.GetComponent<Collider>().enabled = bEnable;
        HelpBtn.GetComponent<Collider>().enabled = bEnable;

    }

    /// <summary>
    /// Returns a new list holding the table rows in table order. Changes to this list do not touch
    /// the table's own list.
    /// </summary>
    private List<Tab_ShiLianBoss> GetCopySceneList()
    {
        List<Tab_ShiLianBoss> result = new List<Tab_ShiLianBoss>();
        List<Tab_ShiLianBoss> copySceneList = DataInstance<Tab_ShiLianBoss>.Instance.ListData;
        for (int i = 0; i < copySceneList.Count; i++)
        {
            Tab_ShiLianBoss shiLianDungeonData = copySceneList[i];
            result.Add(shiLianDungeonData);
        }
        return result;
    }
}
