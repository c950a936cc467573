/*
 * Three NGUI list-entry components read shared player data from QQGameData and rows from static
 * tables to decide which buttons show. QQDaWanKaAwardItem shows one reward row: a state code picks
 * one of three controls, and the row's items fill a grid. QQDaWanKaPrivilegeItem shows a privilege
 * row tied to a tier row and, on click, sends a claim request, opens an upgrade UI or opens a URL.
 * QQDaWanKaTabBtn is a tab that reports its id through a callback and highlights itself when the
 * selected id matches its own. Each component needs SetData before its refresh or click handlers
 * use the stored ids.
 */
using Shark;
using UnityEngine;
using Games.Item;

public class QQDaWanKaAwardItem : ComponentBase
{
    private int mId;
    private GameObject mGetBtnGo;
    private GameObject mUnlockBtnGo;
    private UIGrid mGrid;
    private GameObject mPrefab;
    private GameObject mItemRoot;
    private UILabel mNameLab;
    private GameObject mHaveGot;

    public override void Awake()
    {
        base.Awake();

        // The attribute list slots are read by position: gameObj 0 to 5 and label 0 must keep this
        // order in the prefab, or the wrong objects get wired to the buttons.
        AttributeList attributeList = GetAttrList();

        mGetBtnGo = attributeList.m_lstGameObj[0];
        mUnlockBtnGo = attributeList.m_lstGameObj[1];
        mGrid = attributeList.m_lstGameObj[2].GetComponent<UIGrid>();
        mPrefab = attributeList.m_lstGameObj[3];
        mItemRoot = attributeList.m_lstGameObj[4];
        mHaveGot = attributeList.m_lstGameObj[5];
        mNameLab = attributeList.m_lstLabel[0];

        UIEventListener.Get(mGetBtnGo).onClick = OnGetAwardBtnClicked;
    }

    /// <summary>
    /// The click sends only mId and leaves the buttons as they are; they change only when
    /// UpdateInfo runs again.
    /// </summary>
    private void OnGetAwardBtnClicked(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        CG_QQDaWanKaReward_Ask req = new CG_QQDaWanKaReward_Ask();
        req.Id = mId;
        NetworkSystem.Instance.SendMessage(req);
    }

    /// <summary>
    /// Stores the table row id and refreshes at once, so this must follow Awake, which wires the
    /// fields UpdateInfo uses.
    /// </summary>
    public void SetData(int id)
    {
        mId = id;
        UpdateInfo();
    }

    public void UpdateInfo()
    {
        var table = DataInstance<Tab_QQDaWanKaReward>.Instance.GetDataById(mId);
        UIManager.SetLabel(mNameLab, table.Name);
        // Earlier reward entries are hidden first; GetChild below then supplies one entry for each
        // reward that is shown.
        NGUITools.HideChildren(mGrid, mItemRoot);

        var qqData = GameManager.gameManager.PlayerDataPool.QQGameData;

        // The state code shows at most one control: 1 shows the get button, 0 the unlock button
        // and 2 the already-claimed marker; any other value hides all three.
        int retCode = qqData.CheckGetDaWanKaReward(table);
        UIChecker.SetActive(mGetBtnGo, retCode == 1);
        UIChecker.SetActive(mUnlockBtnGo, retCode == 0);
        UIChecker.SetActive(mHaveGot, retCode == 2);


        int rewardSize = table.RewardIDList.Count;
        for (int i = 0; i < rewardSize; ++i)
        {
            int itemId = table.RewardIDList[i];
            int itemCount = table.RewardCountList[i];
            // RewardIDList[i] pairs with RewardCountList[i] by index; a slot with a non-positive
            // id or count is skipped, so id 0 or count 0 leaves no grid entry for it.
            if (itemId <= 0 || itemCount <= 0)
            {
                continue;
            }

            GameObject go = NGUITools.GetChild(mGrid, mItemRoot, mPrefab);
            UIItemCtrl uiItemCtrl = CheckAndAddComp<UIItemCtrl>(go);

            CItem itemObj = new CItem();
            itemObj.ItemShowGetPath = false;
            uiItemCtrl.SetDefaultButtonClick();
            CItem item = uiItemCtrl.Item;
            // The control's existing CItem is cleared and reused when present; otherwise a new one
            // is made before ChangeItem shows it.
            if (item != null) item.CleanUp();
            else item = new CItem();
            item.ItemId = itemId;
            item.ItemCount = itemCount;
            item.BindFlag = true;
            uiItemCtrl.ChangeItem(item);

            uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            uiItemCtrl.m_ShowGetPath = false;
            uiItemCtrl.m_ItemName.gameObject.SetActive(false);
        }
        // Reposition runs once after the loop, so the grid lays out only the entries shown this
        // time.
        mGrid.Reposition();
    }
}

public class QQDaWanKaPrivilegeItem : ComponentBase
{
    private GameObject mGetBtnGo;
    private GameObject mExBtnGo;
    private GameObject mUnLockGo;
    private UILabel mNameLab;
    private UILabel mDescLab;
    private UISprite mIconSp;

    private int mId;
    private int mDaWanKaId;

    public override void Awake()
    {
        base.Awake();

        AttributeList attributeList = GetAttrList();

        mGetBtnGo = attributeList.m_lstGameObj[0];
        mExBtnGo = attributeList.m_lstGameObj[1];
        mUnLockGo = attributeList.m_lstGameObj[2];
        mNameLab = attributeList.m_lstLabel[0];
        mDescLab = attributeList.m_lstLabel[1];
        mIconSp = attributeList.m_lstSprite[0];

        UIEventListener.Get(mGetBtnGo).onClick = OnGetBtnClicked;
        UIEventListener.Get(mExBtnGo).onClick = OnExtBtnClicked;
    }

