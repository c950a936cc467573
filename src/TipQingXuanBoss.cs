/*
 * Shows a boss-battle reward tip: a grid of item icons built from the Tab_WorldBoss row with id
 * 13000, plus two nested preview panels, one for rank rewards and one for camp rewards, each
 * opened by its own button. Awake caches the child references from the AttributeList and computes
 * the item display bit number, then runs OnEnable, so every grid build sees both. All three grids
 * are built the same way. The grid's children are hidden, then a child is taken from the template
 * for each positive item id and filled with a bound CItem, re-activated if needed, and finally
 * Reposition is called. The nested previews start hidden and hide themselves again from their own
 * close buttons.
 */
using Shark;
using System.Collections.Generic;
using UnityEngine;

class TipQingXuanBoss : ComponentBase
{
    AwCampPreview m_AwCampUI;           //战场总奖励预览

    AwRankPreview m_AwRankUI;           //防守排名奖励预览

    GameObject m_SquareItem;            //道具物品

    UIGrid m_Grid;

    /// <summary>
    /// Empty node created once under this object and passed as the item root to both HideChildren
    /// and GetChild in InitGrid.
    /// </summary>
    GameObject itemRoot01;

    /// <summary>
    /// Display bit number for item icons, taken from Utils.GetBitNumOfItemShowTypeList(13100);
    /// every ChangeItem call in InitGrid uses it, and it is set to -1 on destroy.
    /// </summary>
    private int m_BitNum;

