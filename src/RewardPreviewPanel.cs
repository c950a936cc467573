/*
 * Fills a reward preview panel once from Tab_SYHQiYuanBaoGe. It picks the row whose Param matches
 * the server's fresh type, shows either up to six big rewards or a single big reward, and lists
 * the remaining rewards in a scrolling grid. Awake wires the attribute list and creates
 * itemRoot01, so Init must be called after Awake. Closing only hides the root; because m_Init
 * stays true, a later Init returns at once and the content already built is kept.
 */
using UnityEngine;
using Shark;
using System.Collections.Generic;
using Games.Item;

public class RewardPreviewPanel : ComponentBase
{
    /// <summary>
    /// Set at the end of Init, so every later Init returns without rebuilding.
    /// </summary>
    private bool m_Init = false;

    //UI ç»ä»¶
    GameObject ItemCtrlPrefab;
    UIItemCtrl m_BigRewardItem1;
    UIItemCtrl m_BigRewardItem2;
    UIGrid m_Table;
    UIScrollView m_ScrollView;
    GameObject itemRoot01;
    UIGrid m_bigRewardGrid;

    private void InitInspector()
    {
        AttributeList attributeList = GetAttrList();

        //å³é­æé®
        attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));

        ItemCtrlPrefab = attributeList.m_lstGameObj[0];
        m_BigRewardItem1 = CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[1]);
        m_BigRewardItem2 = CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[2]);
        m_Table = attributeList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_ScrollView = attributeList.m_lstGameObj[4].GetComponent<UIScrollView>();
        m_bigRewardGrid = attributeList.m_lstGameObj[5].GetComponent<UIGrid>();
    }

    /// <summary>
    /// itemRoot01 is created last in Awake, and only Init uses it.
    /// </summary>
    public override void Awake()
    {
        InitInspector();

        OnEnable();

        Start();

        if (itemRoot01 == null)        itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        OnDisable();
    }

    private void Start()
    {
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {

    }

    private void OnClickClose()
    {
        SetRootObjActive(false);
    }
    /// <summary>
    /// åå§åæ°æ®
    /// </summary>
    public void Init()
    {
        if (m_Init)
            return;

        ///å½åå·æ°å¤åç´¢å¼ç»
        int index = 0;                                                  
        ///å¯¹åºå¤åç´¢å¼çè¯­æè®¾å®æ¡£
        Tab_SYHQiYuanBaoGe data = null;
        ///è¯­æè®¾å®è¡¨å°±åºç»
        List<Tab_SYHQiYuanBaoGe> datas = DataInstance<Tab_SYHQiYuanBaoGe>.Instance.ListData;  

        // Stops at the first row whose Param matches; if no row matches, the loop runs out and
        // data is left as the last row.
        for(int i=0;i<datas.Count;i++)
        {
            ///è·å¾å½åè¯­æè®¾å®æ¡£çID
            index = datas[i].ID;
            ///å¯¹åºè¯­æè®¾å®æ¡£
            data = datas[i];
            ///å¤ææ¯å¦ä¸ºæå®çæºå¶æ°æ®æ¡£
            if (data.Param == GameManager.gameManager.ServerCfg.QiYuanBaoGeFreshType) { 
                break;
            }
        }
        ///å¤æä¸»è¦å¥å±åè¡¨ä¸­ç¬¬äºä½æ¯å¦ä¸ºçæ
        if (data.ItemIdList[1] > 0)
        {
          
            // A positive second id selects the multi-reward layout. The first six ids fill
            // m_bigRewardGrid children in order, skipping negative ids, and k counts the filled
            // children, so the grid needs at least as many children as there are non-negative ids
            // among the six. For example, ids [a, b, -1, c, -1, -1] fill children 0 to 2.
            int k = 0;
            ///å¯¹æ¯ä¸ªå¥å±çå±ç¤º
            for (int i = 0;i<6;i++)
            {               
                ///å¦æä¸å­å¨åç»§ç»­éå¤
                if (data.ItemIdList[i] < 0)
                {
                    continue;
                }
                ///è·å¾å½åå¥å±Gameobject
                GameObject go = m_bigRewardGrid.transform.GetChild(k).gameObject;
                if (false == go.activeSelf)
                {
                    go.SetActive(true);
                }
                ///è·å¾å¥å±Gameobjectä¸çç»ä»¶
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(go);
                CItem item = new CItem();
                item.ItemId = data.ItemIdList[i];
                item.ItemCount = data.ItemNumList[i];
                itemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(WindowMessType.QiYuanBaoGeBigReward));
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                itemCtrl.SetItemQuality();
                k++;
            }
            ///å¦ä¸å­å¨å¥å±åå³éèç¸å³çGameobject
            int j = k;
            // Children from k onward are hidden; with 3 filled and 6 children, children 3 to 5 are
            // hidden.
            for (; j < m_bigRewardGrid.transform.childCount;j++)
            {
                m_bigRewardGrid.transform.GetChild(j).gameObject.SetActive(false);
            }
           
            m_bigRewardGrid.Reposition();
        }
        else
        {
            ///ä¸»è¦å¥å±åè¡¨ä¸­å®ç¬¬ä¸ä½æ¯-1ï¼å¦åå¤æ­ä¸ºè´µéç¯å¥å±

            CItem item1 = new CItem();
            // Otherwise only one big reward shows, with a fixed item id and the count taken from
            // ItemNumList[0]. It is moved to (0, 156, 0), and the second big reward is hidden.
            item1.ItemId = 103055001;
            item1.ItemCount = data.ItemNumList[0];
            m_BigRewardItem1.ChangeItem(item1, Utils.GetBitNumOfItemShowTypeList(WindowMessType.QiYuanBaoGeBigReward));
            m_BigRewardItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_BigRewardItem1.SetItemQuality(); 
            m_BigRewardItem1.gameObject.transform.localPosition = new Vector3(0, 156, 0);
          
            m_BigRewardItem2.SetRootObjActive(false);
        }

        NGUITools.HideChildren(m_Table.gameObject, itemRoot01);
        // Entries from index 6 onward go to the scrolling table; id -1 is skipped, and ids pair
        // with ItemNumList by index.
        for (int i = 6; i < data.ItemIdList.Count;i++)
        {
            if (data.ItemIdList[i] == -1)
            {
                continue;
            }
            GameObject go = NGUITools.GetChild(m_Table.gameObject, itemRoot01, ItemCtrlPrefab);
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(go);

            CItem item = new CItem();
            item.ItemId = data.ItemIdList[i];
            item.ItemCount = data.ItemNumList[i];
            itemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(WindowMessType.QiYuanBaoGeBigReward));
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            itemCtrl.SetItemQuality();
        }

        // Reposition and ResetPosition run after filling, so the table is laid out and the scroll
        // view starts from its reset position.
        m_Table.Reposition();
        m_ScrollView.ResetPosition();

        m_Init = true;
    }
}
