/*
 * Drives one star-soul entry in a list. SetData binds a Tab_StarSoulUnitBase row and a selection
 * callback. UpdateInfo fills the icon, coloured name, level, lock state and quality frame from the
 * player's StarSoulData. The list owner then calls SetItemSelectStatus and SetBattleStarSoul with
 * the current ids, and each keeps a cached id so it only touches its label or marker when the
 * selection changes. A click sends the row's ID back through the callback.
 */
using Shark;
using UnityEngine;


/// <summary>
/// 星魂等级Item
/// </summary>
class StarSoulLvlItem : ComponentBase
{
    /// <summary>
    /// Set by SetData; every method after Awake reads its ID, so SetData must run before
    /// UpdateInfo, clicks or status calls.
    /// </summary>
    Tab_StarSoulUnitBase mData;

    UISprite mItemIconSp;
    UILabel mNameLab;
    UILabel mLvlLab;//星魂等级
    GameObject mUnlockGo;
    GameObject mLockGo;
    GameObject mSelectGo;

    GameObject mReadPoint;
    UISprite mQuantityIcon;
    GameObject mSelectedGo;

    /// <summary>
    /// Id this item last saw as selected, or -1; lets SetItemSelectStatus rewrite the level label
    /// only when the selection changes.
    /// </summary>
    int lasSelectId = -1;
    int cacheBattleID = -1;
    System.Action<int> OnStarSoulSelect;
    public override void Awake()
    {
        base.Awake();
        // Controls are taken by index, so the order of the attribute lists on the prefab must
        // match these assignments.
        var attrList = GetAttrList();
        mUnlockGo = attrList.m_lstGameObj[0];
        mSelectGo = attrList.m_lstGameObj[1];
        mLockGo = attrList.m_lstGameObj[2];
        mReadPoint = attrList.m_lstGameObj[3];
        mSelectedGo = attrList.m_lstGameObj[4];
        mNameLab = attrList.m_lstLabel[0];
        mLvlLab =attrList.m_lstLabel[1];
        mItemIconSp = attrList.m_lstSprite[0];
        mQuantityIcon = attrList.m_lstSprite[1];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnItemClicked));
    }

    void OnItemClicked()
    {
        // Calls the delegate given to SetData; if none was given it is null and the click throws.
        OnStarSoulSelect(mData.ID);
    }
    public int GetID()
    {
        return mData.ID;
    }
    public void SetData(Tab_StarSoulUnitBase data, System.Action<int> SelectCallBack)
    {
        mData = data;
        OnStarSoulSelect = SelectCallBack;
    }

    public bool IsVisible()
    {
        var data = GameManager.gameManager.PlayerDataPool.StarSoulData;
        var lvl = data.GetStarSoulLevel(mData.ID);
        //当前等级与最大等级一致且隐藏已满级都是真则不显示
        bool isMax = lvl >= mData.MaxLevel;
        bool ishide = PlayerPreferenceData.StarSoulHideMaxLevel;
        bool isVisible = !(isMax && ishide);
        return isVisible;
    }

    public bool IsUnlock()
    {
        var data = GameManager.gameManager.PlayerDataPool.StarSoulData;
        var lvl = data.GetStarSoulLevel(mData.ID);
        // True only when the stored level is negative, the same test UpdateInfo uses to show
        // mLockGo.
        bool isUnlock = lvl<0;
        return isUnlock;
    }
    /// <summary>
    ///是否选中
    /// </summary>
    /// <param name="curSelectId"></param>
    public void SetItemSelectStatus(int curSelectId)
    {
        var data = GameManager.gameManager.PlayerDataPool.StarSoulData;

        if (GetID() == curSelectId)
        {
            if (false == (lasSelectId == curSelectId))
            {
                // Only levels of 0 or below get this text; UpdateInfo has already written higher
                // levels as numbers.
                if(0 >= data.GetStarSoulLevel(GetID()))
                {
                    UIManager.SetLabel(mLvlLab, StrDictionary.GetClientDictionaryString(2001059));
                }
                lasSelectId = curSelectId;
            }
        }
        else
        {
            // Runs once, on the first call after this item loses selection, because lasSelectId is
            // then reset to -1.
            if(-1 < lasSelectId)
            {
                if (0 >= data.GetStarSoulLevel(GetID()))
                {
                    UIManager.SetLabel(mLvlLab, StrDictionary.GetClientDictionaryString(2001051));
                }
                lasSelectId = -1;
            }
        }

        UIChecker.SetActive(mSelectedGo, GetID() == curSelectId);
    }
    /// <summary>
    /// 选中id等于item的ID显示
    /// </summary>
    public void SetBattleStarSoul(int useId)
    {
        if(GetID() == useId)
        {
            if(true == (cacheBattleID == useId))
            {
                return;
            }
            UIChecker.SetActive(mSelectGo, useId == mData.ID);
            cacheBattleID = useId;
        }
        else
        {
            // Clears the marker only if this item had cached a positive id.
            if(0 < cacheBattleID)
            {
                UIChecker.SetActive(mSelectGo, useId == mData.ID);
                cacheBattleID = -1;
            }
        }
    }
    public void UpdateInfo()
    {
        var data = mData;
        var t = transform;

        var starSoulData = GameManager.gameManager.PlayerDataPool.StarSoulData;
        var findLvl = starSoulData.GetStarSoulLevel(data.ID);
        bool isUnLock = findLvl < 0;
        bool isMaxLvl = findLvl >= data.MaxLevel;

        UIManager.SetItemIcon(mItemIconSp, data.ItemIcon);
        string itemColor = Utils.GetItemNameColor(data.Quality);
        UIManager.SetLabel(mNameLab, "[" + itemColor + "]" + data.Name);
        // Quality 6 names get an outline and every other quality clears it, so a reused item keeps
        // no stale style.
        if (data.Quality == 6)
        {
            mNameLab.effectStyle = UILabel.Effect.Outline;
        }
        else
        {
            mNameLab.effectStyle = UILabel.Effect.None;
        }
        if (!isUnLock)
        {
            UIManager.SetLabel(mLvlLab, findLvl.ToString());
        }

        UIChecker.SetActive(mLockGo, isUnLock);
        UIChecker.SetActive(mUnlockGo, !isUnLock);
        UIChecker.SetActive(mSelectGo, starSoulData.SelectId == data.ID);

        //品质底框
        string color = Utils.GetItemQualityContent(data.Quality);
        UIManager.SetSprite(mQuantityIcon, color);
        // Keeps SetBattleStarSoul's cache in step with the marker just set, so its next call with
        // the same id returns early.
        cacheBattleID = starSoulData.SelectId;
        UpdateRedPoint();
    }

    /// <summary>
    /// 更新红点显示
    /// </summary>
    public void UpdateRedPoint()
    {
        var starSoulData = GameManager.gameManager.PlayerDataPool.StarSoulData;
        UIChecker.SetActive(mReadPoint,starSoulData.CanStarSoulUnitLevelUp(mData.ID)|| starSoulData.CanStarSoulUnLock(mData.ID));
    }

}
