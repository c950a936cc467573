/*
 * Runs the equipment-collection screen in three linked panels: left class tabs unlocked by player
 * level, middle suits of the selected class, and a right panel with seven equipment slots, tier
 * bonuses, a final special bonus, progress and score. The selections LSelectID and CSelectID live
 * on the shared EquipCollectData, and UpdateState copies the selected class's server data into its
 * lists before the panels read them. Control runs InitLeft → InitAll → InitCenterBottom → InitMsg
 * → right-panel refresh. Event_EquipCollectUpdate reruns the refresh through UpdateMsg.
 */
using System.Collections.Generic;
using Games;
using Games.Item;
using UnityEngine;
using Shark;

public class EquipCollectSuitUILogic : ComponentBase
{
    #region Input

    private UIScrollView m_LScroll;
    private UIGrid m_LGrid;
    private GameObject m_LTypeItem;

    private UIGrid m_CGrid;
    private GameObject m_CItemInfo;

    private GameObject m_HasActivated;

    /// <summary>
    /// The seven equipment slots, taken from inspector entries 6 to 12 and indexed through the
    /// EquipPos mapping in InitCenter.
    /// </summary>
    private GameObject[] m_EquipItemArray = new GameObject[7];

    private UIScrollView m_RAttrScroll;
    private UITable m_RAttrTable;
    private GameObject m_RAttrItem;
    private UIGrid m_RSpecialGrid;
    private GameObject m_RSpecialItem;

    private UIProgressBar m_ProcessBar;

    private GameObject m_RRedPoint;


    private UILabel m_RAttrLabel;
    private UILabel m_ProcessLabel;

    private UILabel m_SuitTitleName;
    private UILabel m_ScoreLabel;

    private UIButton m_EquipGetBtn;

    private UIButton m_TeQuanBtn;

    private UIButton m_ActivateBtn;

    /// <summary>
    /// Four list roots, one each for the left grid, middle grid, tier-bonus table and special-bonus
    /// grid; each is handed to HideChildren and GetChild for its own list.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private GameObject itemRoot03;
    private GameObject itemRoot04;


    /// <summary>
    /// The highlighted left and middle entries, kept so that a click can clear the previous
    /// highlight.
    /// </summary>
    private EquipCollectLTypeItem m_LSelectObj = null;
    private EquipCollectCTypeInfo m_CSelectObj = null;

    /// <summary>
    /// Computed once in Awake and passed to every UIItemCtrl.ChangeItem call.
    /// </summary>
    private int m_BitNum;

    #endregion

