/*
 * Shows one stage entry in a stage list. Init resolves a Tab_CombatPetScene row to its
 * Tab_CombatPetBase and copy scene limit rows and shows the name and three reward items. From the
 * player's saved stage data it then decides whether the entry is highlighted, cleared with stars,
 * open, or masked. Clicking an open entry highlights it and fires
 * Event_CombatPetCopySceneUnitItem, so every other entry drops its highlight in SetState. It also
 * saves the stage type and 1-based index as the player's selection, which later Init calls read
 * back.
 */
using Shark;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;

/// <summary>
/// 征战副本具体关卡选择
/// </summary>
public class CombatPetCopySceneUnit : ComponentBase
{
    #region 相关参数
    private int m_BitNum = -1;

    private GameObject m_SelectObj;

    private GameObject m_StarRoot;
    private Transform m_StarRootTr;

    private UILabel m_NameLabel, m_UnLockLabel;

    private AttributeList m_AttrList;

    private UIItemCtrl m_ItemCtrl1, m_ItemCtrl2, m_ItemCtrl3;

    /// <summary>
    /// 0-based position from Init; stored selections and lock positions are compared against
    /// m_Index + 1.
    /// </summary>
    private int m_Index = 0;                //难度级别
    private int m_StageType = 1;
    private int m_StageIndex = 0;

    /// <summary>
    /// Set again on every Init and cleared only when the stage is cleared or matches the stored
    /// lock stage; BtnOnClick refuses while it is set.
    /// </summary>
    private bool m_bLock = true;

    private Tab_CopySceneLimit mTab = null;
    private Tab_CombatPetBase mBaseData = null;
    #endregion

