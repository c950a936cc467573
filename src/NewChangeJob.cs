/*
 * Drives a job-advancement panel from the player's class and in-progress advancement level. It
 * looks up the matching Tab_ChangeJobBase row and its final Tab_ChangeJobPhase, then fills the old
 * and new names, one of three reward panels, the description, a 3D model shown through a render
 * texture, and a grid of achievement goals. UpdateAll resets the selection to the rank in
 * progress, and the arrow buttons move m_SelectId between the isFirst and isLast bounds. Every
 * refresh goes through InitAttr, which must run InitCurID, then InitTitle, then InitMission,
 * because each step reads state the previous one set. While enabled, Event_UpdateChangeJob reruns
 * UpdateAll.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class NewChangeJob : ComponentBase
{
    private GameObject m_TextureEffect;                 //3D模型特效                
    private GameObject m_SkipBtn;                       //跳过按钮
    private GameObject m_NextBtn;                       //继续按钮
    private GameObject m_FinishBtn;                     //完成按钮
    private GameObject m_AFKBtn;                        //一键按钮
    private GameObject m_LArrowBtn;                     //向左按钮
    private GameObject m_RArrowBtn;                     //向右按钮

    private GameObject m_Reward1;                       //普通转職獎勵
    private GameObject m_Reward2;                       //半隱獎勵
    private GameObject m_Reward3;                       //隱藏獎勵
    

    private UIScrollView m_Scroll;                      //背包ScrollView
    private UIGrid m_Grid;                              //背包Grid
    //MissionItem
    private GameObject m_MissionItem;
    private GameObject m_FinishObj;
    private GameObject m_ProcessingObj;
    private GameObject m_FinishRedpoint;
    private UILabel m_OldName;                          //轉職前名稱
    private UILabel m_NewName;                          //轉職後名稱
    private UILabel m_ItemName;
    private UILabel m_DescLabel;                        //說明
    private UILabel m_TitleName;                        //目標                               
    private UILabel m_FinishStageLabel;
    private UITexture m_Texture;                       
    /// <summary>
    /// NGUI colour tags put in front of label text: green marks an achieved goal, gray an open one.
    /// </summary>
    public const string m_GreenColor = "[34BA45]";
    public const string m_GrayColor = "[4e3831]";


    private Tab_ChangeJobBase m_SelectChangeJobBase;   //当前选中
    private Tab_ChangeJobBase m_PreviousChangeJobBase; //当前选中转职的前一个
    private Tab_ChangeJobPhase m_CurChangeJobPhase;
    private bool isLast = false;        //是否轉職8階 最後一階
    private bool isFirst = false;       //是否轉職8階的第一階
    private GameObject itemRoot01;
    private FakeObject m_FakeObj = null;//FakeObj模型
    private GameObject m_ResObj;        //FakeObj的Object
    int m_nSelectLevel = 0;             //当前剩余等级
    private int m_MaxZhuanZhiID = 0;    //当前职业的最高(轉職8階) 士{1}靈{2}魂{3}
    /// <summary>
    /// Only the arrow buttons change this; UpdateAll sets it back to the same value as
    /// m_MaxZhuanZhiID.
    /// </summary>
    private int m_SelectId = 0;         //当前选中職業的ID

    /// <summary>
    /// These properties read the player data pool on every access without caching, so each InitAttr
    /// pass sees the current sex, progress and achievements.
    /// </summary>
    private int Sex
    {
        get { return GameManager.gameManager.PlayerDataPool.AttrData.Sex; }
    }

    private int ProcessLevel                //记录轉職進度
    {
        get { return GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel; }
    }
    private int ProcessStage
    {
        get { return GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage; }
    }

    private Dictionary<int, SMDAchievementUnitData> AchDic     //已達成的成就
    {
        get { return GameManager.gameManager.PlayerDataPool.HonorData.GetAchvedDic(); }
    }

    /// <summary>
    /// The grid-item root must exist and the inspector references must be bound before UpdateAll
    /// writes labels and toggles buttons; OnEnable is then called to refresh and register for the
    /// update event.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        InitInspector();
        UpdateAll();
        OnEnable();
    }

    /// <summary>
    /// Refreshes on every show, then subscribes so a server-side progress change redraws the panel
    /// while it is visible.
    /// </summary>
    public override void OnEnable()
    {
        UpdateAll();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChangeJob, UpdateAll);
    }

    /// <summary>
    /// Hides the preview model and drops the event subscription; OnDestroy runs the same steps.
    /// </summary>
    public override void OnDisable()
    {
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChangeJob, UpdateAll);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    #region init
    /// <summary>
    /// Each index must match the order of the objects in the prefab's attribute list; inserting or
    /// reordering an entry there shifts every field read from it.
    /// </summary>
    private void InitInspector()
    {
        AttributeList lst = GetAttrList();
        m_TextureEffect = lst.m_lstGameObj[0];
        m_SkipBtn = lst.m_lstGameObj[1];
        m_NextBtn = lst.m_lstGameObj[2];
        m_FinishBtn = lst.m_lstGameObj[3];
        m_AFKBtn = lst.m_lstGameObj[4];
        m_LArrowBtn = lst.m_lstGameObj[5];
        m_RArrowBtn = lst.m_lstGameObj[6];
        m_Reward1 = lst.m_lstGameObj[7];
        CheckAndAddComp<ChangeJobReward1>(m_Reward1);
        m_Reward2 = lst.m_lstGameObj[8];
        CheckAndAddComp<ChangeJobReward2>(m_Reward2);
        m_Reward3 = lst.m_lstGameObj[9];
        CheckAndAddComp<ChangeJobReward4>(m_Reward3);
        m_Scroll = lst.m_lstGameObj[10].GetComponent<UIScrollView>();
        m_Grid = lst.m_lstGameObj[11].GetComponent<UIGrid>();
        m_MissionItem = lst.m_lstGameObj[12];
        m_FinishObj = lst.m_lstGameObj[13];
        m_ProcessingObj = lst.m_lstGameObj[14];
        m_FinishRedpoint = lst.m_lstGameObj[15];
        m_OldName = lst.m_lstLabel[0];
        m_NewName = lst.m_lstLabel[1];
        m_ItemName = lst.m_lstLabel[2];
        m_DescLabel = lst.m_lstLabel[3];
        m_TitleName = lst.m_lstLabel[4];
        m_FinishStageLabel = lst.m_lstLabel[5];
        m_Texture = lst.m_lstTexture[0];
        // m_Texture displays whatever the FakeObjRoot camera renders into its target texture.
        m_Texture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

		m_LArrowBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(LArrowBtnOnClick));
		m_RArrowBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(RArrowBtnOnClick));
		m_FinishBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(FinishBtnOnClick));
		m_AFKBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(GotoBossBtnOnClick));
       
    }

    /// <summary>
    /// 更新当前轉職ID
    /// </summary>
    private void UpdateAll()
    {
        // Example: MenPai 100 and ProcessLevel 3 give 103 for both fields, so isLast is true and
        // the right arrow is hidden until the left arrow moves the selection to 102.
        m_SelectId = GameManager.gameManager.PlayerDataPool.AttrData.MenPai + ProcessLevel;
        m_MaxZhuanZhiID = GameManager.gameManager.PlayerDataPool.AttrData.MenPai + ProcessLevel;
        InitAttr();
    }
    /// <summary>
    /// 转職处理
    /// </summary>
    private void InitAttr()
    {
        // Order matters: InitCurID picks the rows and sets isFirst and isLast, InitTitle sets
        // m_CurChangeJobPhase, and InitMission and the arrow toggles read those results.
        InitCurID();
        InitTitle();
        InitChange8FakeObj(false);
        InitMission();
        m_LArrowBtn.gameObject.SetActive(!isFirst);//第一个转职不显示
        m_RArrowBtn.gameObject.SetActive(!isLast);//最后一个转职不显示 
    }

    private void InitTitle()
    {
        if (m_PreviousChangeJobBase != null)
        {
            m_OldName.text = m_PreviousChangeJobBase.AdvancedName;      //轉職前   轉職名稱
        }

        if (m_SelectChangeJobBase != null)
            m_NewName.text = m_SelectChangeJobBase.AdvancedName;       //轉職後   轉職名稱

        // Type 1 shows the first reward panel, Type 2 shows the second, and any other Type uses
        // the third panel driven by ChangeJobReward4; exactly one panel is active afterwards.
        if (m_SelectChangeJobBase.Type == 1)
        {
            m_Reward1.gameObject.SetActive(true);
            m_Reward2.gameObject.SetActive(false);
            m_Reward3.gameObject.SetActive(false);
            ChangeJobReward1 cb1 = ComponentFactory.Inst.GetComponent<ChangeJobReward1>(m_Reward1);
            if (cb1 != null)
            {
                cb1.Init(m_SelectChangeJobBase);
            }
        }
        else if(m_SelectChangeJobBase.Type == 2)
        {
            m_Reward1.gameObject.SetActive(false);
            m_Reward2.gameObject.SetActive(true);
            m_Reward3.gameObject.SetActive(false);
            ChangeJobReward2 cb1 = ComponentFactory.Inst.GetComponent<ChangeJobReward2>(m_Reward2);
            if (cb1 != null)
            {
                cb1.Init(m_SelectChangeJobBase);
            }
        }
        else
        {
            m_Reward1.gameObject.SetActive(false);
            m_Reward2.gameObject.SetActive(false);
            m_Reward3.gameObject.SetActive(true);
            ChangeJobReward4 cb1 = ComponentFactory.Inst.GetComponent<ChangeJobReward4>(m_Reward3);
            if (cb1 != null)
            {
                cb1.Init(m_SelectChangeJobBase);
            }
        }


        // -1 means the row has no item name, and the label then keeps its previous text.
        if (m_SelectChangeJobBase.StrDictionary != -1)
        {
            m_ItemName.text = StrDictionary.GetClientDictionaryString(m_SelectChangeJobBase.StrDictionary);       //名稱
        }

        m_DescLabel.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(m_SelectChangeJobBase.DictID);    //文字說明

        // Also stores the phase in m_CurChangeJobPhase for InitMission, CanFinish and
        // CurrentIsFinish; if the lookup fails, the phase from the previous selection stays in
        // use.
        Tab_ChangeJobPhase phase_single = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(m_SelectChangeJobBase.FinalPhase);
        if (phase_single != null)
        {
            m_CurChangeJobPhase = phase_single;
            m_TitleName.GetComponent<UILabel>().text = phase_single.Name;//轉職階級         //階級目標
            m_FinishStageLabel.GetComponent<UILabel>().text = phase_single.Name;//轉職階級    //當前目標
        }
    }

    private void UpdateFinishBtnAndRedpoint()
    {
        // The finish button and its red point both follow CanFinish, so they are enabled and shown
        // together.
        m_FinishBtn.GetComponent<UIButton>().isEnabled = CanFinish();
        m_FinishRedpoint.gameObject.SetActive(CanFinish());
    }

    #region like tab setting
    /// <summary>
    /// 初始化轉職目標
    /// </summary>
    private void InitMission()
    {
        UpdateFinishBtnAndRedpoint();
        m_FinishObj.gameObject.SetActive(CurrentIsFinish());
        m_ProcessingObj.gameObject.SetActive(!CurrentIsFinish());
        if (m_CurChangeJobPhase != null)
        {
            // The AFK button is shown only when the last ParamIdList entry of the current phase is
            // not -1.
            m_AFKBtn.gameObject.SetActive(!(m_CurChangeJobPhase.ParamIdList[m_CurChangeJobPhase.ParamIdList.Count - 1] == -1));
        }
        List<Tab_ShenYuFengHaoBase> l_visibleNameList = DataInstance<Tab_ShenYuFengHaoBase>.Instance.ListData;
        // Children are hidden and reused rather than destroyed. Listeners on a reused item are
        // cleared below before the new one is added.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        Tab_ChangeJobPhase vChangeJobPhase = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(m_SelectChangeJobBase.FinalPhase);
        if (vChangeJobPhase != null)
        {
            // TypeList, ParamList, UiInfoIdList and ParamIdList are parallel lists indexed by i;
            // entries of type -1 get no grid item.
            for (int i = 0; i < vChangeJobPhase.TypeList.Count; i++)
            {
                if (vChangeJobPhase.TypeList[i] == -1)//最後一個是一鍵條件
                {
                }
                else
                {
                    GameObject vGo = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_MissionItem);
                    // The index is stored in the item's name so the click handler can recover
                    // which goal the reused item now shows.
                    vGo.name = i.ToString();
                    UILabel lbDesc = vGo.transform.Find("chat").GetComponent<UILabel>();
                    UIButton goToBtn = vGo.transform.Find("GoToBtn").GetComponent<UIButton>();
                    if (vChangeJobPhase.TypeList[i] == 1)//成就
                    {
                        Tab_AchievementBase vData = DataInstance<Tab_AchievementBase>.Instance.GetDataById(vChangeJobPhase.ParamList[i]);
                        if (vData != null)
                        {
                            // An achieved goal is drawn green with its go-to button hidden; an
                            // unachieved one is gray with the button visible.
                            string vColor = AchDic.ContainsKey(vData.ID) ? m_GreenColor : m_GrayColor;
                            goToBtn.gameObject.SetActive(!AchDic.ContainsKey(vData.ID));
                            lbDesc.text = vColor + StrDictionary.GetClientDictionaryString(vData.StrDictID);
                            goToBtn.onClick.Clear();
                            goToBtn.onClick.Add(new EventDelegate(() =>
                            {
                                // The index is parsed from the name at click time rather than
                                // captured, so it matches the goal the item currently shows.
                                int vIndex = int.Parse(vGo.name);
                                // The target UI receives ParamIdList[vIndex] through the UI cache
                                // and also through Event_OnDiamondTabSelect once it has opened.
                                UIManager.AddCacheUIInfoToUI(vChangeJobPhase.UiInfoIdList[vIndex], vChangeJobPhase.ParamIdList[vIndex]);
                                UIManager.ShowUI(vChangeJobPhase.UiInfoIdList[vIndex], delegate (bool bSucc, object[] param)
                                {
                                    CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, vChangeJobPhase.ParamIdList[vIndex]);
                                });
                            }));
                        }
                    }
                }
            }
        }
        // The grid is repositioned after the children change, and the scroll view is reset to its
        // start.
        m_Grid.Reposition();
        m_Scroll.ResetPosition();

        return;
    }


    //获取當前任務是否完成
    private bool CurrentIsFinish()
    {
        // int.MaxValue marks every stage done. Otherwise the phase counts as finished once
        // ProcessStage has passed its ID; for example, stage 5 against phase ID 4 gives true.
        if (ProcessStage == int.MaxValue) return true;
        else if (m_CurChangeJobPhase != null)
        {
            return (ProcessStage > m_CurChangeJobPhase.ID);
        }
        else return false;
    }
    //检测當前任務是否完成
    private bool CanFinish()
    {
        // Returns false on the first type-1 goal whose achievement row exists but is not in
        // AchDic. Type -1 entries, other types and missing rows do not block, so an empty TypeList
        // yields true.
        if (m_CurChangeJobPhase == null) return false;
        for (int i = 0; i < m_CurChangeJobPhase.TypeList.Count; i++)
        {
            if (m_CurChangeJobPhase.TypeList[i] == -1)//最後一個是一鍵條件
            {
            }
            else if (m_CurChangeJobPhase.TypeList[i] == 1)//成就
            {
                Tab_AchievementBase vData = DataInstance<Tab_AchievementBase>.Instance.GetDataById(m_CurChangeJobPhase.ParamList[i]);
                if (vData != null)
                {
                    if (!AchDic.ContainsKey(vData.ID))
                    {
                        return false;
                    }
                }
            }
        }

        return true;
    }
    #endregion

    #region Data&UI
    /// <summary>
    /// 初始化ID
    /// </summary>
    private void InitCurID()
    {
        isLast = false;
        isFirst = false;
        int id = m_SelectId;
        m_SelectChangeJobBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(id);
        // With no row the method returns early: both flags stay false, so both arrows show, and
        // m_PreviousChangeJobBase keeps its earlier value.
        if (m_SelectChangeJobBase == null) return;
        if (m_SelectId >= m_MaxZhuanZhiID)
        {                               //是最後一个職業(轉職8階)
            isLast = true;
        }
        m_PreviousChangeJobBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(id - 1);
        if (m_PreviousChangeJobBase != null)
        {
            // The selection counts as first when the row just below it has Type -1, so the left
            // arrow cannot reach that row.
            isFirst = (m_PreviousChangeJobBase.Type == -1) ? true : false;
        }
    }

    /// <summary>
    /// 初始化轉職FakeObj
    /// </summary>
    /// <param name="isFinish"></param>
    private void InitChange8FakeObj(bool isFinish)
    {
        // The FakeObject is created once and reused; each call re-initialises it with the model
        // for the current selection.
        if (m_FakeObj == null)
        {
            m_FakeObj = new FakeObject();
        }
        int vFakeObjID = -1;
        // Sex 1 uses the male model IDs and Sex 2 the female ones; any other value skips
        // initialisation, but weapons are still hidden.
        if (Sex == 1)
        {
            if (isFinish)
            {
                vFakeObjID = m_SelectChangeJobBase.FakeObjIdFinish;
            }
            else
            {
                vFakeObjID = m_SelectChangeJobBase.FakeObjId;
            }
            m_FakeObj.initFakeObject(
                    vFakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                    GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1
                    , EFakeObjActivityAvatarType.Type_UIShow,
                    FakeObjLoadOver, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.Manual);
        }
        else if (Sex == 2)
        {
            if (isFinish)
            {
                vFakeObjID = m_SelectChangeJobBase.FakeObjIdFemaleFinish;
            }
            else
            {
                vFakeObjID = m_SelectChangeJobBase.FakeObjIdFemale;
            }
            m_FakeObj.initFakeObject(
                    vFakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                    GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1
                    , EFakeObjActivityAvatarType.Type_UIShow,
                    FakeObjLoadOver, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.Manual);
        }
        m_FakeObj.HideWeapons();
    }
    #endregion

    /// <summary>
    /// FakeObj加载完成回调
    /// </summary>
    private void FakeObjLoadOver(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
        // Keeps the loaded model object that the FakeObject passes back once loading completes.
        m_ResObj = resObj;
    }
    #endregion

    #region UI_Event
    /// <summary>
    /// 向左键点击事件
    /// </summary>
    private void LArrowBtnOnClick()
    {
        // The flags were computed by the last InitCurID, so the selection never moves past the
        // first or last rank.
        if (isFirst) return;
        m_SelectId--;
        InitAttr();
    }
    /// <summary>
    /// 向右键点击事件
    /// </summary>
    private void RArrowBtnOnClick()
    {
        if (isLast) return;
        m_SelectId++;
        InitAttr();
    }
    /// <summary>
    /// 转职完成按钮点击事件
    /// </summary>
    private void FinishBtnOnClick()
    {
        // Sends the advance request and closes the panel right away, without waiting for a reply.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        CG_NextChangeJobStage_Ask vContent = new CG_NextChangeJobStage_Ask();
        // The rank in progress is sent as the mission ID, whichever rank the arrows have selected.
        vContent.MissionId = m_MaxZhuanZhiID;
        NetworkSystem.Instance.SendMessage(vContent);
        UIManager.CloseUI(UIInfo.ZhuanZhiUI);
    }
    /// <summary>
    /// 跳转BOSS按钮点击事件
    /// </summary>
    private void GotoBossBtnOnClick()
    {
    }
    #endregion
}
