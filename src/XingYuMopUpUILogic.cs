/*
 * Runs the sweep-result panel for a star copy. Awake resolves the controls, lists the sweep
 * rewards held in player data sorted by quality, and shows the ticket count. While enabled, it
 * rebuilds the list and plays a success effect on the flip-card event, and refreshes the ticket
 * label on the data-update event. The sweep button compares tickets with the map's gate cost and
 * either shows a tip or sends a sweep request; the OK button closes the UI. SetItemsShow and
 * DelayShowOther walk the card objects in m_RewardList.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Games.Item;


public class XingYuMopUpUILogic : ComponentBase
{
    /// <summary>
    /// 首次进来的扫荡奖励方格
    /// </summary>
    private UIScrollView m_MopUpScrollView;
    private UIGrid m_MopUpGrid;
    private GameObject m_MopUpItemObj;

    /// <summary>
    /// 翻牌
    /// </summary>
    private UIGrid m_fanPaiGrid;
    private GameObject m_fanPaiItem;

    /// <summary>
    /// 门票
    /// </summary>
    private UILabel m_MenPiaoLabel;

    /// <summary>
    /// 特效ps
    /// </summary>
    private GameObject m_EffectParent;

    private GameObject itemRoot01;

    public override void Awake()
    {
        OnEnable();
        // Set before InitAfterMopUpUI, because ChangeItem receives this value for every reward
        // cell.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6702);
        InitInspector();
        InitAfterMopUpUI();
        UpdateMenPiaoLabel();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_XingYuFanPaiAfterClick, UpdatePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuData, UpdateMenPiaoLabel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XingYuFanPaiAfterClick, UpdatePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuData, UpdateMenPiaoLabel);
    }

    /// <summary>
    /// Unregisters both listeners after the base teardown.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    /// <summary>
    /// Handles the flip-card event: rebuilds the reward grid from player data, then plays the
    /// success effect under m_EffectParent.
    /// </summary>
    void UpdatePanel()
    {
        InitAfterMopUpUI();
        EffectManager.Instance.CreateEffect("WSUIeffect/UI_saodangchenggong", m_EffectParent, 0, "UI_saodangchenggong",3000);
    }


    void InitInspector()
    {
        // Reads the AttributeList component on this transform directly, and maps controls by fixed
        // index.
        AttributeList attributeList = transform.GetComponent<AttributeList>();

        List<GameObject> go = attributeList.m_lstGameObj;

        m_MopUpGrid = go[0].GetComponent<UIGrid>();
        m_MopUpItemObj = go[1];

        m_fanPaiGrid = go[2].GetComponent<UIGrid>();
        m_fanPaiItem = go[3];

        m_MopUpScrollView = go[4].GetComponent<UIScrollView>();

        m_EffectParent = go[5];

        m_MenPiaoLabel = attributeList.m_lstLabel[0];

        attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOkBtn));

        attributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(SweepBtnOnClick));

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    void InitAfterMopUpUI()
    {
        InitBoxInfo();
    }

    void UpdateMenPiaoLabel()
    {
        int nTotalMenpiao = GameManager.gameManager.XingYuRacingManager.MenPiaoNum;
        // The ticket count is formatted into a dictionary string.
        UIManager.SetLabel(m_MenPiaoLabel, StrDictionary.GetClientDictionaryString(1662807, nTotalMenpiao));        
    }

    void InitBoxInfo()
    {
        // Copies the player-data lists, so the sort below reorders only these local lists.
        vItemIdList.Clear();
        vItemIdList.AddRange(GameManager.gameManager.PlayerDataPool.XingYuCopySceneItemIDList);
        vItemNumList.Clear();
        vItemNumList.AddRange(GameManager.gameManager.PlayerDataPool.XingYuCopySceneItemNumList);

        // Existing cells are hidden before the rebuild, so repeated calls start from a hidden
        // grid.
        NGUITools.HideChildren(m_MopUpGrid, itemRoot01, 0);

        // Same descending-quality bubble sort, moving counts with ids. For example, qualities
        // [1,4,4] end as [4,4,1], with the equal pair keeping its order.
        for (int i = 0; i < vItemIdList.Count - 1; i++)
        {
            for (int j = 0; j < vItemIdList.Count - i - 1; j++)
            {
                Shark.Tab_CommonItem tabCom_1 = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(vItemIdList[j]);
                Shark.Tab_CommonItem tabCom_2 = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(vItemIdList[j + 1]);

                if (tabCom_1.Quality < tabCom_2.Quality)
                {
                    int tmp = vItemIdList[j + 1];
                    int tmpCount = vItemNumList[j + 1];

                    vItemIdList[j + 1] = vItemIdList[j];
                    vItemIdList[j] = tmp;

                    vItemNumList[j + 1] = vItemNumList[j];
                    vItemNumList[j] = tmpCount;
                }
            }
        }

        for (int i = 0; i < vItemIdList.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_MopUpGrid.gameObject, itemRoot01, m_MopUpItemObj);
            CItem vCItem = new CItem();
            vCItem.ItemId =vItemIdList[i];
            vCItem.ItemCount =vItemNumList[i];

            UIItemCtrl itemComp = this.CheckAndAddComp<UIItemCtrl>(go);
            go.SetActive(true);
            itemComp.ChangeItem(vCItem, m_BitNum);
            itemComp.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        // The grid is repositioned once after all cells are placed, then the scroll view returns
        // to its start.
        m_MopUpGrid.Reposition();
        m_MopUpScrollView.ResetPosition();
    }

    #region 预留都播放结束的接口

    int m_BitNum = 0;
    public bool bHasSelectOne = false;
    List<XingYuSceneSelectCard> m_RewardList = null;
    List<int> vItemIdList = new List<int>();
    List<int> vItemNumList = new List<int>();

    /// <summary>
    /// allreadyShow传的是推荐（被主动）翻了之后调用
    /// </summary>
    /// <param name="alreayShowIndex"></param>
    public void SetItemsShow(int alreayShowIndex)
    {
        // Skips the card whose m_index equals the given index and numbers the rest 1, 2, ... in
        // list order. For example, cards with indices 0, 1, 2 and index 1 skipped give card 0 the
        // number 1 and card 2 the number 2.
        int nShowIndex = 0;
        for (int i = 0; i < m_RewardList.Count; i++)
        {
            if (m_RewardList[i].m_index == alreayShowIndex)
            {
                continue;
            }
            nShowIndex += 1;
            m_RewardList[i].SetItemShow(nShowIndex);
        }
    }

    public IEnumerator DelayShowOther()
    {
        // After a 0.8 second wait, every card not selected is turned to face front.
        yield return new WaitForSeconds(0.8f);
        for (int i = 0; i < m_RewardList.Count; i++)
        {
            if (m_RewardList[i].IsSelect)
                continue;

            m_RewardList[i].BackTurnFront();
        }
    }


    #endregion

    #region 按钮回调

    void OnClickOkBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
        UIManager.CloseUI(UIInfo.XingYuSceneSaoDangUI);
    }

    void SweepBtnOnClick()
    {
        // The scene id comes from XingYuTuStarInfoPanel.CurStarID; a missing map row does nothing.
        int nSceneId = XingYuTuStarInfoPanel.CurStarID;
        Shark.Tab_StarCraftMap vTabStarCraftMap = Shark.DataInstance<Shark.Tab_StarCraftMap>.Instance.GetDataById(nSceneId);
        if (vTabStarCraftMap == null)
            return;

        int nTotalMenpiao = GameManager.gameManager.XingYuRacingManager.MenPiaoNum;
        int nCostmMenpiao = vTabStarCraftMap.GateCostNum;

        // Having exactly the cost is enough. For example, 2 tickets against a cost of 2 sends the
        // request.
        if (nTotalMenpiao < nCostmMenpiao)
        {
            MessageTipManager.ShowTips(1662961);
        }
        else
        {
            Shark.CG_MopUpCopyScene_Ask msg = new Shark.CG_MopUpCopyScene_Ask();
            msg.CopySceneId = vTabStarCraftMap.ID;
            msg.Type = 4;
            Shark.NetworkSystem.Instance.SendMessage(msg);
        }
    }
    #endregion

}