    /// <summary>
    /// Both properties read the player data pool on each access rather than caching it.
    /// </summary>
    private EquipCollectData mEquipCollData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.EquipCollData;
        }
    }
    private List<SMDCollectUnit> m_EquipCollectList
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.EquipCollData.EquipCollectList;
        }
    }

    #region Frame
    public override void Awake()
    {
        //在Awake之前创建列表节点
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot03 == null) itemRoot03 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot04 == null) itemRoot04 = UIManager.CreateEmptyNode(gameObject);

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(20000);
        InitInspector();
        // The initial build runs before OnEnable registers the listener, and it reaches the right
        // panel through the default selection.
        InitLeft();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_EquipCollectUpdate, UpdateMsg);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EquipCollectUpdate, UpdateMsg);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }
    private void InitInspector()
    {
        AttributeList atList = GetAttrList();

        m_LScroll = atList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_LGrid = atList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_LTypeItem = atList.m_lstGameObj[2];

        m_CGrid = atList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_CItemInfo = atList.m_lstGameObj[4];

        m_HasActivated = atList.m_lstGameObj[5];

        // Inspector offsets are fixed by this layout: 0–5 are the left and middle lists, 6–12 the
        // slots, and 13–19 the right panel.
        for (int i = 0; i < m_EquipItemArray.Length; i++)
        {
            m_EquipItemArray[i] = atList.m_lstGameObj[6 + i];
        }

        m_RAttrScroll = atList.m_lstGameObj[13].GetComponent<UIScrollView>();
        m_RAttrTable = atList.m_lstGameObj[14].GetComponent<UITable>();
        m_RAttrItem = atList.m_lstGameObj[15];
        m_RSpecialGrid = atList.m_lstGameObj[16].GetComponent<UIGrid>();
        m_RSpecialItem = atList.m_lstGameObj[17];
        m_ProcessBar = atList.m_lstGameObj[18].GetComponent<UIProgressBar>();
        m_RRedPoint = atList.m_lstGameObj[19];

        m_RAttrLabel = atList.m_lstLabel[0];
        m_ProcessLabel = atList.m_lstLabel[1];

        m_SuitTitleName = atList.m_lstLabel[2];
        m_ScoreLabel = atList.m_lstLabel[3];

        m_EquipGetBtn = atList.m_lstUIButton[0];
        m_TeQuanBtn = atList.m_lstUIButton[1];
        m_ActivateBtn = atList.m_lstUIButton[2];
        // The TeQuan button is hidden and gets no click handler.
        m_TeQuanBtn.gameObject.SetActive(false);



        m_EquipGetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));
        m_ActivateBtn.onClick.Add(new EventDelegate(ActivtBtnOnClick));
    }

    #endregion


    void UpdateState()
    {
        // Rebuilds the selected class's lists from scratch; clearing first keeps repeated calls
        // from piling up entries.
        mEquipCollData.m_CollectIDList.Clear();
        mEquipCollData.m_ProcessList.Clear();
        mEquipCollData.CProcessDic.Clear();
        for (int i = 0; i < m_EquipCollectList.Count; i++)
        {
            // Only units whose JieLevel equals LSelectID contribute, so LSelectID must be set
            // before this runs.
            if (m_EquipCollectList[i].JieLevel == mEquipCollData.LSelectID)
            {

                for (int j = 0; j < m_EquipCollectList[i].CollectedId.Count; j++)
                {
                    // Non-positive collected IDs are left out; HasActivityed skips them as well.
                    if (m_EquipCollectList[i].CollectedId[j] > 0)
                    {
                        mEquipCollData.m_CollectIDList.Add(m_EquipCollectList[i].CollectedId[j]);
                    }
                }
                mEquipCollData.m_ProcessList.AddRange(m_EquipCollectList[i].ProcessInfo);
                for (int m = 0; m < m_EquipCollectList[i].ProcessInfo.Count; m++)
                {
                    // Maps each ActivateId to its ProcessIndex. Dictionary.Add throws if the
                    // selected units repeat an ActivateId.
                    mEquipCollData.CProcessDic.Add(m_EquipCollectList[i].ProcessInfo[m].ActivateId, m_EquipCollectList[i].ProcessInfo[m].ProcessIndex);
                }
            }
        }
    }
    private void InitLeft()
    {
        int nMyLvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;

        List<Tab_EquipCollectClass> tableData = DataInstance<Tab_EquipCollectClass>.Instance.ListData;

        NGUITools.HideChildren(m_LGrid, this.itemRoot01);

        for (int i = 0; i < tableData.Count; i++)
        {
            if (tableData[i].UnLockLevel > nMyLvl) continue; //未解锁不显示

            GameObject gameObject = NGUITools.GetChild(m_LGrid.gameObject, this.itemRoot01, m_LTypeItem);
            gameObject.name = tableData[i].ID.ToString();
            EquipCollectLTypeItem equipGetItem = this.CheckAndAddComp<EquipCollectLTypeItem>(gameObject);

            equipGetItem.InitTypeItem(tableData[i]);
            // SelectLeftIndex is compared with the table index i, which also counts rows skipped
            // for level; the matching row becomes the initial selection.
            if (i == mEquipCollData.SelectLeftIndex())
            {
                m_LSelectObj = equipGetItem;
                mEquipCollData.LSelectID = equipGetItem.Index;
                // UpdateState has to follow the LSelectID assignment and come before InitAll,
                // because the middle and right panels read the lists it fills.
                UpdateState();
                equipGetItem.SetBgState(true);
                InitAll();
            }
            else
            {
                equipGetItem.SetBgState(false);
            }
            // The lambda captures this iteration's equipGetItem, so each tab selects itself. It
            // repeats the initial-selection steps after clearing the old highlight.
            gameObject.GetComponent<UIButton>().onClick.Add(
            new EventDelegate(() =>
            {
                if (m_LSelectObj != null)
                {
                    m_LSelectObj.SetBgState(false);
                }
                m_LSelectObj = equipGetItem;
                mEquipCollData.LSelectID = equipGetItem.Index;
                UpdateState();
                m_LSelectObj.SetBgState(true);
                InitAll();
            }));
        }

        m_LGrid.Reposition();
        m_LScroll.ResetPosition();
    }


    /// <summary>
    /// Handler for server data changes: reloads class data, finds the stored progress for the
    /// selected suit and redraws the right panel. The left and middle lists are not rebuilt.
    /// </summary>
    void UpdateMsg()
    {
        UpdateState();
        processIndex = 0;
        // processIndex falls back to 0 when the suit has no progress entry, while
        // processActivityID keeps its last value; IsActivityID later compares it with the suit.
        for (int i = 0; i < mEquipCollData.m_ProcessList.Count; i++)
        {
            if (mEquipCollData.m_ProcessList[i].ActivateId == mEquipCollData.CSelectID)
            {
                processIndex = mEquipCollData.m_ProcessList[i].ProcessIndex;
                processActivityID = mEquipCollData.CSelectID;
            }
        }
        UpdateState();
        InitCenter();
        InitRightAttr();
        InitRightSpecialAttr();
        UpdateProcess();
        UpateActivityBtn();
        UpdateScore();
    }
    /// <summary>
    /// Choosing a class only rebuilds the middle list; the right panel follows from the suit
    /// selected there.
    /// </summary>
    void InitAll()
    {

        InitCenterBottom();
    }
    /// <summary>
    /// Same progress lookup as UpdateMsg, followed by the right-panel refresh, but without
    /// reloading class data; runs whenever a suit is selected.
    /// </summary>
    void InitMsg()
    {
        scoreNum = 0;
        processIndex = 0;
        for (int i = 0; i < mEquipCollData.m_ProcessList.Count; i++)
        {
            if (mEquipCollData.m_ProcessList[i].ActivateId == mEquipCollData.CSelectID)
            {
                processIndex = mEquipCollData.m_ProcessList[i].ProcessIndex;
                processActivityID = mEquipCollData.CSelectID;
            }
        }
        InitCenter();
        InitRightAttr();
        InitRightSpecialAttr();
        UpdateProcess();
        UpateActivityBtn();
        UpdateScore();
    }


    private void InitCenterBottom()
    {
        Tab_EquipCollectClass tableData = DataInstance<Tab_EquipCollectClass>.Instance.GetDataById(mEquipCollData.LSelectID);
        Tab_EquipCollectSuitInfo tableInfo;
        // If LSelectID has no class row, nothing is rebuilt and the previous middle list stays.
        if (tableData == null) return;
        NGUITools.HideChildren(m_CGrid, this.itemRoot02);

        for (int i = 0; i < tableData.SuitInfoIDList.Count; i++)
        {
            // -1 marks an empty suit slot. i remains the raw list index, so SelectCenterIndex is
            // matched against positions that include skipped slots.
            if (tableData.SuitInfoIDList[i] == -1) continue;
            tableInfo = DataInstance<Tab_EquipCollectSuitInfo>.Instance.GetDataById(tableData.SuitInfoIDList[i]);
            if (tableInfo == null)
            {
                m_CGrid.Reposition();
                continue;
            }

            GameObject gameObject = NGUITools.GetChild(m_CGrid.gameObject, itemRoot02, m_CItemInfo);
            gameObject.name = tableInfo.ID.ToString();
            EquipCollectCTypeInfo vTypeInfo = this.CheckAndAddComp<EquipCollectCTypeInfo>(gameObject);
            vTypeInfo.InitTypeItem(tableInfo);
            if (i == mEquipCollData.SelectCenterIndex(mEquipCollData.LSelectID))
            {
                m_CSelectObj = vTypeInfo;
                mEquipCollData.CSelectID = vTypeInfo.Index;
                vTypeInfo.SetBgState(true);
                // CSelectID is set before InitMsg, which reads it for both the progress lookup and
                // the suit row.
                InitMsg();
            }
            else
            {
                vTypeInfo.SetBgState(false);
            }
            gameObject.GetComponent<UIButton>().onClick.Add(
            new EventDelegate(() =>
            {
                if (m_CSelectObj != null)
                {
                    m_CSelectObj.SetBgState(false);
                }
                m_CSelectObj = vTypeInfo;
                mEquipCollData.CSelectID = vTypeInfo.Index;
                m_CSelectObj.SetBgState(true);
                InitMsg();
            }));
            m_CGrid.Reposition();
        }
    }
    /// <summary>
    /// 刷新激活状态
    /// </summary>
    void InitCenter()
    {
        int nMenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        // Turns MenPai into a column of UnLockEquipIDList; for example MenPai 20 gives column 1.
        int index = (nMenPai / 10) - 1;
        Tab_EquipCollectSuitInfo tableData = DataInstance<Tab_EquipCollectSuitInfo>.Instance.GetDataById(mEquipCollData.CSelectID);
        if (tableData == null) return;
        // m_SuitInfo is the suit the right-panel methods draw; a failed lookup leaves the previous
        // one in place.
        m_SuitInfo = tableData;

        List<int> vList = new List<int>();
        for (int h = 0; h < tableData.CollectBaseIDList.Count; h++)
        {
            vList.Add(tableData.CollectBaseIDList[h]);
        }

        Tab_EquipCollectBase baseTable;
        List<Tab_EquipCollectBase> tabList = new List<Tab_EquipCollectBase>();

        
        for (int i = 0; i < vList.Count; i++)
        {
            baseTable = DataInstance<Tab_EquipCollectBase>.Instance.GetDataById(vList[i]);

            if (baseTable == null) continue;
            tabList.Add(baseTable);
        }
        // Stored for CHasActivity, which counts activated pieces over this list.
        mEquipCollData.CSelectEquipList = tabList;
        int loadIndex = -1;
        for (int i = 0; i < tabList.Count; i++)
        {
            //不同职业显示不同部位
            if (tabList[i].UnLockEquipIDList[index] == -1) continue;
            CItem vItem = new CItem();
            vItem.ItemId = tabList[i].UnLockEquipIDList[index];
            vItem.ItemCount = 1;
            vItem.EquipShowGetPath = true; ;

            // Maps EquipPos to a slot index: 1→0, 6→1, 3→2, 7→3, 5→4, 0→5, 4→6.
            switch (tabList[i].EquipPos)
            {
                case 0:
                    loadIndex = 5;
                    break;
                case 1:
                    loadIndex = 0;
                    break;
                case 3:
                    loadIndex = 2;
                    break;
                case 4:
                    loadIndex = 6;
                    break;
                case 5:
                    loadIndex = 4;
                    break;
                case 6:
                    loadIndex = 1;
                    break;
                case 7:
                    loadIndex = 3;
                    break;
            }
            UISprite bgSprite = m_EquipItemArray[loadIndex].transform.Find("Sprite").GetComponent<UISprite>();
            UISprite lineSprite = m_EquipItemArray[loadIndex].transform.Find("Line").GetComponent<UISprite>();
            // Slot art is dark by default and turns white once HasActivityed finds a collected
            // piece that meets this one.
            bgSprite.color = Color.black;
            lineSprite.color = Color.black;
            if (HasActivityed(tabList[i]))
            {
                bgSprite.color = Color.white;
                lineSprite.color = Color.white;
            }
            
            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_EquipItemArray[loadIndex].transform.Find("SquareItemBig")?.gameObject);
            itemCtrl.ChangeItem(vItem, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

    }
    /// <summary>
    /// Decided by the first collected ID whose piece shares vBase1's EquipPos: true only if that
    /// piece's JieLevel, Quality and Star are each at least vBase1's. For example, required 3/2/1
    /// against collected 3/3/1 gives true, and 2/3/5 gives false. Any collected ID without a table
    /// row makes the result false.
    /// </summary>
    bool HasActivityed(Tab_EquipCollectBase vBase1)
    {
        Tab_EquipCollectBase vBase2 = null;
        for (int j = 0; j < mEquipCollData.m_CollectIDList.Count; j++)
        {
            if (mEquipCollData.m_CollectIDList[j] <= 0) continue;

            vBase2 = DataInstance<Tab_EquipCollectBase>.Instance.GetDataById(mEquipCollData.m_CollectIDList[j]);
            if (vBase1 == null || vBase2 == null) return false;
            if (vBase1.EquipPos == vBase2.EquipPos)
            {
                return vBase2.JieLevel >= vBase1.JieLevel && vBase2.Quality >= vBase1.Quality &&
                    vBase2.Star >= vBase1.Star;
            }
        }
        return false;
    }

    void InitRightAttr()
    {
        if (m_SuitInfo == null) return;
        m_SuitTitleName.text = m_SuitInfo.NamePrefix.ToString();



        NGUITools.HideChildren(m_RAttrTable, this.itemRoot03);

        for (int i = 0; i < m_SuitInfo.UnLockNumList.Count; i++)
        {
            // The last UnLockNumList entry is skipped here because InitRightSpecialAttr shows it.
            if (i > m_SuitInfo.UnLockNumList.Count - 2) continue;

            GameObject gameObject = NGUITools.GetChild(m_RAttrTable.gameObject, itemRoot03, m_RAttrItem);
            gameObject.name = m_SuitInfo.ID + "--" + m_SuitInfo.UnLockNumList[i];
            Tab_EquipCollectSuit tableData = DataInstance<Tab_EquipCollectSuit>.Instance.GetDataById(m_SuitInfo.CollectSuitIDList[i]);
            if (tableData == null) continue;
            EquipCollectAttrItem vTypeInfo = this.CheckAndAddComp<EquipCollectAttrItem>(gameObject);
            // processIndex and IsActivityID set the tint inside InitAttr. With progress 2 on the
            // activated suit, tiers 0 and 1 show green.
            vTypeInfo.InitAttr(m_SuitInfo.UnLockNumList[i], i, tableData, processIndex, IsActivityID());
        }
        m_RAttrTable.Reposition();
        m_RAttrScroll.ResetPosition();
    }
    void InitRightSpecialAttr()
    {
        if (m_SuitInfo == null) return;
        NGUITools.HideChildren(m_RSpecialGrid, itemRoot04);

        // The special bonus uses the suit ID paired with the last unlock threshold.
        int vID = m_SuitInfo.CollectSuitIDList[m_SuitInfo.UnLockNumList.Count - 1];
        // Green once progress covers the last tier. With 4 thresholds, processIndex must be at
        // least 4 and the suit must be the activated one.
        string typeStr = (processIndex - 1 >= m_SuitInfo.UnLockNumList.Count - 1 && IsActivityID()) ? "[34BA45]" : "[4e3831]";
        Tab_EquipCollectSuit tableData = DataInstance<Tab_EquipCollectSuit>.Instance.GetDataById(vID);
        if (tableData != null)
        { 
            for (int t = 0; t < tableData.AttrList.Count; t++)
            {
                if (tableData.AttrList[t] == -1) continue;

                GameObject gameObject = NGUITools.GetChild(m_RSpecialGrid.gameObject, itemRoot04, m_RSpecialItem);
                gameObject.name = m_SuitInfo.ID + "--" + tableData.AttrList[t];
                gameObject.GetComponent<UILabel>().text = typeStr + StrDictionary.GetClientDictionaryString(tableData.AttrList[t]);
                // The stored value is divided by 10000 and shown as a percent: 250 becomes +2.5%.
                gameObject.transform.Find("Num").GetComponent<UILabel>().text = string.Format(typeStr + "+{0}%", (tableData.AttrValueList[t]/10000d) * 100d);
            }
        }


        m_RSpecialGrid.Reposition();
    }

    void UpdateScore()
    {
        m_ScoreLabel.text = StrDictionary.GetClientDictionaryString(119001, mEquipCollData.GetTotleScore());
    }

    bool IsActivityID()
    {
        if (m_SuitInfo == null) return false;
        // True when the selected suit is the one whose progress UpdateMsg or InitMsg last found.
        if (m_SuitInfo.ID == processActivityID)
        {
            return true;
        }
        return false;
    }

    void UpateActivityBtn()
    {
        if (m_SuitInfo == null) return;
        m_RRedPoint.gameObject.SetActive(mEquipCollData.CBottomRedPoint(mEquipCollData.CSelectID,mEquipCollData.LSelectID));
    }
    /// <summary>
    /// Reports whether more tiers are reached than the stored progress. hadNum counts activated
    /// pieces, and _index is the position of the first threshold above hadNum, or one past a
    /// threshold equal to it. With thresholds 2,4,6: 3 pieces give 1, 4 give 2, 0 give 0.
    /// </summary>
    bool CHasActivity()
    {
        Tab_EquipCollectSuitInfo vInfo = DataInstance<Tab_EquipCollectSuitInfo>.Instance.GetDataById(mEquipCollData.CSelectID);
        if (vInfo == null) return false;

        int hadNum = 0;
        for (int i = 0; i < mEquipCollData.CSelectEquipList.Count; i++)
        {
            if (HasActivityed(mEquipCollData.CSelectEquipList[i]))
            {
                hadNum += 1;
            }
        }

        int _index = 0;
        for (int i = 0; i < vInfo.UnLockNumList.Count; i++)
        {
            if (hadNum == 0)
            {
                break;
            }
            if (vInfo.UnLockNumList[i] > hadNum)
            {
                _index = i;
            }
            else if (vInfo.UnLockNumList[i] == hadNum)
            {
                _index = i + 1;
            }
            if (_index > 0)
            {
                break;
            }
        }
        // Without a stored entry, any reached tier counts; otherwise _index has to exceed the
        // stored ProcessIndex.
        if (!mEquipCollData.CProcessDic.ContainsKey(mEquipCollData.CSelectID))
        {
            return _index > 0;
        }
        int localNum = 0;
        if (!mEquipCollData.CProcessDic.TryGetValue(mEquipCollData.CSelectID, out localNum))
        {
            return false;
        }
        return _index > localNum ;
    }

    void UpdateProcess()
    {
        if (m_SuitInfo == null) return;
        float launchLevel = 0;
        float t = 0;
        // launchLevel counts the thresholds other than -1.
        for (int i = 0; i < m_SuitInfo.UnLockNumList.Count; i++)
        {
            if (m_SuitInfo.UnLockNumList[i] == -1) continue;
            launchLevel += 1;
        }

        // The bar fills only for the suit matching processActivityID, while the label always shows
        // processIndex. For example, 2 of 4 gives value 0.5 and text 2/4.
        if (IsActivityID())
        {
            if (launchLevel <= 0 || processIndex <= 0)
            {
                t = 0;
            }
            else
            {
                t = processIndex / launchLevel;
            }
        }

        m_ProcessBar.value = t;
        m_ProcessLabel.text = processIndex + "/" + launchLevel;
    }

    void GetBtnOnClick()
    {
        // Opens ActivityUI with cached value 4 and, once it is shown, fires Event_ExShopOpenTab
        // with the same value.
        UIManager.AddCacheUIInfoToUI(UIInfo.ActivityUI, 4);
        UIManager.ShowUI(UIInfo.ActivityUI, (bSucc, param) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ExShopOpenTab, 4);
        }); 

    }
    void ActivtBtnOnClick()
    {

        // Sends the activation request for the selected suit. No panel is updated here; the screen
        // refreshes only through UpdateMsg on Event_EquipCollectUpdate.
        CG_CollectActivate_Ask vAsk = new CG_CollectActivate_Ask();
        vAsk.Type = 1;
        vAsk.ActivateId = mEquipCollData.CSelectID;
        NetworkSystem.Instance.SendMessage(vAsk);

    }

    /// <summary>
    /// processIndex is the stored progress of the selected suit, and processActivityID is the suit
    /// that progress belongs to.
    /// </summary>
    int processIndex = 0;
    int processActivityID = 0;
    int scoreNum = 0;

    Tab_EquipCollectSuitInfo m_SuitInfo = null;


}
