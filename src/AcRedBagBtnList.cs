/*
 * Builds the row of red-envelope buttons under a grid from the player's envelope list. Each
 * unopened envelope gets one child, reusing existing children in order and instantiating the
 * template only when the grid runs short; leftover children are deactivated rather than destroyed.
 * Init also works out which child shows the current envelope, so that child can be hidden right
 * after the refresh when asked. The grid transform is published through a static property that
 * Init reads and OnDestroy clears.
 */
using UnityEngine;
using Shark;

public class AcRedBagBtnList : ComponentBase
{
    // input
    private GameObject m_AcRedBagBtnItem;
    // output
    // private
    private UIGrid m_TableBtns;
    // 特殊表现标识
    private int m_CurNewRBIndex;
    /// <summary>
    /// Static, so every instance shares it; the latest InitInspector sets it and any OnDestroy
    /// clears it to null.
    /// </summary>
    public static Transform AcRedBagBtnListTrans {get; private set;}
    
    #region 生命周期
    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }
    
    public override void OnDestroy()
    {
        ResetInspector();
    }
    #endregion

    // 注：isHide为true时，刷新挂件后隐藏刚刚激活的新红包
    public void Init(bool isHide)
    {
        var emptyCount = 0;
        // -1 means the current envelope is not among the unopened entries, which also turns off
        // the hiding step in SetNewRedBagState.
        m_CurNewRBIndex = -1;
        var mAcRedBagDataList = GameManager.gameManager.PlayerDataPool.AcRedBagData.AcRedbagDataList;
        if(mAcRedBagDataList == null || mAcRedBagDataList.Count < 0)
            return;
        var mCurAcRedbagData = GameManager.gameManager.PlayerDataPool.AcRedBagData.CurAcRedbagData; // 用做获得下标用
        GameObject mItem = null;
        var showcount = 0;
        AcRedBagBtnItem mAcRedBagBtnItem;
        SMDTianCiHongFuData curRedbagData;
        for (var i = 0; i < mAcRedBagDataList.Count; i++)
        {
            curRedbagData = mAcRedBagDataList[i];
            // 得到当前应表现的新红包下标
            if(mCurAcRedbagData != null && curRedbagData != null && curRedbagData.GetRedPackageIndex == mCurAcRedbagData.GetRedPackageIndex && curRedbagData.RedPackageStatu == PackageStatu.UnOpen)
                m_CurNewRBIndex = i;
            
            if(curRedbagData != null && curRedbagData.RedPackageStatu == PackageStatu.UnOpen)
            {
                // 回收旧的挂件
                if(m_TableBtns != null)
                {
                    // showcount is both the number of items placed so far and the index of the
                    // next child to fill, so children are consumed in list order and the template
                    // is added only past the last one.
                    if (AcRedBagBtnListTrans.childCount > showcount) mItem = AcRedBagBtnListTrans.GetChild(showcount).gameObject;
                    else mItem = m_TableBtns.gameObject.AddChild(m_AcRedBagBtnItem);
                }
                // 新生成的挂件
                if(mItem != null)
                {
                    mAcRedBagBtnItem = CheckAndAddComp<AcRedBagBtnItem>(mItem);
                    mAcRedBagBtnItem.Init(curRedbagData);
                    if(!mItem.activeSelf) mItem.SetActive(true);
                }
                showcount++;
            }
            // else 注：此处不可能出现else
            if(curRedbagData != null && curRedbagData.RedPackageStatu == PackageStatu.OpenedClick)
            {
                // Opened envelopes get no item, so those before the new envelope are counted to
                // turn its list index into a child index.
                if(m_CurNewRBIndex == -1) emptyCount++;
            }
        }

        // Worked example: entries [OpenedClick, OpenedClick, UnOpen current] give list index 2 and
        // emptyCount 2, so the current envelope's item is child 0.
        if(m_CurNewRBIndex != -1 )
            m_CurNewRBIndex -= emptyCount;

        // 将多余的挂件处理
        if(m_TableBtns != null && showcount < AcRedBagBtnListTrans.childCount)
        {
            Transform _child;
            // Deactivated children stay in the grid, and the reuse branch picks them up again and
            // reactivates them on a later Init.
            for(var i = showcount; i < AcRedBagBtnListTrans.childCount; i++)
            {
                _child = AcRedBagBtnListTrans.GetChild(i);
                if(_child != null && _child.gameObject.activeSelf)
                    _child.gameObject.SetActive(false);
            }
        }
        // 设置特殊表现
        SetNewRedBagState(isHide);
    }

    #region // 私有函数
    private void InitInspector()
    {
        var attrList = GetAttrList();
        var mGoList = attrList.m_lstGameObj;
        m_TableBtns = mGoList[0].GetComponent<UIGrid>();
        m_AcRedBagBtnItem = mGoList[1];
        AcRedBagBtnListTrans = m_TableBtns.transform;
    }
    
    private void ResetInspector()
    {
        m_AcRedBagBtnItem = null;
        m_TableBtns = null;
        AcRedBagBtnListTrans = null;
    }
    /// 针对成就完成状态，表现处理時，不用刷新挂件，但是要在刷新之后隐藏刚刚激活的红包
    private void SetNewRedBagState(bool isHide)
    {
        // Hides nothing unless isHide is set and the computed child index exists in the grid; the
        // index must already be converted to a child index by Init.
        if(isHide && m_TableBtns != null&& m_TableBtns.transform != null&&m_CurNewRBIndex != -1 && m_CurNewRBIndex < m_TableBtns.transform.childCount)
        {
            Transform _newChild;
            _newChild = m_TableBtns.transform.GetChild(m_CurNewRBIndex);
            if(_newChild != null && _newChild.gameObject.activeSelf)
            {
                _newChild.gameObject.SetActive(false);
            }
        }
    }
    #endregion
}
