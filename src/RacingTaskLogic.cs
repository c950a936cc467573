/*
 * Runs the racing task panel: three tab buttons pick a mission category whose rows fill the left
 * grid, the right grid lists every ticket bonus row, and a hint label shows the ticket conversion
 * rate. Awake binds the widgets, registers the event listeners, then builds the panel.
 * Event_UpdateXingYuData rebuilds everything while keeping the selected tab, and
 * Event_UpdateMoYuZhuanHuaLv only refreshes the hint. Rows are RacingTaskItemLogic and
 * RacingTaskAwardItem components on pooled children, and the left grid sorts them by the OrderNum
 * each row sets during its InitInfo.
 */
using System.Collections.Generic;
using DG.Tweening.Core.Easing;
using Games.GlobeDefine;
using Games.Mission;
using Shark;
using UnityEngine;
using Random = UnityEngine.Random;

public class RacingTaskLogic : ComponentBase
{
    private UIScrollView m_Scroll_TaskList;
    private UIGrid m_Grid_TaskList;
    private UIScrollView m_Scroll_AwardList;
    private UIGrid m_Grid_AwardList;
    private GameObject m_TaskItem;
    private GameObject m_AwardItem;
    private GameObject m_UICommonItem;

    private UILabel m_HintLabel;
    private UILabel m_ZhanLingLabel;

    List<GameObject > btnList;
    
    /// <summary>
    /// Tab values 1 to 3 are used three ways: minus one as the index into btnList, as the category
    /// passed to GetCurTaskByType, and as the type given to GetTaskRedPointByType. Default means no
    /// tab has been chosen yet.
    /// </summary>
    private enum BtnType
    {
        Default = -1,
        Challenge = 1,
        Consumption,
        Active,
    }

