/*
 * Builds the entry panel for one copy scene. On Awake it binds the prefab's controls by
 * attribute-list index, loads the copy scene limit row with id 1400 and counts its cost item in
 * the backpack. It also fills a scroll grid with one reward icon per Tab_GoldCopyAward row. The
 * enter button checks the current scene, the cooldown, the cached item count and team membership,
 * then either sends CG_RequestGoToCopyScene or offers to leave the team or open the team panel.
 * bIsEnough is the only state shared between building the panel and entering.
 */
using Shark;
using Games.Item;
using UnityEngine;
using Games.GlobeDefine;


/// <summary>
/// 金币场景进入界面
/// </summary>
public class CoinSceneEnterUI : ComponentBase
{
    #region 相关参数
    private int m_BitNum = 0;
    #endregion

    private UICommonTitle m_Title;
    private UILabel m_Titles;

    private GameObject m_AttBtn;
    //开启方块
    private UIItemCtrl m_SquareItem;
    //奖励滚动面板
    private UIScrollView m_CopySceneScrollView;
    private UIGrid m_CoinSceneGrid;
    private GameObject m_CoinSceneGiftItem;

    //进入按钮
    private GameObject m_EnterBtn;

    private UILabel m_TiteLimit;
    private UILabel m_CountLimit;
    private UILabel m_TypeLimit;
    private UILabel m_LevelLimit;
    private UILabel m_CoinSceneDesc;

    private Tab_CopySceneLimit m_CopySceneData;
    private Tab_GoldCopyAward m_GoldCopyAward;

    //道具指定根节点,用于过度UIGrid事件期间挂接
    private GameObject itemRoot01;

    public override void Awake()
    {
        // Computed before InitPanel runs, since every ChangeItem call there passes it.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(3902);
        base.Awake();
        InitAttr();
        InitPanel();
    }

