/*
 * Shows a window that lists the rewards of one ranking entry whenever Event_OpenKaiFuActivityTip
 * arrives with an id. Awake caches the widgets, computes the item display bits and registers Init
 * for that event, and OnDestroy removes the registration. Init reads the Tab_KaiFuPaiHang row,
 * then the first Tab_KaiFuPaiHangType it lists, and hides every grid child. It then reuses or adds
 * children so that child 0 holds the MenPai-specific reward and child k+1 holds RewardList[k]. The
 * confirm button closes the window.
 */
using Shark;
using UnityEngine;

public class OpenKaiFuActivityTip : ComponentBase
{
    private UICommonTitle m_title;                                  //标题
    private UIGrid m_grid;                                          //滚动容器
    private GameObject m_itemPrefab;                                //物品预设
    private UILabel m_descLabel;                                    //活动描述
    /// <summary>
    /// Display bits passed to every UIItemCtrl.ChangeItem call; computed once in Awake, before Init
    /// can be triggered.
    /// </summary>
    private int m_BitNum = 0;
    private void GetAttr()
    {
        var attr = GetAttrList();
        m_title = CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[0]);
        m_title.Init(UIID.Activity_KaiFuActivityTip, true, false, MONEYTYPE.YUANBAO, MONEYTYPE.YUANBAO_BIND, MONEYTYPE.COIN, MONEYTYPE.NONE);     //(int windowid, bool bHideMoney, bool bjinbi, MONEYTYPE btype1, MONEYTYPE btype2 = MONEYTYPE.NONE, MONEYTYPE btype3 = MONEYTYPE.NONE, MONEYTYPE btype4 = MONEYTYPE.NONE)
        m_grid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_itemPrefab = attr.m_lstGameObj[2];
        m_descLabel = attr.m_lstLabel[0];

        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOkBtn));//确定
    }

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11100);
        GetAttr();
        // Registering here rather than on each enable binds Init once per component lifetime,
        // matching the single UnRegisterEvent in OnDestroy.
        HandlerOnEnable();
    }

    void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenKaiFuActivityTip, Init);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenKaiFuActivityTip, Init);
    }

    private void Init(int index)
    {
        var dataBase = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(index);
        // An unknown id returns before any child is hidden, so whatever an earlier call filled in
        // stays on screen.
        if (dataBase == null)
            return;
        //活动描述
        m_descLabel.text = StrDictionary.GetClientDictionaryString(13000, dataBase.OpenDay + 1);//活动描述   //#{0}天
        //重命名type
        var mType = DataInstance<Tab_KaiFuPaiHangType>.Instance.GetDataById(dataBase.TypeList[0]);
        // Only TypeList[0] is looked up; a missing type row also returns before the grid is
        // touched.
        if (mType == null)
            return;
        // Every slot is hidden first so slots left from an earlier, longer reward list don't stay
        // visible.
        for (int i = 0; i < m_grid.transform.childCount; i++)
            m_grid.transform.GetChild(i).gameObject.SetActive(false);
        // Guarantees a hidden child at index 0, so reward slots always start at index 1 even when
        // there is no job reward.
        if (m_grid.transform.childCount == 0)
            NGUITools.AddChild(m_grid.gameObject, m_itemPrefab, false).SetActive(false);
        var playerDataPool = GameManager.gameManager.PlayerDataPool;
        // Index into the per-job lists, e.g. MenPai 20 gives 20 / 10 - 1 = 1, so
        // RewardByJobList[1] and RewardByJobNameList[1] are read.
        var MemPai = playerDataPool.AttrData.MenPai / 10 - 1;
        var jobRewardId = mType.RewardByJobList[MemPai];
        //榜一职业ID不为空
        if (jobRewardId > 0)
        {
            GameObject Titemobj;
            // A slot 0 already left over from an earlier call is reused and reactivated here as
            // the reward slots are.
            if (m_grid.transform.childCount > 0)
                Titemobj = m_grid.transform.GetChild(0).gameObject;
            else
                Titemobj = NGUITools.AddChild(m_grid.gameObject, m_itemPrefab, false);
            Titemobj.SetActive(true);
            Games.Item.CItem cItem = new Games.Item.CItem();
            cItem.BindFlag = mType.IsBind;  //是否绑定
            cItem.ItemId = jobRewardId;     //物品ID 
            cItem.ItemCount = 1;            //数量
            // CheckAndAddComp returns the UIItemCtrl already on a reused slot, so each slot keeps
            // one controller across calls.
            var Titem = CheckAndAddComp<UIItemCtrl>(Titemobj);
            Titem.ChangeItem(cItem, m_BitNum);

            //磨平事件与路径监听
            Titem.SetBtnOnClickNoneBtnAndNoneGetPath();
            //重命名物品名称
            Titem.SetItemNameAndQualityColor(mType.RewardByJobNameList[MemPai]);
        }
        for(int rewardNum = 0; rewardNum < mType.RewardList.Count; rewardNum++)
        {
            // Negative ids are skipped and their slot stays hidden while later rewards keep their
            // own index, e.g. RewardList {-1, 500} fills only child 2.
            if (mType.RewardList[rewardNum] < 0)
                continue;
            GameObject item;
            // Reuse only happens when enough children already exist; otherwise a new one is
            // appended after any missing earlier slots are added hidden.
            while (m_grid.transform.childCount < rewardNum + 1)
                NGUITools.AddChild(m_grid.gameObject, m_itemPrefab, false).SetActive(false);
            // After the while loop childCount is at least rewardNum + 1; when it is exactly that,
            // e.g. rewardNum 0 with only the placeholder, the appended child lands at index
            // rewardNum + 1.
            if (m_grid.transform.childCount > rewardNum + 1)
                item = m_grid.transform.GetChild(rewardNum + 1).gameObject;
            else
                item = NGUITools.AddChild(m_grid.gameObject, m_itemPrefab, false);
            item.SetActive(true);
            Games.Item.CItem mItem = new Games.Item.CItem();
            mItem.BindFlag = mType.IsBind;  //是否绑定
            mItem.ItemId = mType.RewardList[rewardNum];     //物品ID 
            // RewardNumList, like RewardNameList below, is read at the same index as RewardList.
            mItem.ItemCount = mType.RewardNumList[rewardNum];            //数量
            var uiItem = CheckAndAddComp<UIItemCtrl>(item);
            uiItem.ChangeItem(mItem, m_BitNum);

            //磨平事件与路径监听
            uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();
            //重命名物品名称
            if (!string.IsNullOrEmpty(mType.RewardNameList[rewardNum]))
                uiItem.SetItemNameAndQualityColor(mType.RewardNameList[rewardNum]);
        }
    }

    private void OnClickOkBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.VIEW_OPEN_BUTTON);
        UIManager.CloseUI(UIID.Activity_KaiFuActivityTip);
    }
}