    private BtnType curBtnType = BtnType.Default;
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        InitPanel();
    }



    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuData, InitPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMoYuZhuanHuaLv, UpdateZhunHuaLv);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuData, InitPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMoYuZhuanHuaLv, UpdateZhunHuaLv);
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_Scroll_TaskList = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid_TaskList = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        // Rows are ordered by MissionCompareTo whenever the grid sorts.
        m_Grid_TaskList.onCustomSort = MissionCompareTo;
        m_Scroll_AwardList = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_Grid_AwardList = attrList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_TaskItem = attrList.m_lstGameObj[4];
        m_AwardItem = attrList.m_lstGameObj[5];
        m_UICommonItem = attrList.m_lstGameObj[6];

        m_HintLabel = attrList.m_lstLabel[0];
        m_ZhanLingLabel = attrList.m_lstLabel[1];

        UICommonTitle commonTitle = CheckAndAddComp<UICommonTitle>(m_UICommonItem);
        // Sets up the shared title bar for this UI with three currency types.
        commonTitle.Init((int)UINameConst.UIRacingTask, true, false, (MONEYTYPE)EShopMallType.StarCraft,
            (MONEYTYPE) EShopMallType.StarCraftZhanLing, (MONEYTYPE)ECurrencyType.TancZiYuan);
        btnList = new List<GameObject>();
        // Button order in btnList must match the BtnType values: challenge, consumption, active.
        btnList.Add(attrList.m_lstUIButton[0].gameObject);
        btnList.Add(attrList.m_lstUIButton[1].gameObject);
        btnList.Add(attrList.m_lstUIButton[2].gameObject);
        
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(BtnChallengeOnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(BtnConsumptionOnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(BtnActiveOnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(BtnZhanLingOnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(TipInfoBtnOnClick));
    }

    void UpdateZhunHuaLv()
    {
        // An enabled StarCraftPrivilege entry overrides the hint rate with a fixed 300; without it
        // the manager's MenPiaoRate is shown. InitPanel applies the same rule.
        bool flag = false;
        List<SMDPrivilegeUnit> lst = GameManager.gameManager.PlayerDataPool.PrivilegeUnitList;
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i].Id == (int) EPrivilegeId.StarCraftPrivilege && lst[i].Enabled)
            {
                int rate = 300;
                m_HintLabel.text = StrDictionary.GetClientDictionaryString(1662921, rate);
                flag = true;
                break;
            }
        }
        
        if(!flag)
        {
            int rate = GameManager.gameManager.XingYuRacingManager.MenPiaoRate;
            m_HintLabel.text = StrDictionary.GetClientDictionaryString(1662921, rate);
        }
    }

    private void InitPanel()
    {
        bool flag = false;
        List<SMDPrivilegeUnit> lst = GameManager.gameManager.PlayerDataPool.PrivilegeUnitList;
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i].Id == (int) EPrivilegeId.StarCraftPrivilege && lst[i].Enabled)
            {
                int rate = 300;
                m_HintLabel.text = StrDictionary.GetClientDictionaryString(1662921, rate);
                flag = true;
                break;
            }
        }
        
        if(!flag)
        {
            int rate = GameManager.gameManager.XingYuRacingManager.MenPiaoRate;
            m_HintLabel.text = StrDictionary.GetClientDictionaryString(1662921, rate);
        }
        
        // The first build selects the challenge tab, which also fills the left list; later
        // rebuilds keep the current tab and only refresh its rows.
        if (curBtnType == BtnType.Default)
        {
            //初始化
            BtnChallengeOnClick();
        }
        else
        {
            UpdateLeftTaskInfo();
        }
        UpdateRightAwardInfo();
        UpdateBtnRedPoint();
    }

    private int MissionCompareTo(Transform x, Transform y)
    {
        RacingTaskItemLogic ctrlX = CheckAndAddComp<RacingTaskItemLogic>(x.gameObject);
        RacingTaskItemLogic ctrdY = CheckAndAddComp<RacingTaskItemLogic>(y.gameObject);

        // A row without the component sorts after one that has it.
        if (ctrlX == null)
            return 1;

        if (ctrdY == null)
            return -1;

        // Ascending OrderNum: a claimable row with ID 5 (key 5) comes before an unfinished row
        // with ID 3 (key 1000003).
        return ctrlX.OrderNum - ctrdY.OrderNum;
    }


    private void BtnChallengeOnClick()
    {
        curBtnType = BtnType.Challenge;
        SetBtnSelect();
    }

    private void BtnConsumptionOnClick()
    {
        curBtnType = BtnType.Consumption;
        SetBtnSelect();
    }

    private void BtnActiveOnClick()
    {
        curBtnType = BtnType.Active;
        SetBtnSelect();
    }

    private void BtnZhanLingOnClick()
    {
        UIManager.CloseUI(UINameConst.UIRacingTask);
        // The task panel closes in both cases, but the battle pass opens only outside the other
        // world.
        if (!Utils.IsInOtherWorld())
        {
            UIManager.ShowUI(UINameConst.UIBattlePass);
        }
    }
    
    private void SetBtnSelect()
    {
        GameObject selectFlag;
        // Child 0 of each tab button is the selected look and child 1 the unselected look; all
        // buttons are reset before the current one is flipped.
        for (int i = 0; i < btnList.Count; i++)
        {
            selectFlag = btnList[i].transform.GetChild(0).gameObject;
            if(selectFlag.activeSelf)selectFlag.SetActive(false);
            selectFlag = btnList[i].transform.GetChild(1).gameObject;
            if(!selectFlag.activeSelf)selectFlag.SetActive(true);
        }
        // curBtnType must already hold a real tab, because the index is the tab value minus one.
        selectFlag = btnList[(int)curBtnType - 1].transform.GetChild(0).gameObject;
        if(!selectFlag.activeSelf)selectFlag.SetActive(true);
        selectFlag = btnList[(int)curBtnType - 1].transform.GetChild(1).gameObject;
        if(selectFlag.activeSelf)selectFlag.SetActive(false);
        
        UpdateLeftTaskInfo();
    }

    private void UpdateLeftTaskInfo()
    {
        // Rows are pooled by position. Each InitInfo sets its row's OrderNum before Reposition
        // sorts the grid, so these steps must run in this order.
        List<SMDStarCraftMissionData> taskList = GameManager.gameManager.XingYuRacingManager.GetCurTaskByType((int)curBtnType);
        GameObject go;
        int num = 0;
        for (int j = 0; j < taskList.Count; j++)
        {
            go = UITool.GetOrCreateGo(num, m_Grid_TaskList.transform, m_TaskItem);
            CheckAndAddComp<RacingTaskItemLogic>(go).InitInfo(taskList[j]);
            num++;
        }

        // Hides rows left over from a category that had more missions.
        UITool.SetChildActiveFalse(num, m_Grid_TaskList.transform);
        m_Grid_TaskList.Reposition();
        m_Scroll_TaskList.ResetPosition();
    }

    private void UpdateRightAwardInfo()
    {
        // One reward row per ticket bonus table row, in table order; this grid has no custom sort.
        List<Tab_XingYuTicketBonus> dataList = DataInstance<Tab_XingYuTicketBonus>.Instance.ListData;
        int num = 0;
        GameObject go;
        for (int j = 0; j < dataList.Count; j++)
        {
            go = UITool.GetOrCreateGo(num, m_Grid_AwardList.transform, m_AwardItem);
            RacingTaskAwardItem ctrl = CheckAndAddComp<RacingTaskAwardItem>(go);
            ctrl.InitInfo(dataList[j]);
            num++;
        }

        UITool.SetChildActiveFalse(num, m_Grid_AwardList.transform);
        m_Grid_AwardList.Reposition();
    }

    private void UpdateBtnRedPoint()
    {
        GameObject redPoint;
        for (int i = 0; i < btnList.Count; i++)
        {
            redPoint = btnList[i].transform.Find("RedPoint").gameObject;
            // i + 1 turns the list index back into the BtnType value. Each tab button needs a
            // child named RedPoint.
            bool isShow = GameManager.gameManager.XingYuRacingManager.GetTaskRedPointByType(i + 1);
            if(redPoint.activeSelf != isShow)redPoint.SetActive(isShow);
        }
    }

    private void TipInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.BtnClick);
        string title = StrDictionary.GetClientDictionaryString(1662837);
        // Same help text as the main panel; literal backslash-n pairs become newlines.
        string contens = StrDictionary.GetClientDictionaryString(1662838).Replace("\\n", "\n");
        HelpTipsUI.OpenWaitBox(contens, title);
    }
}