    /// <summary>
    /// 初始化属性
    /// </summary>
    private void InitAttr()
    {
        // Controls come from fixed indexes in the prefab's attribute list, so reordering that list
        // changes which object each field gets; game object index 2 and button index 1 are not
        // read here.
        AttributeList attrList = GetAttrList();

        m_AttBtn = attrList.m_lstGameObj[0];                   //帮助按钮
        m_SquareItem = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);           //方形道具
        m_CopySceneScrollView = attrList.m_lstGameObj[3].GetComponent<UIScrollView>();
        m_CoinSceneGrid = attrList.m_lstGameObj[4].GetComponent<UIGrid>();               //面板Grid
        m_CoinSceneGiftItem = attrList.m_lstGameObj[5];    //模型
        m_EnterBtn = attrList.m_lstGameObj[6];                 //进入按钮
        m_Title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[7]);
        m_Title.Init(580, true, false, MONEYTYPE.MT_Coin, MONEYTYPE.MT_Senior, MONEYTYPE.MT_Wing);

        m_TiteLimit = attrList.m_lstLabel[0];           //次数时限
        m_CountLimit = attrList.m_lstLabel[1];          //每日限制
        m_TypeLimit = attrList.m_lstLabel[2];           //队伍类型
        m_LevelLimit = attrList.m_lstLabel[3];          //进入等级
        m_CoinSceneDesc = attrList.m_lstLabel[4];       //副本描述

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickHelp));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickEnter));
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitPanel()
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(1400);

        // The comparison is made once, when the panel is built, and OnClickEnter reads the cached
        // bIsEnough instead of counting again. For example, holding 2 of an item whose CostNum is
        // 3 leaves it false.
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CopySceneData.CostItemID);
        if (itemCount < m_CopySceneData.CostNum)
        {
            bIsEnough = false;
        }
        else
        {
            bIsEnough = true;
        }
        CItem cItem = new CItem();
        cItem.ItemId = m_CopySceneData.CostItemID;
        cItem.ItemCount = itemCount;
        m_SquareItem.SetNeedCount(m_CopySceneData.CostNum, true, false);
        m_SquareItem.ChangeItem(cItem, m_BitNum);
        m_SquareItem.SetBtnOnClickNoneBtn();

        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        // Existing grid children are hidden before one entry per award row is fetched through
        // NGUITools.GetChild with itemRoot01 and m_CoinSceneGiftItem; with an empty award table
        // nothing is shown.
        NGUITools.HideChildren(m_CoinSceneGrid, itemRoot01);
        int nCoinCount = DataInstance<Tab_GoldCopyAward>.Instance.ListData.Count;
        for (int i = 0; i < nCoinCount; i++)
        {
            GameObject _itemgo = NGUITools.GetChild(m_CoinSceneGrid.gameObject, itemRoot01, m_CoinSceneGiftItem);
            UIItemCtrl _itemCtrl = CheckAndAddComp<UIItemCtrl>(_itemgo);
            CItem _cItem = new CItem();
            _cItem.ItemId = DataInstance<Tab_GoldCopyAward>.Instance.ListData[i].ID;
            _itemCtrl.ChangeItem(_cItem, m_BitNum);
            _itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        // Layout happens before the scroll view is reset, so the reset works from the filled grid.
        m_CoinSceneGrid.Reposition();

        m_CopySceneScrollView.ResetPosition();
    }

    /// <summary>
    /// 点击帮助按钮
    /// </summary>
    private void OnClickHelp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(30006023)
              .Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(30006022)
              );
    }

    /// <summary>
    /// 点击开始按钮
    /// </summary>
    private void OnClickEnter()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // The row for the scene the player is standing in decides entry; with no row the click
        // ends after the sound.
        Tab_SceneClass tsc = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (null == tsc)
            return;

        // Entry is refused with a tip when the current scene forbids copy-scene entry, or, in the
        // branch below, when it has Type 2 or is scene 1400 itself, the same id this panel loads.
        if (false == tsc.CanEnterCopyScene)
        {//不能传送
            MessageTipManager.ShowTips(2003188);
            return;
        }
        else if (tsc.Type == 2 || tsc.SceneID == 1400)
        {
            //当前在副本中不能进入副本
            MessageTipManager.ShowTips(24021);
            return;
        }

        if (GameManager.gameManager.IsCopySceneCD(m_CopySceneData.Id, true) == true)
        {
            return;
        }
        if (m_CopySceneData != null)
        {
            // A shortage only produces a tip when the cost item's Tab_CommonItem row exists;
            // otherwise the click ends with no message.
            if (bIsEnough == false)
            {
                Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_CopySceneData.CostItemID);
                if (itemData != null)
                {
                    MessageTipManager.ShowTips(30006025);
                }
            }
            else
            {
                // Team members get an OK/Cancel box wired to LeaveTeamAndGoCopyScene and
                // JumpTeamUI, with the copy scene id as their parameter; a player outside a team
                // has this panel closed and the entry request sent at once.
                if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
                {
                    MessageBoxLogic.OpenOKCancelBox(
                    StrDictionary.GetClientDictionaryString(24033), string.Empty,
                         LeaveTeamAndGoCopyScene, JumpTeamUI, m_CopySceneData.Id, null, NGUIText.Alignment.Center, -1, -1,
                         StrDictionary.GetClientDictionaryString(1990001),
                         StrDictionary.GetClientDictionaryString(1662073), null);
                }
                else
                {
                    UIManager.CloseUI(UIInfo.CoinScenEnterUI);
                    CG_RequestGoToCopyScene req = new CG_RequestGoToCopyScene();
                    req.CopySceneId = m_CopySceneData.Id;
                    NetworkSystem.Instance.SendMessage(req);
                }
            }
        }
    }


    //离开组队并进入副本
    public void LeaveTeamAndGoCopyScene(object param)
    {
        // The copy scene id from the message box is handed to RequestQuitTeam; this method sends
        // no entry request itself, it only closes the bag and this panel.
        GameManager.gameManager.TeamManager.RequestQuitTeam(param);
        UIManager.CloseUI(UIInfo.UIBag);
        UIManager.CloseUI(UIInfo.CoinScenEnterUI);

    }

    public void JumpTeamUI(object param)
    {
        // Event_UpdateTeamInfo is fired from the team panel's show callback, so the refresh comes
        // after that panel is shown; this panel is then closed.
        UIManager.ShowUI(UIInfo.TeamUI, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);
        });
        UIManager.CloseUI(UIInfo.CoinScenEnterUI);
    }

    private bool bCanEnter = false;
    //数量是否足够
    private bool bIsEnough = false;
}
