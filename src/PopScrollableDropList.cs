/*
 * Shows a list of strings as clickable rows in a scrollable grid. It reuses the grid's existing
 * rows and adds rows from a prefab when the list is longer. Clicking a row forwards that row's
 * object, named by its list index, to the caller's handler and closes the list. Closing hides the
 * object either directly or through an animation, then runs the caller's close callback.
 */
using System.Collections.Generic;
using UnityEngine;


public class PopScrollableDropList : ComponentBase
{
    #region const

    public delegate void OnCloseUICallBack();
    private UISprite m_bgSprite;
    private UIScrollView m_scrollView;
    private UIGrid m_grid;

    private GameObject m_prfbGridItem;

    private bool m_isUpdatedPosit = false;

    #endregion

    #region member

    private GameObject itemRoot01;

    List<string> m_listItem;
    OnCloseUICallBack m_onCloseCallBack;
    private UIEventListener.VoidDelegate m_onItemClick;
    private bool m_bIsDirectShow;
    #endregion

    /// <summary>
    /// Rows already in the grid get the shared click handler before ShowUI is first called.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        for (int nIndex = 0; nIndex < m_grid.transform.childCount; ++nIndex)
        {
            GameObject obj = m_grid.GetChild(nIndex).gameObject;

            UIEventListener.Get(obj).onClick = OnListItemClick;
        }
    }

    #region interface

    private void SetAttributes()
    {
        m_isUpdatedPosit = false;

        AttributeList attrList = GetAttrList();
        m_bgSprite = attrList.m_lstGameObj[0].GetComponent<UISprite>();
        m_scrollView = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_grid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();

        m_prfbGridItem = attrList.m_lstGameObj[3];

        attrList.m_lstGameObj[4].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseUI));

        // Created only once, then passed with the grid to HideChildren and GetChild when rows are
        // hidden and reused.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
    }

    /// <summary>
    /// With 3 rows and 5 strings, 2 rows are added, and rows 0..4 are shown, named "0".."4",
    /// labelled and repositioned. With 5 rows and 3 strings no row is added, but the counts differ,
    /// so the layout is still reset.
    /// </summary>
    public void ShowUI(List<string> DropListItems, UIEventListener.VoidDelegate onItemClick, OnCloseUICallBack onClose,bool isDirectShow = true)
    {
        m_onCloseCallBack = onClose;
        m_onItemClick = onItemClick;
        m_bIsDirectShow = isDirectShow;
        if(isDirectShow)
            gameObject.SetActive(true);

        m_listItem = DropListItems;

        NGUITools.HideChildren((Component)m_grid, itemRoot01);


        GameObject childObj;

        // Positive count means more entries than rows; new rows are added only in that case, and
        // every row needed by the list is shown and relabelled below.
        int count = m_listItem.Count - m_grid.transform.childCount;

        // 是否需要重设位置
        bool isNeedReset = (count != 0);

        if (count > 0)
        {
            for (int i = 0; i < count; ++i)
            {
                childObj = NGUITools.GetChild((Component)m_grid, itemRoot01, m_prfbGridItem);
                UIEventListener.Get(childObj).onClick = onItemClick;
            }
        }

        for (int i = 0; i < m_listItem.Count; ++i)
        {
            childObj = m_grid.GetChild(i).gameObject;
            childObj.SetActive(true);
            // The row's name is its list index, which is what the item handler gets from the
            // GameObject.
            childObj.name = i.ToString();
            childObj.transform.Find("Label").GetComponent<UILabel>().text = m_listItem[i];
            UIEventListener.Get(childObj).onClick = OnListItemClick;
        }

        if(isNeedReset)
        {
            m_grid.RepositionNow = true;
            m_scrollView.ResetPosition();
        }

    }

    /// <summary>
    /// If no handler is set, the click is ignored and the list stays open.
    /// </summary>
    public void OnListItemClick(GameObject go)
    {
        if(m_onItemClick != null)
        {
            m_onItemClick(go);
            CloseUI();
        }
    }

    private void OnCloseFinished()
    {
        gameObject.SetActive(false);
    }

    public void CloseUI()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // A direct show closes at once; otherwise OnCloseFinished hides the object when the
        // animation ends. In both cases the close callback below runs immediately.
        if (m_bIsDirectShow)
        {
            gameObject.SetActive(false);
        }
        else
        {
            UIAnimationUtil.CommonCloseUI(gameObject,new EventDelegate.Callback(OnCloseFinished));
        }
        if (m_onCloseCallBack != null)
            m_onCloseCallBack();
    }

    public bool IsOnShow()
    {
        return this.gameObject.activeSelf;
    }

    #endregion
}
