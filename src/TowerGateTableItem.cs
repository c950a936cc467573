/*
 * Drives one floor row in a tower gate list. InitAttr finds three name groups (unselected, locked
 * and selected), each with a map-name and a floor-name label. Locked and Selected switch which
 * group is visible. The text setters write the same string into all three groups, so whichever
 * group is shown matches. GridIndex and FloorIndex share one field, and SetFloorName hides every
 * group when it is 0.
 */
using Shark;
using UnityEngine;

public class TowerGateTableItem : ComponentBase
{
    public Tab_CopySceneTower m_cst;
    private GameObject m_leftUnSelectedNameObj;

    private GameObject m_leftLockNameObj;

    private GameObject m_leftSelectedNameObj;

    private UILabel m_leftUnSelectedNameLabel;

    private UILabel m_leftUnSelectedFloorNameLabel;

    private UILabel m_leftLockNameLabel;

    private UILabel m_leftLockFloorNameLabel;

    private UILabel m_leftSelectedNameLabel;

    private UILabel m_leftSelectedFloorNameLabel;

    /// <summary>
    /// Backing field for both GridIndex and FloorIndex.
    /// </summary>
    private int m_nIndex = 0; 
    public enum ERewardBoxState
    {
        Invalid = 0,
        WeiLing = 1,
        YiLing = 2,
        BuNengLing = 3,
    }

    public override void Awake()
    {
        InitAttr();
    }

    public void InitAttr()
    {
        // Every path must exist under this transform. Awake calls this method, so the labels are
        // bound before the setters use them.
        this.m_leftUnSelectedNameObj = this.transform.Find("UnSelectedName").gameObject;
        this.m_leftLockNameObj = this.transform.Find("LockName").gameObject;
        this.m_leftSelectedNameObj = this.transform.Find("SelectedName").gameObject;

        this.m_leftUnSelectedNameLabel = this.transform.Find("UnSelectedName/MapNameLabel").GetComponent<UILabel>();
        this.m_leftUnSelectedFloorNameLabel = this.transform.Find("UnSelectedName/FloorNameLabel").GetComponent<UILabel>();
        this.m_leftLockNameLabel = this.transform.Find("LockName/MapNameLabel").GetComponent<UILabel>();
        this.m_leftLockFloorNameLabel = this.transform.Find("LockName/FloorNameLabel").GetComponent<UILabel>();
        this.m_leftSelectedNameLabel = this.transform.Find("SelectedName/MapNameLabel").GetComponent<UILabel>();
        this.m_leftSelectedFloorNameLabel = this.transform.Find("SelectedName/FloorNameLabel").GetComponent<UILabel>();

    }

    public bool IsCurrent { get; set; }

    /// <summary>
    /// Shares m_nIndex with FloorIndex: setting FloorIndex to 3 makes GridIndex read 3.
    /// </summary>
    public int GridIndex
    {
        get
        {
            return this.m_nIndex;
        }
        set
        {
            this.m_nIndex = value;
        }
    }

    public int FloorIndex
    {
        get
        {
            return this.m_nIndex;
        }
        set
        {
            this.m_nIndex = value;
        }
    }

    public int DataState { get; set; }

    private bool m_bIsLeftLock = false;

    /// <summary>
    /// 是否锁定
    /// </summary>
    public bool Locked
    {
        get
        {
            return this.m_bIsLeftLock;
        }
        set
        {
            // Locking shows only the lock group. Unlocking hides the lock group and shows the
            // unselected one but leaves the selected group as it was.
            this.m_bIsLeftLock = value;
            this.m_leftLockNameObj.SetActive(value);
            this.m_leftUnSelectedNameObj.SetActive(!value);
            if (value) this.m_leftSelectedNameObj.SetActive(false);
        }
    }

    public ERewardBoxState RewardBoxState { get; set; }


    /// <summary>
    /// 是否选中
    /// </summary>
    public bool Selected
    {
        get
        {
            // Reads the selected group's active state, so Locked = true makes this return false.
            return this.m_leftSelectedNameObj.activeSelf;
        }
        set
        {
            // Leaves the lock group untouched; Selected = true on a locked row shows both the lock
            // and selected groups.
            this.m_leftSelectedNameObj.SetActive(value);
            this.m_leftUnSelectedNameObj.SetActive(!value);
        }
    }
    public void SetNameLabelTxt(string sName)
    {
        this.m_leftSelectedNameLabel.text = sName;
        this.m_leftLockNameLabel.text = sName;
        this.m_leftUnSelectedNameLabel.text = sName;
    }

    public void SetFloorName(string sName)
    {
        this.m_leftSelectedFloorNameLabel.text = sName;
        this.m_leftLockFloorNameLabel.text = sName;
        this.m_leftUnSelectedFloorNameLabel.text = sName;
        // The index must be set before this call. Index 0 hides all three groups, though a later
        // Locked or Selected set can show them again.
        if(m_nIndex == 0)
        {
            m_leftUnSelectedNameObj.SetActive(false);
            m_leftLockNameObj.SetActive(false);
            m_leftSelectedNameObj.SetActive(false);
        }
    }

    public string GetFloorName()
    {
        // Both getters read the selected group's labels, which hold the same text as the other
        // groups after the setters run.
        return this.m_leftSelectedFloorNameLabel.text;
    }

    public string GetNameLabelTxt()
    {
        return this.m_leftSelectedNameLabel.text;
    }
}
