/*
 * Builds and runs the entry panel for one copy scene. Awake wires the title and buttons from the
 * attribute list, then InitPanel reads entry 1410 of Tab_CopySceneLimit, compares the player's
 * backpack count of the cost item against the required number, and fills a grid with three reward
 * previews. The result of that comparison is kept in bIsEnough for the Enter button. OnClickEnter
 * runs a chain of scene, cooldown and cost checks, then either sends the go-to-copy-scene request
 * directly or, for a player in a team, opens a box whose callbacks are LeaveTeamAndGoCopyScene and
 * JumpTeamUI.
 */
using System;
using UnityEngine;
using Shark;
using Games.Item;

/// <summary>
/// 轮回入口界面
/// </summary>
public class XiLianFuBenEnterUI : ComponentBase 
{
    private UICommonTitle m_Title;
    private UIItemCtrl m_Square;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_Item;
    private UIButton m_HelpBtn;
    private UIButton m_EnterBtn;
    private Tab_CopySceneLimit m_CopySCData;
    private GameObject itemRoot01;

    /// <summary>
    /// Item display flags for the cost item and reward icons, computed once in Awake and passed to
    /// every ChangeItem call.
    /// </summary>
    int m_BitNum = 0;
    /// <summary>
    /// Set only in InitPanel, so it reflects the backpack count when the panel woke, not at the
    /// moment Enter is clicked.
    /// </summary>
    private bool bIsEnough = false;

    public override void Awake()
    {
        // Computed before base.Awake and InitPanel so the value is ready when the item controls
        // are filled.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(3902);
        base.Awake();
        Init();
        InitPanel();
    }

    private void Init()
    {
        AttributeList comList = GetAttrList();
        // Components are taken by fixed position in the attribute list; reordering the prefab's
        // list breaks these bindings.
        m_Title = CheckAndAddComp<UICommonTitle>(comList.m_lstGameObj[0]);
        m_Square = CheckAndAddComp<UIItemCtrl>(comList.m_lstGameObj[1]);
        m_ScrollView = comList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_Grid = comList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_Item = comList.m_lstGameObj[4];
        m_HelpBtn = comList.m_lstUIButton[0];
        m_EnterBtn = comList.m_lstUIButton[1];

        m_Title.Init(584, true, false, MONEYTYPE.MT_GOLD, MONEYTYPE.MT_MUSTGET, MONEYTYPE.MT_COIN);

        m_HelpBtn.onClick.Add(new EventDelegate(OnClickHelp));
        m_EnterBtn.onClick.Add(new EventDelegate(OnClickEnter));
    }

    private void InitPanel()
    {
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        m_CopySCData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(1410);

        // If the player has 2 of the cost item and CostNum is 3, bIsEnough becomes false and Enter
        // shows the not-enough tip.
        int uHaveNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CopySCData.CostItemID);
        if (uHaveNum < m_CopySCData.CostNum)
        {
            bIsEnough = false;
        }
        else
        {
            bIsEnough = true;
        }

        CItem mItem = new CItem();
        mItem.ItemId = m_CopySCData.CostItemID;
        mItem.ItemCount = uHaveNum;
        // The square shows the owned count from mItem against this required count.
        m_Square.SetNeedCount((int)m_CopySCData.CostNum, true);
        m_Square.ChangeItem(mItem, m_BitNum);
        m_Square.SetBtnOnClickNoneBtn();

        // 刷新奖励item
        NGUITools.HideChildren(m_Grid, itemRoot01);

        // Reward icons come from Tab_ClientConfig ids 13001, 13002 and 13003, each row's Param
        // being the item id to show.
        for (int i = 0; i < 3; i++)
        {
            Tab_ClientConfig mData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(13001 + i);

            GameObject item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
            UIItemCtrl rItem = CheckAndAddComp<UIItemCtrl>(item);
            CItem mCItem = new CItem();
            mCItem.ItemId = mData.Param;
            rItem.ChangeItem(mCItem, m_BitNum);
            rItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        // Repositioning after all children are placed, then resetting the scroll view, keeps the
        // grid laid out from its start.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    // 奖励说明
    private void OnClickHelp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The dictionary text holds literal backslash-n sequences; replacing them gives real line
        // breaks in the help box.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(15100122).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(30006022), NGUIText.Alignment.Left);
    }

    // 进入
    private void OnClickEnter()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        Tab_SceneClass mSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        // Checks run in a fixed order and each one returns on failure: scene disallows copies,
        // already in the matching scene, cooldown, then item cost.
        if (mSceneClass.CanEnterCopyScene == false)
        {
            MessageTipManager.ShowTips(2003188);
            return;
        }
        // Refuses when the running scene's class has Type 2 and the same SceneID, 1410, that was
        // used to load m_CopySCData.
        if (mSceneClass.Type == 2 && mSceneClass.SceneID == 1410)
        {
            MessageTipManager.ShowTips(24021);
            return;
        }
        if (GameManager.gameManager.IsCopySceneCD(m_CopySCData.Id))
        {
            return;
        }

        if (m_CopySCData != null)
        {
            if (!bIsEnough)
            {
                MessageTipManager.ShowTips(15100106);
                return;
            }

            //有队伍者，先离开队伍，后进入轮回
            if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
            {
                // The copy scene id is passed as the box parameter, so both callbacks receive it
                // as param.
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24033),
                                                string.Empty, LeaveTeamAndGoCopyScene, JumpTeamUI, m_CopySCData.Id,
                                                null, NGUIText.Alignment.Center, -1, -1,
                                                StrDictionary.GetClientDictionaryString(1990001),
                                                StrDictionary.GetClientDictionaryString(1662073));
            }
            else
            {
                // The panel is closed before the request is sent.
                UIManager.CloseUI(UIInfo.XiLianFubenEnterUI);
                CG_RequestGoToCopyScene vRequestGoToCopyScene = new CG_RequestGoToCopyScene();
                vRequestGoToCopyScene.CopySceneId = m_CopySCData.Id;
                NetworkSystem.Instance.SendMessage(vRequestGoToCopyScene);
            }
        }
    }

    public void LeaveTeamAndGoCopyScene(System.Object param)
    {
        // Forwards the copy scene id given by the message box to the team quit request.
        GameManager.gameManager.TeamManager.RequestQuitTeam(param);
        UIManager.CloseUI(UIInfo.UIBag);
        UIManager.CloseUI(UIInfo.CoinScenEnterUI);
    }

    public void JumpTeamUI(System.Object param)
    {
        UIManager.ShowUI(UIInfo.TeamUI, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);
        });
        UIManager.CloseUI(UIInfo.CoinScenEnterUI);
    }

}
