/*
 * Shows the collection tip: two count labels comparing the player's normal and senior collection
 * counts with their caps, a camp-specific sprite, and a grid of reward items from the first
 * Tab_BattlefieldCollectionRew row. Awake caches the references and the item bit number before
 * Init runs, and Init reruns on every OnEnable, so the counts follow CSQingXuanData.
 */
using Games.GlobeDefine;
using Games.Item;
using Shark;
using System.Collections.Generic;
using UnityEngine;

class TipQingXuanBuild : ComponentBase
{
    GameObject m_SquareItem;            

    UIGrid m_Grid;
    UILabel m_LabNumDaily;              //当前数量
    UILabel m_LabNumLimit;
    UISprite m_SprDaily;
    UISprite m_SprLimit;                //第二个标题

    GameObject itemRoot01;

    private int m_BitNum;

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {
        base.OnEnable();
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
        int curNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.CollectNum;
        int maxNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.MaxNumColllect;
        // Colour index 0 is used while below the cap and 1 once it is reached: 3 of 5 uses colour
        // 0 and 5 of 5 uses colour 1. Both labels use format string 30008010 with the current and
        // max values.
        string tmpColor = curNum < maxNum ? Utils.GetFellowNameColor(0) : Utils.GetFellowNameColor(1);
        m_LabNumDaily.text = ChatTool.SetTextColor(tmpColor, StrDictionary.GetClientDictionaryString(30008010, curNum, maxNum));

        curNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.SeniorCollectNum;
        maxNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.MaxNumSeniorCollect;
        tmpColor = curNum < maxNum ? Utils.GetFellowNameColor(0) : Utils.GetFellowNameColor(1);
        m_LabNumLimit.text = ChatTool.SetTextColor(tmpColor, StrDictionary.GetClientDictionaryString(30008010, curNum, maxNum));

        int tmpState = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;
        // A camp of 0 or less falls back to 1, so the sprite becomes collect_icon1; camp 2 gives
        // collect_icon2.
        if (tmpState <= 0)
            tmpState = 1;

        m_SprLimit.spriteName = "collect_icon" + tmpState;
        InitGrid();
    }

    void InitInspector()
    {
        AttributeList childList = GetAttrList();
        List<GameObject> gameObjectList = childList.m_lstGameObj;

        // Object 0 is the grid and object 2 the item template; labels and sprites are taken by
        // index from the same AttributeList.
        m_SquareItem = gameObjectList[2];
        m_Grid = gameObjectList[0].GetComponent<UIGrid>();
        m_LabNumDaily = childList.m_lstLabel[0];
        m_LabNumLimit = childList.m_lstLabel[1];
        m_SprDaily = childList.m_lstSprite[0];
        m_SprLimit = childList.m_lstSprite[1];

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
    }

    void InitVar()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(13100);
    }

    void ResetInspector()
    {
        m_SquareItem = null;
        m_Grid = null;
        m_LabNumDaily = null;
        m_LabNumLimit = null;
        m_SprDaily = null;
        m_SprLimit = null;
        itemRoot01 = null;
    }

    void ResetVar()
    {
        m_BitNum = -1;
    }

    void InitGrid()
    {
       // Only the first table row is used; when it is null the method returns before HideChildren
       // and the grid is left untouched.
       Tab_BattlefieldCollectionRew tmpTab = DataInstance<Tab_BattlefieldCollectionRew>.Instance.ListData[0];
       if (tmpTab == null)
            return;

        NGUITools.HideChildren(m_Grid, itemRoot01);
        GameObject tmpItem;
        UIItemCtrl uiItem;
        Games.Item.CItem tmpData;

        for (int i = 0; i < tmpTab.ItemIdList.Count; i++)
        {
            if (tmpTab.ItemIdList[i] <= 0)
                continue;

            tmpItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_SquareItem);
            uiItem = CheckAndAddComp<UIItemCtrl>(tmpItem);

            tmpData = new Games.Item.CItem();
            tmpData.ItemId = tmpTab.ItemIdList[i];
            // ItemNumList is indexed in step with ItemIdList; a non-positive id is skipped
            // together with its count.
            tmpData.ItemCount = tmpTab.ItemNumList[i];
            tmpData.BindFlag = true;

            uiItem.ChangeItem(tmpData, m_BitNum);
            uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();

            // Re-activates the entry, which HideChildren may have hidden.
            if (!uiItem.gameObject.activeSelf)
                uiItem.gameObject.SetActive(true);
        }

        // Lays out the grid once, after all entries are filled.
        m_Grid.Reposition();
    }
}