    /// <summary>
    /// Type 1 rows open the upgrade UI; any other type opens the row's Url through
    /// Application.OpenURL.
    /// </summary>
    private void OnExtBtnClicked(GameObject go)
    {
        var table = DataInstance<Tab_QQDaWanKaPrivilege>.Instance.GetDataById(mId);
        if (1 == table.Type)
        {
            UIManager.ShowUI(UIInfo.QQDaWanKaUpgradeUI);
        }
        else
        {
            UnityEngine.Application.OpenURL(table.Url);
        }
    }

    private void OnGetBtnClicked(GameObject go)
    {
        var qqData = GameManager.gameManager.PlayerDataPool.QQGameData;
        var table = DataInstance<Tab_QQDaWanKa>.Instance.GetDataById(mDaWanKaId);
        // Either threshold is enough: score at or above the tier's Score, or level at or above its
        // Level, sends the claim. For example, level 3 against a Level 5 tier still sends it when
        // the score is high enough. Otherwise the upgrade UI opens.
        if(qqData.QQDataWanKaInfo.Score >= table.Score || qqData.QQDataWanKaInfo.Level >= table.Level)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
            CG_QQDaWanKaDiscountYuanBaoReward_Ask req = new CG_QQDaWanKaDiscountYuanBaoReward_Ask();
            NetworkSystem.Instance.SendMessage(req);
        }
        else
        {
            UIManager.ShowUI(UIInfo.QQDaWanKaUpgradeUI);
        }
    }

    /// <summary>
    /// id keys Tab_QQDaWanKaPrivilege and daWanKaId keys Tab_QQDaWanKa; both must be set before a
    /// click, because the click handlers read them.
    /// </summary>
    public void SetData(int id, int daWanKaId)
    {
        mId = id;
        mDaWanKaId = daWanKaId;
        UpdateInfo();
    }

    public void UpdateInfo()
    {
        var table = DataInstance<Tab_QQDaWanKaPrivilege>.Instance.GetDataById(mId);
        UIManager.SetLabel(mNameLab, table.Name);
        UIManager.SetLabel(mDescLab, table.Tip);
        UIChecker.SetSprite(mIconSp, table.Icon);

        var daWanKaTable = DataInstance<Tab_QQDaWanKa>.Instance.GetDataById(mDaWanKaId);
        var qqData = GameManager.gameManager.PlayerDataPool.QQGameData;
        // The unlock state here depends on level alone; the score test used in OnGetBtnClicked
        // plays no part.
        bool isUnLock = (qqData.QQDataWanKaInfo.Level >= daWanKaTable.Level);
        if(isUnLock)
        {
            UIChecker.SetActive(mUnLockGo, false);
            // Only type 1 rows can be claimed: when the reward for the tier's level can be
            // collected the get button shows, otherwise the extra button takes its place. Other
            // types always show the extra button.
            if (1 == table.Type)
            {
                var isCanGet = qqData.CheckFanLiYuanbaoCanGet(daWanKaTable.Level);
                UIChecker.SetActive(mGetBtnGo, isCanGet);
                UIChecker.SetActive(mExBtnGo, !isCanGet);
            }
            else
            {
                UIChecker.SetActive(mGetBtnGo, false);
                UIChecker.SetActive(mExBtnGo, true);
            }
        }
        else
        {
            UIChecker.SetActive(mUnLockGo, true);
            UIChecker.SetActive(mGetBtnGo, false);
            UIChecker.SetActive(mExBtnGo, false);
        }
    }
}

public class QQDaWanKaTabBtn : ComponentBase
{
    private GameObject mActiveGo;
    private GameObject mUnActiveGo;
    private GameObject mRedPointGo;

    private int mId;
    private System.Action<int> OnSelectCallback;

    public override void Awake()
    {
        base.Awake();

        AttributeList attributeList = GetAttrList();

        mActiveGo = attributeList.m_lstGameObj[0];
        mUnActiveGo = attributeList.m_lstGameObj[1];
        mRedPointGo = attributeList.m_lstGameObj[2];

        UIEventListener.Get(gameObject).onClick = OnTabBtnClicked;
    }

    private void OnTabBtnClicked(GameObject go)
    {
        // SetData must run before the first click, because the callback is invoked with no null
        // check.
        OnSelectCallback(mId);
    }

    public void SetData(int id, System.Action<int> onTabBtnStatusChange)
    {
        mId = id;
        OnSelectCallback = onTabBtnStatusChange;
    }

    /// <summary>
    /// Called with the selected tab id on every tab: only the tab whose id matches shows its active
    /// object, the others show their inactive one, and the red point is recomputed on each call.
    /// </summary>
    public void UpdateStatus(int id)
    {
        UIChecker.SetActive(mActiveGo, (mId == id));
        UIChecker.SetActive(mUnActiveGo, (mId != id));
        UIChecker.SetActive(mRedPointGo, IsHaveRedPoint());
    }

    private bool IsHaveRedPoint()
    {
        bool isHave = false;
        var table = DataInstance<Tab_QQDaWanKa>.Instance.GetDataById(mId);
        var qqData = GameManager.gameManager.PlayerDataPool.QQGameData;
        // The red point shows when the tier's level has a collectable reward or, failing that,
        // when the other red-point check for that level is true. The |= acts as a plain
        // assignment, since isHave is false at that point.
        isHave = qqData.CheckFanLiYuanbaoCanGet(table.Level);
        if (!isHave)
        {
            isHave |= qqData.CheckDaWanKaRedPiont(table.Level);
        }
        return isHave;
    }
}
