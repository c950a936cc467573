/*
 * Shows one reward entry inside an advancement reward grid: the item icon, a claimed marker, a
 * glow effect while the reward can be claimed, and a lock overlay for senior rewards. Awake binds
 * the child objects and reads m_BitNum, which Init passes to UIItemCtrl.ChangeItem, so Init must
 * come after Awake. Init sets the icon and then runs UpdateState, SetEffectState and the lock
 * logic; each of these reads IsSeniorOpened or CurLevel from AcWGQiBaoDataList.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using DG.Tweening;


public class AcQBLevelAwPrefab : ComponentBase {
    //使用的子物件
    private UIItemCtrl m_UIItemCtrl;
    private GameObject m_HasGot;
    private GameObject m_Effect;
    private GameObject m_Locked; //进阶未解锁

    /***************************************************Unity_Function***************************************************/
    public override void Awake()
    {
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
    public void Init(int itemId, int itemCount, bool mState,bool isSenior,int mlv) {
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = itemId;
        item.ItemCount = itemCount;
        // A new CItem is built on every call, with only the id and count set.
        m_UIItemCtrl.ChangeItem(item, m_BitNum);
        m_UIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        if (!m_UIItemCtrl.gameObject.activeSelf) m_UIItemCtrl.gameObject.SetActive(true);
        UpdateState(mState,isSenior);
        SetEffectState(mlv,isSenior);
        if (isSenior) {
            bool isSeniorOpen = GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.IsSeniorOpened;
            // The lock is shown exactly when the senior tier is not opened; SetActive is skipped
            // when the lock is already in that state.
            if (m_Locked.activeSelf == isSeniorOpen) m_Locked.SetActive(!isSeniorOpen);
        }
        else {
            if (m_Locked.activeSelf) m_Locked.SetActive(false);
        }
    }

    public void UpdateState(bool state,bool isSenior) {
        if (isSenior) {
            bool isSeniorOpen = GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.IsSeniorOpened;
            // A senior reward shows as claimed only if the senior tier is also opened.
            state = state && isSeniorOpen;
        }
        if (m_HasGot.activeSelf != state) m_HasGot.SetActive(state);
    }
    /********************************************************************************************************************/
    /***************************************************Private_Function**************************************************/
    private void InitInspector() {
        AttributeList mAttribute = GetAttrList();
        var gos = mAttribute.m_lstGameObj;
        {
            // The child order in the attribute list is fixed: index 0 is the item control, 1 the
            // claimed marker, 2 the effect holder and 3 the lock.
            m_HasGot            = gos[1];
            m_UIItemCtrl        = CheckAndAddComp<UIItemCtrl>(gos[0], true);
            m_Effect = gos[2];
            m_Locked = gos[3];
        }
    }

    private int m_BitNum = -1;

    private void InitVar()
    {
        // Read once per instance in Awake and set back to -1 on destroy.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(13100);
    }

    private void ResetInspector()
    {
        m_HasGot = null;
        m_UIItemCtrl = null;
        m_Effect = null;
        m_Locked = null;
    }


    private void ResetVar()
    {
        //私有变量
        m_BitNum = -1;
    }

    /********************************************************************************************************************/

    public void SetEffectState(int mlv,bool isSenior)
    {
        // The effect group is cleared by name first, so a new effect is created only when the
        // state computed below is true.
        EffectManager.Instance.RemoveByGroupName("AcQBLevelAwItemEffect");
        var mLvData = GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.GetAcQBLevelAwDataItem(mlv);
        // Without a level record the method returns after clearing the group, so m_Effect keeps
        // its active state.
        if (mLvData == null) return;

        bool state = mlv <= GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CurLevel;
        bool seniorStatus = true;
        if (isSenior) {
            state = state && (mLvData.HighRewardStatus == false);
            seniorStatus = GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.IsSeniorOpened;
        } else {
            state = state && (mLvData.LowRewardStatus == false);
        }

        // The glow shows when the level is reached, that tier's reward is unclaimed and, for
        // senior rewards, the tier is opened. For example, CurLevel 5, level 5 and
        // HighRewardStatus false still give false if the senior tier is not opened.
        if (state & seniorStatus) {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_WGQB_08", m_Effect.gameObject, 0, "AcQBLevelAwItemEffect");
        }
        m_Effect.SetActive(state & seniorStatus);
    }
}