    public override void Awake()
    {
        // Order matters: InitInspector caches m_Grid, m_SquareItem and itemRoot01, and InitVar
        // sets m_BitNum, and InitGrid reads all of them once OnEnable runs Init.
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {
        // Rebuilds the item grid each time the panel is enabled.
        Init();
    }

    public override void OnDisable()
    {
        base.OnDisable();
    }

    public override void OnDestroy()
    {
        ResetVar();
        ResetInspector();
    }

    public void Init()
    {
        InitGrid();
    }

    void InitInspector()
    {
        // Indices into m_lstGameObj follow the prefab's AttributeList layout: 1 is the grid, 2 the
        // item template, 3 and 4 the two preview panels.
        AttributeList childList = GetAttrList();
        List<GameObject> gameObjectList = childList.m_lstGameObj;

        // The nested previews hide themselves at the end of their own InitInspector with
        // SetUIState(false).
        m_AwCampUI = CheckAndAddComp<AwCampPreview>(gameObjectList[3]);
        m_AwRankUI = CheckAndAddComp<AwRankPreview>(gameObjectList[4]);
        m_SquareItem = gameObjectList[2];
        m_Grid = gameObjectList[1].GetComponent<UIGrid>();

        // Button 0 opens the rank preview and button 1 the camp preview.
        childList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnQXRank));
        childList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnBtnQXCamp));

        //获取itemRoot01
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
    }

    void InitVar()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(13100);
    }

    void ResetInspector()
    {
        m_AwCampUI = null;
        m_AwRankUI = null;
        m_SquareItem = null;
        m_Grid = null;
        itemRoot01 = null;
    }

    void ResetVar()
    {
        m_BitNum = -1;
    }

    void OnBtnQXRank()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.SE_ButtonClick, SoundManager.UI_SOUND_DISTANCE);
        // Only opens the panel; it is hidden again by the preview's own close button.
        m_AwRankUI.SetRootObjActive(true);
    }

    void OnBtnQXCamp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.SE_ButtonClick, SoundManager.UI_SOUND_DISTANCE);
        m_AwCampUI.SetRootObjActive(true);
    }

    void InitGrid()
    {
        // Runs first so the loop below starts from hidden children; any child the loop does not
        // reach keeps the state HideChildren gave it.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        GameObject tmpItem;
        UIItemCtrl uiItem;
        Games.Item.CItem tmpData;

        // Row 13000 of Tab_WorldBoss supplies the item ids; without that row the method returns
        // before Reposition.
        Tab_WorldBoss tmpTab = DataInstance<Tab_WorldBoss>.Instance.GetDataById(13000);
        if (tmpTab == null)
            return;

        for (int i = 0; i < tmpTab.ShowItemIDList.Count; i++)
        {
            // Non-positive ids are skipped as empty slots: for ShowItemIDList [101, 0, 205] only
            // two entries are filled.
            if (tmpTab.ShowItemIDList[i] <= 0)
                continue;

            tmpItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_SquareItem);
            uiItem = CheckAndAddComp<UIItemCtrl>(tmpItem);

            tmpData = new Games.Item.CItem();
            tmpData.ItemId = tmpTab.ShowItemIDList[i];
            // No ItemCount is set here, unlike the preview lists, which copy counts from
            // ItemNumList.
            tmpData.BindFlag = true;

            uiItem.ChangeItem(tmpData, m_BitNum);
            uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();

            // Re-activates the entry, which may have been hidden by HideChildren at the top.
            if (!uiItem.gameObject.activeSelf)
                uiItem.gameObject.SetActive(true);

        }
            // Runs once after all entries are filled, so the layout includes every one of them.
            m_Grid.Reposition();
    }

    /// <summary>
    /// Nested rank reward preview: one row per Tab_BattlefieldRankRew entry, each row holding its
    /// own inner grid of reward items.
    /// </summary>
    class AwRankPreview : ComponentBase
    {
        UIGrid mGrid;

        GameObject mGo;

        //父节点
        GameObject itemRoot01;
        /// <summary>
        /// Root under the object at m_lstGameObj[2], shared by every row's inner grid in InitAw,
        /// while itemRoot01 serves the outer row grid.
        /// </summary>
        GameObject itemRoot02;

        private int m_BitNum;

        public override void Awake()
        {
            InitInspector();
            OnEnable();
        }

        public override void OnEnable()
        {
            Init();
        }

        void InitInspector()
        {
            AttributeList childList = GetAttrList();
            mGrid = childList.m_lstGameObj[0].GetComponent<UIGrid>();
            mGo = childList.m_lstGameObj[1];
            childList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnClose));

            if (itemRoot01 == null)
                itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
            if (itemRoot02 == null)
                itemRoot02 = UIManager.CreateEmptyNode(childList.m_lstGameObj[2]);

            // Set here, before Awake calls OnEnable, so InitAw already has the bit number on the
            // first build.
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(13100);

            // Starts hidden until the parent's rank button shows it.
            SetUIState(false);
        }

        void Init()
        {
            NGUITools.HideChildren(mGrid, itemRoot01);
            GameObject tmpGo;
            AttributeList tmpList;
            // Every row of Tab_BattlefieldRankRew is shown, in table order.
            List<Tab_BattlefieldRankRew> tmpTabRewList = DataInstance<Tab_BattlefieldRankRew>.Instance.ListData;

            for (int i = 0; i < tmpTabRewList.Count; i++)
            {
                if (tmpTabRewList[i] == null)
                    continue;

                tmpGo = NGUITools.GetChild(mGrid.gameObject, itemRoot01, mGo);
                tmpList = tmpGo.GetComponent<AttributeList>();

                // A row object without an AttributeList is taken from the template but left
                // unfilled.
                if (tmpList == null)
                    continue;
                // In each row, object 0 is its inner grid and object 1 its item template.
                InitAw(tmpList.m_lstGameObj[0].GetComponent<UIGrid>(), tmpList.m_lstGameObj[1], tmpTabRewList[i]);

                // The label id follows the table index, not the count of shown rows: index 0 reads
                // string 1170016 and index 2 reads 1170018, even if index 1 was null and skipped.
                tmpList.m_lstLabel[0].text = StrDictionary.GetClientDictionaryString(1170016 + i);
                
            }

            //设置grid列表
            mGrid.Reposition();
        }

        void InitAw(UIGrid m_AwGrid, GameObject m_AwGo, Tab_BattlefieldRankRew mTabRank)
        {
            if (mTabRank == null)
                return;

            // Each row's own grid is cleared here, using the shared itemRoot02.
            NGUITools.HideChildren(m_AwGrid, itemRoot02);
            GameObject tmpItem;
            UIItemCtrl uiItem;
            Games.Item.CItem tmpData;

            for (int i = 0; i < mTabRank.ItemIdList.Count; i++)
            {
                if (mTabRank.ItemIdList[i] <= 0)
                    continue;

                tmpItem = NGUITools.GetChild(m_AwGrid.gameObject, itemRoot02, m_AwGo);
                uiItem = CheckAndAddComp<UIItemCtrl>(tmpItem);

                tmpData = new Games.Item.CItem();
                tmpData.ItemId = mTabRank.ItemIdList[i];
                // ItemNumList is read at the same index as ItemIdList, so the two lists are
                // treated as parallel.
                tmpData.ItemCount = mTabRank.ItemNumList[i];
                tmpData.BindFlag = true;

                uiItem.ChangeItem(tmpData, m_BitNum);
                uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();

                if (!uiItem.gameObject.activeSelf)
                    uiItem.gameObject.SetActive(true);

            }

            m_AwGrid.Reposition();
        }

        void OnBtnClose()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.SE_ButtonCancel, SoundManager.UI_SOUND_DISTANCE);
            // Plays the cancel sound, then hides only this preview; the parent tip stays open.
            SetUIState(false);
        }

        void SetUIState(bool state)
        {
            SetRootObjActive(state);
        }
    }

    //战场总奖励预览界面
    class AwCampPreview : ComponentBase
    {
        UIGrid mGrid;

        GameObject mGo;

        //父节点
        GameObject itemRoot01;

        private int m_BitNum;

        public override void Awake()
        {
            InitInspector();
            OnEnable();
        }

        public override void OnEnable()
        {
            Init();
        }

        void InitInspector()
        {
            AttributeList childList = GetAttrList();
            mGrid = childList.m_lstGameObj[0].GetComponent<UIGrid>();
            mGo = childList.m_lstGameObj[1];
            childList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnClose));

            if (itemRoot01 == null)
                itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

            // Set before Awake calls OnEnable, so the first Init already has it.
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(13100);

            SetUIState(false);
        }

        void Init()
        {
            // The player's battle camp picks the reward row; 0 or negative falls back to row 1, so
            // camp 0 shows row 1 and camp 2 shows row 2.
            int tmpId = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;

            if (tmpId <= 0)
                tmpId = 1;
            Tab_BattlefieldCampRew mTab = DataInstance<Tab_BattlefieldCampRew>.Instance.GetDataById(tmpId);

            // A missing row returns before HideChildren, so items from the previous build are left
            // as they were.
            if (mTab == null)
                return;

            NGUITools.HideChildren(mGrid, itemRoot01);
            GameObject tmpItem;
            UIItemCtrl uiItem;
            Games.Item.CItem tmpData;

            for (int i = 0; i < mTab.ItemIdList.Count; i++)
            {
                if (mTab.ItemIdList[i] <= 0)
                    continue;

                tmpItem = NGUITools.GetChild(mGrid.gameObject, itemRoot01, mGo);
                uiItem = CheckAndAddComp<UIItemCtrl>(tmpItem);

                tmpData = new Games.Item.CItem();
                tmpData.ItemId = mTab.ItemIdList[i];
                // Counts come from ItemNumList at the same index as the id.
                tmpData.ItemCount = mTab.ItemNumList[i];
                tmpData.BindFlag = true;

                uiItem.ChangeItem(tmpData, m_BitNum);
                uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();

                if (!uiItem.gameObject.activeSelf)
                    uiItem.gameObject.SetActive(true);

            }

            //设置grid列表
            mGrid.Reposition();
        }

        void OnBtnClose()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.SE_ButtonCancel, SoundManager.UI_SOUND_DISTANCE);
            // Plays the cancel sound, then hides only this preview.
            SetUIState(false);
        }

        void SetUIState(bool state)
        {
            SetRootObjActive(state);
        }
    }
}
