/*
 * Builds one row of the advancement reward list: a level title, a marker for the next level, a
 * base reward grid and a senior reward grid, each with its own claim button. Init stores the row's
 * level and reward id, compares the level with the player's current level in AcWGQiBaoDataList,
 * then InitGridInfo sets the two buttons and fills both grids with AcQBLevelAwPrefab entries.
 * Awake has to run before Init, because InitInspector binds every widget that Init and the click
 * handlers touch. The two click handlers check the level and bag space again against the stored
 * m_AwItemLv before they send a claim request.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using DG.Tweening;


//----------------------------自动奇宝--进阶奖励----------------------------
public class AcQBLevelAwItem : ComponentBase {
    //无Id分配器
    //公用节点
    private GameObject itemRoot01;
    //预制
    private GameObject m_AcQBLvAwPrefab;
    //container
    private UIGrid m_GridBase;
    /// <summary>
    /// Rewards of type 1 go into m_GridBase and rewards of type 2 go into m_GridSenior.
    /// </summary>
    private UIGrid m_GridSenior;

    //名称
    private UILabel m_LabTitle;

    //当前进阶
    private UISprite m_SprCurAwDes;
    //按钮
    private UIButton m_BtnGetAw;
    private UIButton m_BtnGetAwSenior;

    //自身进阶
    private int m_AwItemLv;
    //本等级奖励Id
    private int m_LvRewardId;

    /***************************************************Unity_Function***************************************************/
    public override void Awake()
    {
        // Widgets are bound here, so Init and the click handlers depend on Awake having run.
        // InitVar then sets the level and reward id to -1 until Init gives them values.
        InitInspector();
        InitVar();

        OnEnable();
    }

    public override void OnEnable() {
        base.OnEnable();
    }
    
    public override void OnDisable() {
        base.OnDisable();
    }

    public override void OnDestroy()
    {
        ResetVar();
        ResetInspector();
    }
    /********************************************************************************************************************/
    /***************************************************Public_Function**************************************************/
    public void Init(Tab_ActWanGuPropLevelBase mLvBase,int lvAwId)
    {
        // A null table row leaves the item as it was, so it keeps the -1 values from InitVar if no
        // Init call has succeeded yet.
        if (mLvBase == null) return;

        m_AwItemLv = mLvBase.Level;
        m_LvRewardId = lvAwId;

        int mEquipLvId = GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CurLevel;
        // Marks the row for the level right after the player's current one. With CurLevel 3, the
        // level-4 row turns on m_SprCurAwDes and turns off the title; every other row shows the
        // title.
        if (mEquipLvId + 1 == m_AwItemLv)
        {
            m_SprCurAwDes.enabled = true;
            m_LabTitle.enabled = false;
            m_LabTitle.text = StrDictionary.GetClientDictionaryString(173014, m_AwItemLv);
        }
        else
        {
            m_SprCurAwDes.enabled = false;
            m_LabTitle.enabled = true;
            m_LabTitle.text = StrDictionary.GetClientDictionaryString(173014, m_AwItemLv);
        }

        // The reward row is found by lvAwId, not by level. If no row exists, the grids and buttons
        // keep whatever state they had before.
        var lvRewardIfo = DataInstance<Tab_ActWanGuPropLevelReward>.Instance.GetDataById(lvAwId);
        if (lvRewardIfo != null) InitGridInfo(lvRewardIfo, m_AwItemLv);
    }

    private void SetBtnState(bool state)
    {
        // Toggles only when the state differs, and a missing button is ignored.
        if (m_BtnGetAw != null && m_BtnGetAw.gameObject.activeSelf != state) m_BtnGetAw.gameObject.SetActive(state);
    }

    private void SetBtnSeniorState(bool state)
    {
        if (m_BtnGetAwSenior != null && m_BtnGetAwSenior.gameObject.activeSelf != state)m_BtnGetAwSenior.gameObject.SetActive(state);
    }

    /// <summary>
    /// Hides both claim buttons and the next-level marker and shows the title, overriding what Init
    /// set; calling Init again recomputes all of these.
    /// </summary>
    public void SetaxAwItemMState()
    {
        SetBtnState(false);
        SetBtnSeniorState(false);
        m_SprCurAwDes.enabled = false;
        m_LabTitle.enabled = true;
    }
    /********************************************************************************************************************/
    /***************************************************Private_Function**************************************************/
    private void InitInspector() {
        // The attribute lists are read by fixed index, so gos needs at least three entries, and
        // the label, sprite and button lists need at least one, one and two.
        AttributeList mAttribute = GetAttrList();
        var gos = mAttribute.m_lstGameObj;
        {
            m_GridBase = gos[0].GetComponent<UIGrid>();
            m_GridSenior = gos[1].GetComponent<UIGrid>();
            m_AcQBLvAwPrefab            = gos[2];
        }

        m_LabTitle = mAttribute.m_lstLabel[0];
        m_SprCurAwDes = mAttribute.m_lstSprite[0];
        m_BtnGetAw = mAttribute.m_lstUIButton[0];
        m_BtnGetAwSenior = mAttribute.m_lstUIButton[1];
        
        m_BtnGetAw.onClick.Add(new EventDelegate(OnBtnGetAw));
        m_BtnGetAwSenior.onClick.Add(new EventDelegate(OnBtnGetAwSenior));

        // itemRoot01 is created once under this object and then passed to every HideChildren and
        // GetChild call on the grids.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    private void InitVar()
    {
        m_AwItemLv = -1;
        m_LvRewardId = -1;
    }

    private void ResetInspector()
    {
        m_GridBase = null;
        m_GridSenior = null;
        m_AcQBLvAwPrefab = null;
        itemRoot01 = null;
        
        m_LabTitle = null;
        m_SprCurAwDes = null;
        m_BtnGetAw = null;
        m_BtnGetAwSenior = null;
    }


    private void ResetVar()
    {
        //私有变量
        m_AwItemLv = -1;
        m_LvRewardId = -1;
    }

    
    /********************************************************************************************************************/
    /********************************************************BTN*********************************************************/
    private void OnBtnGetAw()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // A row above the player's current level cannot be claimed: with CurLevel 5, pressing the
        // level-6 button shows a tip and stops.
        if (m_AwItemLv > GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CurLevel)
        {
            MessageTipManager.ShowTips(173002);
            return;
        }
        // At least one free bag slot is needed before any request is sent.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1)
        {
            MessageTipManager.ShowTips(82001);
            return;
        }

        var mLvRewardData = GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.GetAcQBLevelAwDataItem(m_AwItemLv);
        // No request is sent if there is no level record or if the base reward is already marked
        // as claimed.
        if(mLvRewardData != null && mLvRewardData.LowRewardStatus == false)
        {
            CG_UpdateWanGuPropRewardHandler.Execute(2, mLvRewardData.Level);
        }
    }

    private void OnBtnGetAwSenior()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_AwItemLv > GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CurLevel)
        {
            MessageTipManager.ShowTips(173002);
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1)
        {
            MessageTipManager.ShowTips(1628);
            return;
        }

        var mLvRewardData = GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.GetAcQBLevelAwDataItem(m_AwItemLv);
        // Runs the same checks as OnBtnGetAw, but tests the senior reward flag, and a full bag
        // shows a different tip.
        if (mLvRewardData != null && mLvRewardData.HighRewardStatus == false)
        {
            CG_UpdateWanGuPropRewardHandler.Execute(2, mLvRewardData.Level);
        }
    }
    /********************************************************************************************************************/
    private void InitGridInfo(Tab_ActWanGuPropLevelReward mLvReward,int mLv)
    {
        var mLvRewardData = GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.GetAcQBLevelAwDataItem(mLv);
        // The base button shows when the level is reached and the base reward is unclaimed or has
        // no record. For example, CurLevel 5 with row level 4 and LowRewardStatus false gives
        // true, while row level 6 gives false.
        SetBtnState((mLvRewardData == null || mLvRewardData.LowRewardStatus == false) && mLv <= GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CurLevel);
        bool isSeniorOpen = GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.IsSeniorOpened;
        // The senior button adds IsSeniorOpened to the same test and uses HighRewardStatus in
        // place of LowRewardStatus.
        SetBtnSeniorState(isSeniorOpen && (mLvRewardData == null || mLvRewardData.HighRewardStatus == false) && mLv <= GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CurLevel);

        // Both grids go through HideChildren with itemRoot01 before the loop. Reposition runs only
        // after every entry is set up, so the layout includes all of them.
        NGUITools.HideChildren(m_GridBase, itemRoot01);
        NGUITools.HideChildren(m_GridSenior, itemRoot01);
        // Each entry gets the record's Level modulo 1000 (2004 gives 4), or the row level when
        // there is no record.
        int mItemLv = mLvRewardData != null ? mLvRewardData.Level % 1000 : mLv;
        for (int i = 0; i < mLvReward.RewardIdList.Count; i++)
        {
            // RewardIdList, RewardTypeList and RewardNumList are read as parallel lists by index.
            // Ids of -1, and types other than 1 or 2, add no entry.
            if (mLvReward.RewardIdList[i] == -1) continue;

            if(mLvReward.RewardTypeList[i] == 1)
            {
                // Without a level record the claimed flag passed in is false.
                InitItem(m_GridBase, mLvReward.RewardIdList[i], mLvReward.RewardNumList[i], mLvRewardData != null && mLvRewardData.LowRewardStatus, false, mItemLv);
            }
            else if(mLvReward.RewardTypeList[i] == 2)
            {
                InitItem(m_GridSenior, mLvReward.RewardIdList[i], mLvReward.RewardNumList[i], mLvRewardData != null && mLvRewardData.HighRewardStatus, true, mItemLv);
            }
        }
        
        m_GridBase.Reposition();
        m_GridSenior.Reposition();
    }

    private void InitItem(UIGrid mGrid, int itemId, int itemCount, bool mState,bool isSenior,int mLv) {
        // Each entry comes from NGUITools.GetChild on the grid, using itemRoot01 and the row
        // prefab. CheckAndAddComp makes sure the entry carries an AcQBLevelAwPrefab before Init
        // fills it.
        GameObject mAcQBLvAwPrefab = NGUITools.GetChild(mGrid.gameObject, itemRoot01, m_AcQBLvAwPrefab);
        AcQBLevelAwPrefab mCS = CheckAndAddComp<AcQBLevelAwPrefab>(mAcQBLvAwPrefab, true);
        mCS.Init(itemId, itemCount, mState, isSenior, mLv);
    }
}
