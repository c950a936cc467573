/*
 * Lists each stage of Tab_TianDaoShengYuan as a tag in a scrolling grid, marks one tag as
 * selected, and lets the player enter or mop up the selected stage. Enabling the panel sends a
 * rank request and subscribes Init and UpdateTagInfo to their events. Init builds the tags, gives
 * each a stage code from mission flags, and scrolls the view. The selection lives only in the
 * tags' ActiveBg objects: the click handlers scan for it and map tag index i to copy-scene limit
 * row 960 + i. A one-second update timer refreshes the daily count label.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Shark;

using UnityEngine;

public class TianDaoShengYuanPanel : ComponentBase
{
    private const int MaxShaoDang = 8;

    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_CanEnter;
    private GameObject m_NoEnter;
    private GameObject m_Tag;
    private UILabel m_Label;
    private UILabel m_CountLabel;

    private UICommonTitle m_ComTitle;

    /// <summary>
    /// Row count of the stage table, used as the number of tags that MoveTo and the click scans
    /// expect in the grid.
    /// </summary>
    private int nMaxCount;

    public override void Awake()
    {
        InitAttr();

        nMaxCount = DataInstance<Tab_TianDaoShengYuan>.Instance.ListData.Count;

        OnEnable();

        m_Label.text = StrDictionary.GetClientDictionaryString(190003);

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        AttributeList AttrList = GetAttrList();

        m_ScrollView = AttrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = AttrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_CanEnter = AttrList.m_lstGameObj[2];
        m_NoEnter = AttrList.m_lstGameObj[3];
        m_Tag = AttrList.m_lstGameObj[4];

        m_ComTitle = this.CheckAndAddComp<UICommonTitle>(AttrList.m_lstGameObj[5]);
        m_ComTitle.Init(374);

        m_Label = AttrList.m_lstLabel[0];
        m_CountLabel = AttrList.m_lstLabel[1];

        AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOpen));
        AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickShaoDang));
    }

    public override void OnEnable()
    {
        CG_OpenTianDaoShengYuanRank msg = new CG_OpenTianDaoShengYuanRank();
        // Tags are not built here; Init runs when Event_TianDaoShengYuanPanel is fired.
        msg.OpenType = false;
        NetworkSystem.Instance.SendMessage(msg);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianDaoShengYuanPanel, Init);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ActiveTianDaoShengYuan, UpdateTagInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianDaoShengYuanPanel, Init);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ActiveTianDaoShengYuan, UpdateTagInfo);
    }

    public override void OnDestroy()
    {
        OnDisable();

        m_ScrollView = null;
        m_Grid = null;
        m_CanEnter = null;
        m_NoEnter = null;
        m_Tag = null;
        m_Label = null;
        m_CountLabel = null;
    }

    public void Init()
    {
        // bActive stays true until the first stage whose predecessor has neither flag. TypeRank
        // ends as the ID of the last stage that sets it. nMovePos is the grid index passed to
        // MoveTo.
        bool bActive = true;
        int TypeRank = 1;
        int nMovePos = 1;

        List<Tab_TianDaoShengYuan> list = DataInstance<Tab_TianDaoShengYuan>.Instance.ListData;
        for (int i = 0; i < list.Count; ++i)
        {
            Tab_TianDaoShengYuan info = list[i];
            if (info == null)
            {
                continue;
            }

            // Tags are reused by grid position and cloned from m_Tag only when the grid is short
            // of children, so repeated calls do not duplicate them.
            GameObject TagObj = i < m_Grid.transform.childCount ? m_Grid.transform.GetChild(i).gameObject : NGUITools.AddChild(m_Grid.gameObject, m_Tag, false);

            TianDaoShengYuanTag ChildTag = this.CheckAndAddComp<TianDaoShengYuanTag>(TagObj);

            // Stage codes: 1 has S; 2 has A; 3 has neither and is stage 1 or lacks a previous row;
            // 4 follows a stage with S; 5 follows one with only A, or is the first stage after one
            // with neither; 6 is any later such stage. UpdateTagInfo shows m_NoEnter for codes 5
            // and 6.
            int nStage = 3;//未通关和小于等于A评价
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)info.MFID_S))
            {
                // TypeRank takes this ID when the stage has S or A, or its predecessor has S.
                TypeRank = info.ID;
                nStage = 1;
            }
            else if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)info.MFID_A))
            {
                TypeRank = info.ID;
                nStage = 2;
            }
            else
            {
                nStage = 3;
                if (info.ID != 1)
                {
                    Tab_TianDaoShengYuan tabInfo = DataInstance<Tab_TianDaoShengYuan>.Instance.GetDataById(info.ID - 1);
                    if (tabInfo != null)
                    {
                        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)tabInfo.MFID_S))
                        {
                            TypeRank = info.ID;
                            nStage = 4;
                        }
                        else if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)tabInfo.MFID_A))
                        {
                            nStage = 5;
                        }
                        else
                        {
                            if (bActive)
                            {
                                nStage = 5;
                                bActive = false;
                                // Targets ID - 2, the predecessor's grid index, one tag left of
                                // this stage's own index ID - 1.
                                nMovePos = info.ID - 2;//向左多移动一个
                            }
                            else
                            {
                                nStage = 6;
                            }
                        }
                    }
                }
            }

            ChildTag.Init(info.ID, nStage);
            ChildTag.SetActiveBg(false);
        }

        m_Grid.Reposition();
        // Stage ID n is highlighted at child n - 1. Example: stage 1 with S, stage 2 with A, and
        // stages 3 to 5 with nothing give codes 1, 2, 5, 5, 6. Stage 2 is highlighted, and
        // nMovePos is 2, set by stage 4.
        Transform ChildTransform = m_Grid.transform.GetChild(TypeRank - 1);
        GameObject ChildObj = ChildTransform.gameObject;
        TianDaoShengYuanTag ActiveTag = this.CheckAndAddComp<TianDaoShengYuanTag>(ChildObj);
        ActiveTag.SetActiveBg(true);

        //移动界面
        if (bActive)
        {
            // With no such gap, the view scrolls to the last tag.
            nMovePos = nMaxCount - 1;
        }
        MoveTo(nMovePos);
    }

    public override void Update()
    {
        // The mission data packs a refresh key times 100 plus the count used: nValue / 100 is the
        // key and nValue % 100 the count.
        int nValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDID_Times_TianDaoShengYuanTimes);
        int Type = TimeCheckHelp.CheckRefreshTime(nValue / 100, ERefreshType.ERT_Day);

        int nTimes = 0;
        // A key that differs from the check result shows the full allowance of 2. Otherwise 2
        // minus the count is shown: a count of 1 shows 1/2 in green, and 2 or more shows 0 or less
        // in red.
        if (Type != nValue / 100)
        {
            nTimes = 2;
        }
        else
        {
            nTimes = 2 - (nValue % 100);
        }

        // NGUI color tags in square brackets color the text after them.
        string ColorString = "[34BA45]";
        if (nTimes <= 0)
        {
            ColorString = "[F93F4C]";
        }
        StringBuilder strContent = MyStrBuilder.Get();
        strContent.Append(ColorString);
        strContent.Append(nTimes);
        strContent.Append("/");
        strContent.Append(2);
        string msg = strContent.ToString();
        MyStrBuilder.Recycle(strContent);
        m_CountLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(46305, msg);
    }

    /// <summary>
    /// Scrolls horizontally from nId. The reach nMax is nId + 2, clamped to the last index. When
    /// nMax * 308 exceeds the view width less clipOffset.x, the offset is nMax * 308 minus the
    /// width, plus 154, plus another 154 when nId is the last tag; otherwise it is 0.
    /// </summary>
    public void MoveTo(int nId)
    {
        GameObject ChildObj = m_Grid.GetChild(nId).gameObject;

        //移动界面
        int nMax = nId + 2;
        if (nMax > (nMaxCount - 1))
        {
            nMax = nMaxCount - 1;
        }

        float YPos = 0;
        UIPanel t_UIPanel = m_ScrollView.GetComponent<UIPanel>();
        // Example: width 1000, clipOffset.x 0, nId 2, ten tags. nMax is 4 and 1232 > 1000, so the
        // offset is 232 + 154 = 386 and the panel springs to x = -386.
        if (t_UIPanel.GetViewSize().x - t_UIPanel.clipOffset.x < nMax * 154 * 2)
        {
            YPos = nMax * 154 * 2 - t_UIPanel.GetViewSize().x;

            if (nId == (nMaxCount - 1))
            {
                YPos += 154;
            }

            YPos += 154;
        }

        SpringPanel.Begin(m_ScrollView.gameObject, new Vector3(-YPos, 0, 0), 1000);
    }

    //判断当前关卡是否开启
    public void UpdateTagInfo(int nIndex)
    {
        //清空Tag信息
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            // nIndex is 1-based. Every highlight is cleared first, so only child nIndex - 1 ends
            // up selected, and the click handlers read that selection.
            Transform ChildTransform = m_Grid.transform.GetChild(i);
            GameObject ChildObj = ChildTransform.gameObject;
            TianDaoShengYuanTag ChildTag = this.CheckAndAddComp<TianDaoShengYuanTag>(ChildObj);
            ChildTag.SetActiveBg(false);
        }

        {
            Transform ChildTransform = m_Grid.transform.GetChild(nIndex - 1);
            GameObject ChildObj = ChildTransform.gameObject;
            TianDaoShengYuanTag ChildTag = this.CheckAndAddComp<TianDaoShengYuanTag>(ChildObj);
            ChildTag.SetActiveBg(true);
        }

        //判断上一个是否完成了精英或者传说难度
        m_NoEnter.SetActive(false);
        // m_NoEnter is hidden, then shown again only when the chosen stage, other than the first,
        // has code 5 or 6 from Init.
        if (nIndex != 1)
        {
            Transform ChildTransform = m_Grid.transform.GetChild(nIndex - 1);
            GameObject ChildObj = ChildTransform.gameObject;
            TianDaoShengYuanTag ChildTag = this.CheckAndAddComp<TianDaoShengYuanTag>(ChildObj);
            if (ChildTag.nStage == 5 || ChildTag.nStage == 6)
            {
                m_NoEnter.SetActive(true);
            }
        }
    }

    public void OnClickOpen()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        // Entry is refused when the current scene's row is missing, forbids copy scenes, has the
        // new copy type, or is scene 101; each refusal returns before any request.
        Tab_SceneClass tabSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (tabSceneClass == null)
        {
            LogModule.ErrorLog("表 Tab_SceneClass ID 為 " + GameManager.gameManager.RunningScene + " 的數據不存在！");
            return;
        }
        if (!tabSceneClass.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(2003188);
            return;
        }
        if (tabSceneClass.Type == (int)ESceneClass.ESCENCE_COPY_NEW || tabSceneClass.SceneID == 101)
        {
            MessageTipManager.ShowTips(24021);
            return;
        }

        int nMapId = 0;
        //檢測是否可以打開並獲得位置
        for (int i = 0; i < nMaxCount; i++)
        {
            // The last highlighted tag wins, and with none the index stays 0.
            Transform ChildTransform = m_Grid.GetChild(i);
            GameObject ChildObj = ChildTransform.gameObject;
            TianDaoShengYuanTag ChildTag = this.CheckAndAddComp<TianDaoShengYuanTag>(ChildObj);
            if (ChildTag.ActiveBg.activeSelf)
            {
                nMapId = i;
            }
        }

        Tab_CopySceneLimit limit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(960 + nMapId);
        if (limit == null)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < limit.MinLvl)
        {
            string strFormat = StrDictionary.GetClientDictionaryString(8548, "");
            MessageTipManager.ShowTips(strFormat);
            return;
        }

        //检测进入次数
        int nCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)limit.MDId);
        // Same packing as in Update. Only when the key still matches is the count checked, and
        // entry is refused when it exceeds AttendTimes.
        int Chack = TimeCheckHelp.CheckRefreshTime(nCount / 100, ERefreshType.ERT_Day);
        if (Chack == (nCount / 100))
        {
            if ((nCount % 100) > limit.AttendTimes)
            {
                MessageTipManager.ShowTips(24022);
                return;
            }
        }

        if (GameManager.gameManager.IsCopySceneCD(limit.Id, true))
        {
            return;
        }

        // Bag capacity is taken as 500. With 485 items, 15 slots remain, fewer than 20, so a
        // confirmation box carries limit.Id to OnClickOkOpen instead of sending now.
        if (500 - GameManager.gameManager.PlayerDataPool.BenYuanData.BagList.Count < 20)
        {
            string text = StrDictionary.GetClientDictionaryString(191103);

            MessageBoxLogic.OpenOKCancelBox(text, null, OnClickOkOpen, null, limit.Id);
            return;
        }

        CG_RequestGoToCopyScene msg = new CG_RequestGoToCopyScene();
        msg.CopySceneId = limit.Id;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void OnClickOkOpen(System.Object param)
    {
        CG_RequestGoToCopyScene msg = new CG_RequestGoToCopyScene();
        // The parameter is the limit ID given to the confirmation box.
        msg.CopySceneId = (int)param;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.TianDaoShengYuanPanel);
    }

    public void OnClickShaoDang()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        int nMapId = 0;
        //檢測是否可以打開並獲得位置
        for (int i = 0; i < nMaxCount; i++)
        {
            // Same selection scan as OnClickOpen. The stage row is index + 1, matching Init's
            // placement of stage n at child n - 1.
            Transform ChildTransform = m_Grid.GetChild(i);
            GameObject ChildObj = ChildTransform.gameObject;
            TianDaoShengYuanTag ChildTag = this.CheckAndAddComp<TianDaoShengYuanTag>(ChildObj);
            if (ChildTag.ActiveBg.activeSelf)
            {
                nMapId = i;
            }
        }
        Tab_TianDaoShengYuan info = DataInstance<Tab_TianDaoShengYuan>.Instance.GetDataById(nMapId+1);
        if (info == null)
        {
            return;
        }

        Tab_MopUpBase MopTab = DataInstance<Tab_MopUpBase>.Instance.GetDataById(10);
        if (MopTab == null)
        {
            return;
        }

        int nNeedLevel = 0;
        // This level requirement comes from mop-up row 10. OnClickOk checks again against the row
        // named by the activity.
        Tab_MopUpBase MopTab2 = DataInstance<Tab_MopUpBase>.Instance.GetDataById(10);
        if (MopTab2 != null)
        {
            nNeedLevel = MopTab2.LimitLvl;
        }
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < nNeedLevel)
        {
            MessageTipManager.ShowTips(24042, nNeedLevel);
            return;
        }

        //如果已评价为S则不提示
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)info.MFID_S))
        {
            // S goes straight to OnClickOk, A asks for confirmation first, and anything else only
            // shows a tip.
            OnClickOk(null);
            return;
        }
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)info.MFID_A))
        {
            string strText = StrDictionary.GetClientDictionaryString(191101);
            MessageBoxLogic.OpenOKCancelBox(strText, null, OnClickOk);
        }
        else
        {
            MessageTipManager.ShowTips(191100);
        }
    }

    private void OnClickOk(System.Object param)
    {
        Tab_SceneClass tabSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (tabSceneClass == null)
        {
            return;
        }
        // Runs either directly or from the confirmation box, so the scene and the selection are
        // read again at that moment.
        if (tabSceneClass.Type == (int)ESceneClass.ESCENCE_COPY_NEW || tabSceneClass.SceneID == 101)
        {
            MessageTipManager.ShowTips(24018);
            return;
        }

        int nMapId = 0;
        //檢測是否可以打開並獲得位置
        for (int i = 0; i < nMaxCount; i++)
        {
            Transform ChildTransform = m_Grid.GetChild(i);
            GameObject ChildObj = ChildTransform.gameObject;
            TianDaoShengYuanTag ChildTag = this.CheckAndAddComp<TianDaoShengYuanTag>(ChildObj);
            if (ChildTag.ActiveBg.activeSelf)
            {
                nMapId = i;
            }
        }

        Tab_CopySceneLimit limit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(960 + nMapId);

        if (limit == null)
        {
            return;
        }

        Tab_ActivityBase activityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(limit.ActivityID);
        if (activityBase == null)
        {
            return;
        }

        int nNeedLevel = 0;
        Tab_MopUpBase MopTab = DataInstance<Tab_MopUpBase>.Instance.GetDataById(activityBase.MopUpID);
        // A missing mop-up row leaves the requirement at 0, so the level check passes.
        if (MopTab != null)
        {
            nNeedLevel = MopTab.LimitLvl;
        }
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < nNeedLevel)
        {
            MessageTipManager.ShowTips(24042, nNeedLevel);
            return;
        }

        //检测进入次数   
        int EliteAttendTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)limit.MDId);
        int LegendAttendTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)limit.BuyAttendTimesMDID);
        int EliteCheck = TimeCheckHelp.CheckRefreshTime(EliteAttendTimes / 100, ERefreshType.ERT_Day);

        // Unlike entry, mop-up is refused once the current period's count reaches Rounds.
        if (EliteCheck == (EliteAttendTimes / 100))
        {
            if ((EliteAttendTimes % 100) >= activityBase.Rounds)
            {
                MessageTipManager.ShowTips(24022);
                return;
            }
        }
        
        // Mop-up needs 8 free slots out of 500, and a shortfall is a plain refusal with no
        // confirmation.
        if (500 - GameManager.gameManager.PlayerDataPool.BenYuanData.BagList.Count < 8)
        {
            MessageTipManager.ShowTips(191102);
            return;
        }

        // The mop-up tip UI is set up by an event fired from the show callback, carrying the limit
        // row, the activity row and 0.
        UIManager.ShowUI(UIInfo.TipMopUp, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitMopUpNeedUI, limit, activityBase, 0);
        });
    }

    public void OnClickHelp()
    {
        // Dictionary text stores line breaks as a backslash followed by n; these become real
        // newlines before display.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(190001).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(190000));
    }
}