    #region 初始化
    private GameObject m_Mask;
    private void InitInspector()
    {
        m_AttrList = GetAttrList();

        m_SelectObj = m_AttrList.m_lstGameObj[0];
        m_StarRoot = m_AttrList.m_lstGameObj[1];
        m_StarRootTr = m_StarRoot.transform;
        m_ItemCtrl1 = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[2]);
        m_ItemCtrl2 = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[3]);
        m_ItemCtrl3 = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[4]);

        m_NameLabel = m_AttrList.m_lstLabel[0];
        m_UnLockLabel = m_AttrList.m_lstLabel[1];

        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(BtnOnClick));

        m_Mask = m_AttrList.m_lstGameObj[5];
    }
    #endregion

    #region 初始化Unit界面
    public void Init(Tab_CombatPetScene mData, string mStage, int nIndex, int nStageIndex)
    {
        // Reset before the null checks, so an entry whose rows fail to resolve stays locked while
        // its labels keep their earlier text.
        m_bLock = true;//刷新解锁状态
        if (null == mData)
        {
            return;
        }

        //获取类型
        mBaseData = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(mData.CombatPetBaseId);
        if (null == mBaseData)
        {
            return;
        }

        //获取副本Tab数据
        mTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(mBaseData.CopySceneId);
        if (null == mTab)
        {
            return;
        }

        m_Index = nIndex;
        m_StageIndex = nStageIndex;
        m_StageType = mData.StageType;
        m_NameLabel.text = mData.StageName;

        CItem cItem = new CItem();
        // ItemListList must hold at least three ids; indexes 0 to 2 feed the three item slots in
        // order.
        cItem.ItemId = mData.ItemListList[0];
        m_ItemCtrl1.ChangeItem(cItem, m_BitNum);
        m_ItemCtrl1.SetBtnOnClickNoneBtnAndNoneGetPath();

        cItem = new CItem();
        cItem.ItemId = mData.ItemListList[1];
        m_ItemCtrl2.ChangeItem(cItem, m_BitNum);
        m_ItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();

        cItem = new CItem();
        cItem.ItemId = mData.ItemListList[2];
        m_ItemCtrl3.ChangeItem(cItem, m_BitNum);
        m_ItemCtrl3.SetBtnOnClickNoneBtnAndNoneGetPath();

        //是否解锁的判断
        List<CombatPetCopySceneIdAndStar> mCopyData = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetCopyData;

        //选中判断
        if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType == m_StageType && GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageIndex == nIndex + 1)
        {
            // Highlighted when the saved selection has this stage type and index nIndex + 1; the
            // same two name colors are used in SetState and BtnOnClick and must be kept matching.
            m_SelectObj.SetActive(true);
            m_NameLabel.color = new Color(0.1764706f, 0.1882353f, 0.2352941f, 1f);
        }
        else
        {
            m_SelectObj.SetActive(false);
            m_NameLabel.color = new Color(1, 0.9176471f, 0.772549f, 1f);
        }

        int nStarNum = 0;//初始化为0
        //已通过
        for (int i = 0; i < mCopyData.Count; i++)
        {
            // If several saved entries share this StageId, the last one's star count wins; no
            // match leaves 0, which counts as not cleared.
            if (mBaseData.ID == mCopyData[i].StageId)
            {
                nStarNum = mCopyData[i].nStarNum;
            }
        }
        if (nStarNum > 0)
        {
            m_Mask.SetActive(false);
            m_UnLockLabel.gameObject.SetActive(true);
            m_bLock = false;
            // The star slots are the first three children of m_StarRoot: with nStarNum 2, children
            // 0 and 1 get "Star" and child 2 gets "Star_bg"; a count above 3 still lights only
            // three.
            for (int i = 0; i < 3; i++)
            {
                if (i < nStarNum)
                {
                    m_StarRootTr.GetChild(i).GetComponent<UISprite>().spriteName = "Star";
                }
                else
                {
                    m_StarRootTr.GetChild(i).GetComponent<UISprite>().spriteName = "Star_bg";
                }
            }

            //是否挑战过
            m_UnLockLabel.text = StrDictionary.GetClientDictionaryString(2030904);
            m_UnLockLabel.color = new Color(0.372549f, 1, 0.7254902f, 1f);
        }
        //未通过
        else
        {
            for (int i = 0; i < 3; i++)
            {
                m_StarRootTr.GetChild(i).GetComponent<UISprite>().spriteName = "Star_bg";
            }

            // An uncleared stage is open only when its stage type and 1-based position equal the
            // stored lock stage; every other uncleared stage is masked.
            bool bHasUnlock = (m_StageType == GameManager.gameManager.PlayerDataPool.m_combatPetData.m_LockStageType && (m_Index + 1) == GameManager.gameManager.PlayerDataPool.m_combatPetData.m_LockStageIndex);

            if (bHasUnlock)
            {
                m_Mask.SetActive(false);
                m_UnLockLabel.gameObject.SetActive(false);
                m_bLock = false;
            }
            else
            {
                m_Mask.SetActive(true);
                m_UnLockLabel.gameObject.SetActive(true);
                // The masked label shows one text, formatted with MinLvl minus 350, while the
                // player is below MinLvl, and another text otherwise.
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level < mBaseData.MinLvl)
                {
                    m_UnLockLabel.text = StrDictionary.GetClientDictionaryString(2030905, mBaseData.MinLvl - 350);
                    m_UnLockLabel.color = new Color(0.9843137f, 1f, 1f, 1f);
                }
                else
                {
                    m_UnLockLabel.text = StrDictionary.GetClientDictionaryString(2030906);
                    m_UnLockLabel.color = new Color(0.9843137f, 1f, 1f, 1f);
                }
            }
        }
    }

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(13001);
        InitInspector();
        OnEnable();
    }
    #endregion
    #region 事件管理
    public override void OnEnable()
    {
        //设置选中
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_CombatPetCopySceneUnitItem, SetState);
    }

    public override void OnDisable()
    {
        //解除设置选中
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_CombatPetCopySceneUnitItem, SetState);
    }

    //设置状态
    private void SetState(int nId, int nIndex)
    {
        // BtnOnClick passes the clicked stage's base ID in both arguments and only nId is
        // compared, so every entry except the clicked one clears its highlight; nothing is
        // highlighted here.
        if (nId != mBaseData.ID)
        {
            //设置自己为非选中状态
            m_SelectObj.SetActive(false);
            m_NameLabel.color = new Color(1, 0.9176471f, 0.772549f, 1f);
        }
    }
    #endregion

    #region 按钮
    public void BtnOnClick()
    {
        // With no copy scene row the click does nothing, not even the sound; the level check runs
        // before the lock check and both show the same tip.
        if (null == mTab)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        //玩家Level
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < mBaseData.MinLvl)
        {
            MessageTipManager.ShowTips(2030910);

            return;
        }

        if (m_bLock)
        {
            MessageTipManager.ShowTips(2030910);
            return;
        }

        m_SelectObj.SetActive(true);
        m_NameLabel.color = new Color(0.1764706f, 0.1882353f, 0.2352941f, 1f);

        //发送事件,所有的其他unit都把选中设为false
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_CombatPetCopySceneUnitItem, mBaseData.ID, mBaseData.ID);

        //保存当前选中状态
        GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType = m_StageType;
        // Stored 1-based, matching the nIndex + 1 comparison Init uses to restore the highlight.
        GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageIndex = m_Index + 1;
    }
    #endregion
}
