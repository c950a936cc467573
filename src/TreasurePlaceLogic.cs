/*
 * Drives the treasure-place panel: a left scroll view with four layer nodes holding gift boxes, a
 * title icon, total points, a countdown and a right grid of mission rows. Awake binds the widgets,
 * builds every view once and registers three events that OnDestroy removes. Each refresh method
 * reads the current layer and point values from the mission data store when it runs instead of
 * caching them, so any of them can be re-run at any time. Mission rows are
 * TreasurePlaceMissionItem components kept with unfinished missions ahead of finished ones, and
 * the boxes under the active layer node are TreasurePlaceBoxItem components.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;
using UnityEngine.UI;
using Games.Item;

/// <summary>
/// 藏宝地
/// </summary>
public class TreasurePlaceLogic : ComponentBase
{
    //题目图标
    private UISprite m_TitleIcon;
    /// <summary>
    /// Indexed directly by the current layer, so it needs one entry for each of layers 0 to 3.
    /// </summary>
    private string[] m_TitleIcons = new string[]
    {
        "TreasurePalce_14",
        "TreasurePalce_15",
        "TreasurePalce_16",
        "TreasurePalce_17"
    };

    // 左侧ScrollView
    private UIScrollView m_LeftScrollView;

    //层数节点
    private GameObject m_Layer1;
    /// <summary>
    /// Only one of the four layer nodes is visible at a time; UpdateLayer switches them, and the
    /// gift methods work on the children of the node for the current layer.
    /// </summary>
    private GameObject m_Layer2;
    private GameObject m_Layer3;
    private GameObject m_Layer4;

    //总积分
    private UILabel m_TotalPoint;

    //右侧任务列表
    private UIScrollView m_RightScrollView;
    /// <summary>
    /// The grid's transform is cached in m_RightGridTr; both the full rebuild and the re-sort walk
    /// its children by index.
    /// </summary>
    private UIGrid m_RightGrid;
    private Transform m_RightGridTr;
    private GameObject m_MissionItemObj;
    /// <summary>
    /// Passed to NGUITools together with the grid when hiding and obtaining mission rows; Awake
    /// creates it before the first list build needs it.
    /// </summary>
    private GameObject itemRoot01;

    //限时时间
    private UILabel m_TimtLimit;

    // 下一层按钮
    private GameObject m_NextBtn;
    /// <summary>
    /// Shown instead of the next-layer button while the point target isn't met; both are hidden on
    /// layer 3.
    /// </summary>
    private GameObject m_NoOpenBtn;
    /// <summary>
    /// Last seconds value written to the countdown label; Seconds never returns -1, so the first
    /// tick always writes the text.
    /// </summary>
    private int nTime1 = -1;
    //服务器倒计时
    private ServerConfig m_ServerConfig { get { return GameManager.gameManager.ServerCfg; } }

    /// <summary>
    /// Binds widgets by position in the attribute list, so it must hold at least ten game objects,
    /// one sprite and two labels in this order; reordering them in the prefab changes which widget
    /// each field gets.
    /// </summary>
    private void InitAttr()
    {
        AttributeList list = GetAttrList();
        m_TitleIcon = list.m_lstSprite[0];
        m_LeftScrollView = list.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Layer1 = list.m_lstGameObj[1];
        m_Layer2 = list.m_lstGameObj[2];
        m_Layer3 = list.m_lstGameObj[3];
        m_Layer4 = list.m_lstGameObj[4];
        m_RightScrollView = list.m_lstGameObj[5].GetComponent<UIScrollView>();
        m_RightGrid = list.m_lstGameObj[6].GetComponent<UIGrid>();
        m_RightGridTr = m_RightGrid.transform;
        m_MissionItemObj = list.m_lstGameObj[7];
        m_NextBtn = list.m_lstGameObj[8];
        m_NoOpenBtn = list.m_lstGameObj[9];
        m_TotalPoint = list.m_lstLabel[0];
        m_TimtLimit = list.m_lstLabel[1];
    }

    public override void Awake()
    {
        // Fields must be bound before any update method runs, and itemRoot01 must exist before
        // UpdateMissionList uses it.
        InitAttr();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        //初始化任务列表
        UpdateMissionList();
        
        //初始化总积分
        UpdateTotalPoint();

        //初始化层数图标
        UpdateTitle();

        //初始化按钮状态
        UpdateBtnState();

        //初始化层数
        UpdateLayer();

        //更新领取奖励
        UpdetGift();

        // Registration happens once here and is undone in OnDestroy, so re-enabling the object
        // does not register the handlers a second time.
        HandlerOnEnable();
        // Called by hand so the left scroll view also starts from its reset position on first
        // open.
        OnEnable();

        // 创建定时刷新
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasurePlaceNextLayer, UpdateTreasurePlaceNextLayer);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasurePlaceGift, UpdateTreasurePlaceGift);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasurePlaceMission, UpdateTreasurePlaceMission);
    }

    public override void OnEnable()
    {
        m_LeftScrollView.ResetPosition();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasurePlaceNextLayer, UpdateTreasurePlaceNextLayer);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasurePlaceGift, UpdateTreasurePlaceGift);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasurePlaceMission, UpdateTreasurePlaceMission);
    }

    public override void Update()
    {
        // 限制左侧滚动列表防止抖动
        if(m_LeftScrollView!=null)
        {
            // Keeps the left scroll view's x between -475 and -1, setting clipOffset to the
            // opposite of the position as NGUI scroll views move clip and transform together, so
            // the visible content does not jump.
            UIPanel panel = m_LeftScrollView.GetComponent<UIPanel>();
            // E.g. an x of 3 after a drag is put back to -1 with clipOffset (1, 0).
            if(m_LeftScrollView.transform.localPosition.x >= -1)
            {
                panel.clipOffset = new UnityEngine.Vector2(1, 0);
                m_LeftScrollView.transform.localPosition = new UnityEngine.Vector3(-1, 0, 0);
            }
            if (m_LeftScrollView.transform.localPosition.x <= -475)
            {
                panel.clipOffset = new UnityEngine.Vector2(475, 0);
                m_LeftScrollView.transform.localPosition = new UnityEngine.Vector3(-475, 0, 0);
            }
        } 

        // Runs every frame; the countdown method itself limits label writes to once per change of
        // the seconds value.
        ExeFixedUpdate();
    }

    public void ExeFixedUpdate()
    {
        //倒计时
        DateTime t1 = TimeCheckHelp.GetCurServerDateTime();
        DateTime tEnd = m_ServerConfig.TreasurePlaceEndTime;
        TimeSpan ts1 = new TimeSpan(t1.Ticks);
        TimeSpan ts2 = new TimeSpan(tEnd.Ticks);
        // Duration makes the difference non-negative, so the label shows the distance to the end
        // time whichever side of it the server time is.
        TimeSpan ts = ts2.Subtract(ts1).Duration();

        if (nTime1 != ts.Seconds)
        {
            nTime1 = ts.Seconds;
            // Shows the largest non-zero unit and everything below it: 1 h 0 min 5 s shows all
            // three parts, 0 h 3 min 5 s drops the hours, 0 h 0 min 5 s shows seconds alone.
            if (ts.Hours > 0)
            {
                m_TimtLimit.text = ts.Hours + Utils.Hour + ts.Minutes + Utils.Minute + ts.Seconds + Utils.Second;
            }
            else if (ts.Minutes > 0)
            {
                m_TimtLimit.text = ts.Minutes + Utils.Minute + ts.Seconds + Utils.Second;

            }
            else
            {
                m_TimtLimit.text = ts.Seconds + Utils.Second;
            }
        }

    }


    //监听任务回报事件
    void UpdateTreasurePlaceMission()
    {
        //更新左侧积分
        UpdateTotalPoint();

        //排序任务
        List<Tab_SYHCangBaoMission> noDone = new List<Tab_SYHCangBaoMission>();
        List<Tab_SYHCangBaoMission> done = new List<Tab_SYHCangBaoMission>();
        // Reads the mission each existing row holds and splits them by completion, keeping their
        // order within each group.
        for (int i = 0; i < m_RightGridTr.childCount; i++)
        {
            var treasurePlaceMissionItem = CheckAndAddComp<TreasurePlaceMissionItem>(m_RightGridTr.GetChild(i).gameObject);
            var data = treasurePlaceMissionItem.MissionData;
            if (CheckMissionDone(data))
            {
                done.Add(data);
            }
            else
            {
                noDone.Add(data);
            }
        }
        int noDoneCount = noDone.Count;
        int doneCount = done.Count;
        // Rewrites the rows in place rather than moving objects: the first noDoneCount rows get
        // the unfinished missions and the rest the finished ones. E.g. with 5 rows where rows 1
        // and 3 are done, rows 0 to 2 receive old rows 0, 2 and 4, and rows 3 and 4 receive old
        // rows 1 and 3.
        for (int i = 0; i < noDoneCount; i++)
        {
            var treasurePlaceMissionItem = CheckAndAddComp<TreasurePlaceMissionItem>(m_RightGridTr.GetChild(i).gameObject);
            treasurePlaceMissionItem.InitItem(noDone[i]);
        }
        for (int i = 0; i < doneCount; i++)
        {
            var treasurePlaceMissionItem = CheckAndAddComp<TreasurePlaceMissionItem>(m_RightGridTr.GetChild(noDoneCount + i).gameObject);
            treasurePlaceMissionItem.InitItem(done[i]);
        }

        //更新宝箱
        UpdetGift();
    }

    //监听总积分是否修改
    void UpdateTotalPoint()
    {
        m_TotalPoint.text = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_SYHCangBaoTotalPoint).ToString();
    }

    //初始化右侧任务列表
    private void UpdateMissionList()
    {
        // Hides the grid's current rows before one row per mission is obtained below.
        NGUITools.HideChildren(m_RightGrid, itemRoot01);

        //所有任务项
        var items = DataInstance<Tab_SYHCangBaoMission>.Instance.ListData;
        List<Tab_SYHCangBaoMission> noDone = new List<Tab_SYHCangBaoMission>();
        List<Tab_SYHCangBaoMission> done = new List<Tab_SYHCangBaoMission>();

        // Splits the whole mission table by completion so unfinished missions are listed first;
        // table order is kept within each group.
        for (int i = 0; i < items.Count; i++)
        {
            var data = items[i];
            if (CheckMissionDone(data))
            {
                done.Add(data);
            }
            else
            {
                noDone.Add(data);
            }
        }

        for (int i = 0; i < noDone.Count; i++)
        {
            GameObject obj = NGUITools.GetChild(m_RightGrid.gameObject, itemRoot01, m_MissionItemObj);
            var treasurePlaceMissionItem = CheckAndAddComp<TreasurePlaceMissionItem>(obj);
            treasurePlaceMissionItem.InitItem(noDone[i]);
        }

        for (int i=0;i< done.Count;i++)
        {
            GameObject obj = NGUITools.GetChild(m_RightGrid.gameObject, itemRoot01, m_MissionItemObj);
            var treasurePlaceMissionItem = CheckAndAddComp<TreasurePlaceMissionItem>(obj);
            treasurePlaceMissionItem.InitItem(done[i]);
        }

        // Lays out the rows once all are bound, then scrolls the list back to its start.
        m_RightGrid.Reposition();
        m_RightScrollView.ResetPosition();
    }

    //更新界面按钮进度
    void UpdateMission()
    {
        // Redraws every row with the mission it already holds, without re-sorting, so counts and
        // limits follow a new layer.
        for (int i = 0; i < m_RightGridTr.childCount; i++)
        {
            CheckAndAddComp<TreasurePlaceMissionItem>(m_RightGridTr.GetChild(i).gameObject).UpdateItem();
        }
    }

   


    //任务是否完成
    private bool CheckMissionDone(Tab_SYHCangBaoMission vData)
    {
        bool bDone = false;

        // A mission counts as done when its progress reaches the limit at index 3 of
        // CountLimitList, whatever the current layer. E.g. progress 8, limit 10, score 5 gives 40
        // >= 50, false; with a Score of 0 both sides are 0 and the test is true.
        int nActiveCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.MDId);
        if (nActiveCount*vData.Score >= vData.CountLimitList[3]*vData.Score)
        {
            bDone = true;
        }
        return bDone;
    }

    //-----------------------宝箱-----------------
    //收到刷新宝箱事件
    private void UpdateTreasurePlaceGift()
    {
        // Only redraws the boxes already under the active layer node; unlike UpdetGift it binds no
        // config, so it relies on UpdetGift having run for this layer.
        int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_SYHCangBaoLayer);

        GameObject go = null;
        // A layer outside 0 to 3 leaves go null and nothing is refreshed.
        switch (nLayer)
        {
            case 0:
                go = m_Layer1;
                break;
            case 1:
                go = m_Layer2;
                break;
            case 2:
                go = m_Layer3;
                break;
            case 3:
                go = m_Layer4;
                break;
        }
        if (go!=null)
        {
            var tr = go.transform;

            for (int i = 0; i < tr.childCount; i++)
            {
                var item = CheckAndAddComp<TreasurePlaceBoxItem>(tr.GetChild(i).gameObject);
                item.UpdateItem();
            }
        }
    }

    private void UpdetGift()
    {
        //先初始化
        int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_SYHCangBaoLayer);

        GameObject go = null;
        switch (nLayer)
        {
            case 0:
                go = m_Layer1;
                break;
            case 1:
                go = m_Layer2;
                break;
            case 2:
                go = m_Layer3;
                break;
            case 3:
                go = m_Layer4;
                break;
        }
        if (go != null)
        {
            var tr = go.transform;

            // Config entries are bound to child boxes by index only when the counts match; on a
            // mismatch the boxes keep what they showed before.
            var cfgList = ActivityUtils.GetCutLayerGift();

            if(cfgList.Count==tr.childCount)
            {
                for (int i = 0; i < cfgList.Count; i++)
                {
                    var item = CheckAndAddComp<TreasurePlaceBoxItem>(tr.GetChild(i).gameObject);
                    item.InitItem(cfgList[i]);
                }

            }
        }
    }


    private void UpdateLayer()
    {
        int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_SYHCangBaoLayer);
        // All four nodes are hidden first, so exactly one is visible for layers 0 to 3 and none
        // for any other value.
        m_Layer1.SetActive(false);
        m_Layer2.SetActive(false);
        m_Layer3.SetActive(false);
        m_Layer4.SetActive(false);

        switch (nLayer)
        {
            case 0:
                m_Layer1.SetActive(true);
                break;
            case 1:
                m_Layer2.SetActive(true);
                break;
            case 2:
                m_Layer3.SetActive(true);
                break;
            case 3:
                m_Layer4.SetActive(true);
                break;
        }

    }


    //监听到了下一层消息
    private void UpdateTreasurePlaceNextLayer()
    {
       // Re-runs every view after the layer advances; title, layer node and gift boxes all key off
       // the new layer value, and UpdateMission redraws rows without re-sorting.
       UpdateTitle();
        UpdateBtnState();
        UpdateLayer();
        UpdetGift();
        UpdateMission();
        UpdateTotalPoint();

        //刷新SpringPanel
        SpringPanel.Begin(m_LeftScrollView.gameObject, new UnityEngine.Vector3(2.9f, 0f, 0f), 20f);
    }

    //更新题目
    public void UpdateTitle()
    {
        int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_SYHCangBaoLayer);
        // A layer outside 0 to 3 throws IndexOutOfRangeException here.
        m_TitleIcon.spriteName = m_TitleIcons[nLayer];
    }

    /// <summary>
    /// 获取指定层的奖励领取记录,Index从1开始
    /// </summary>
    /// <param name="Index"></param>
    /// <returns></returns>
    public bool GetTreasureRecord(int Index)
    {
        //当前层
        int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_SYHCangBaoLayer);
        // Reads the current layer's claim bitmask and tests bit Index. E.g. a state of 6 (binary
        // 110) gives true for Index 1 and 2 and false for Index 0.
        int GiftState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(GetLayerState(nLayer));

        if ((GiftState & (1 << Index)) == 0)
        {
            return false;

        }
        return true;
    }

    /// <summary>
    /// 获取当前层领取奖励的状态
    /// </summary>
    public EMissionDataId GetLayerState(int nLayer)
    {
        // Falls back to EMDI_MaxCount for a layer outside 0 to 3.
        EMissionDataId _id = EMissionDataId.EMDI_MaxCount;
        switch (nLayer)
        {
            case 0:
                _id = EMissionDataId.EMDI_SYHCangBaoLayer1RestIds;
                break;
            case 1:
                _id = EMissionDataId.EMDI_SYHCangBaoLayer2RestIds;
                break;
            case 2:
                _id = EMissionDataId.EMDI_SYHCangBaoLayer3RestIds;
                break;
            case 3:
                _id = EMissionDataId.EMDI_SYHCangBaoLayer4RestIds;
                break;
        }
        return _id;
    }

    //更新按钮状态
    private void UpdateBtnState()
    {
        int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_SYHCangBaoLayer);
        // Layer 3 is the last layer, so neither next-layer button is shown.
        if (nLayer==3)
        {
            m_NextBtn.SetActive(false);
            m_NoOpenBtn.SetActive(false);
            return;
        }
        var list = ActivityUtils.GetCutLayerGift();
        int point = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_SYHCangBaoTotalPoint);
        // The last gift entry's TargetPoint is the threshold for the next layer; an empty gift
        // list makes the index -1 and throws.
        if (point>= list[list.Count-1].TargetPoint)
        {
            m_NextBtn.SetActive(true);
            m_NoOpenBtn.SetActive(false);
        }
        else
        {
            m_NextBtn.SetActive(false);
            m_NoOpenBtn.SetActive(true);
        }
    }
    /// <summary>
    /// ------------------------事件-------------------
    /// </summary>
    //下一层按钮 Logic
    public void NextBtnOnClick()
    {
        //检查全部领取状况
        int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_SYHCangBaoLayer);
        if (nLayer == 3)
        {
            return;
        }
        var list = ActivityUtils.GetCutLayerGift();
        List<bool> result = new List<bool>();
        // A gift counts as claimed if either bit GetIndex or bit GetIndex+1 is set in the layer's
        // mask.
        for (int i = 0; i < list.Count; i++)
        {
            Tab_SYHCangBaoHuiAward tab = list[i];
            bool bLeft = GetTreasureRecord(tab.GetIndex);
            bool bRight = GetTreasureRecord(tab.GetIndex + 1);
            result.Add(bLeft || bRight);
        }

        bool bDone = true;
        for (int i = 0; i < result.Count; i++)
        {
            if (result[i] == false)
            {
                bDone = false;
                break;
            }
        }

        // Sends the request only when every gift is claimed, which an empty gift list also
        // satisfies. The panel is not refreshed here; that happens in UpdateTreasurePlaceNextLayer
        // when its event fires.
        if (bDone)
        {
            CG_TreasurePlace_Ask msg = new CG_TreasurePlace_Ask();
            msg.OptType = 1;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            MessageTipManager.ShowTips(1662059);
        }
    }

    public void HelpBtnOnClick()
    {
        string titleTxt = StrDictionary.GetClientDictionaryString(160000);
        string contentTxt = StrDictionary.GetClientDictionaryString(1662060);
        HelpTipsUI.OpenWaitBox(titleTxt, contentTxt);
    }
}
