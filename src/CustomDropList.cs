/*
 * Implements a drop-down selector: a button label shows the current choice, and the button toggles
 * a scroll list built from a list of strings. Callers must call Init and then AddItem or
 * AddRangeItems before the list can open. ShowUI makes sure the grid has one child per item, fills
 * in their labels and routes their clicks to OnListItemClick. A click updates the label, reports
 * the text and index to the item callback and, when that callback is set, closes the list; the
 * mask closes it without selecting. m_isDown is the shared state flag, where true means closed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 自定义下拉列表
/// </summary>
public class CustomDropList : ComponentBase
{
    public GameObject m_dropListContainer;
    public UIScrollView m_scrollView;
    public UIGrid m_grid;
    public GameObject m_prfbGridItem;
    public GameObject m_arrow;
    public UILabel m_btnLabel;
    public GameObject m_mask;


    /// <summary>
    /// Ensures a parent node exists for pooled list items before ShowUI passes it to the grid
    /// helpers.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

    }

    public GameObject itemRoot01;

    private OnCloseUICallBack m_onCloseCallBack;
    private OnItemClick m_onItemClick;

    private bool m_isDown;

    public delegate void OnCloseUICallBack();
    public delegate void OnItemClick(string selectionName, int selectionIndex);

    private string m_lastSelection;

    public void SetSelection(string name)
    {
        // The previous label text is kept before it is overwritten, so GetLastSelection returns
        // the choice before the latest one; because Init also calls this, the label shown before
        // Init becomes the last selection.
        m_lastSelection = m_btnLabel.text;
        UIManager.SetLabel(m_btnLabel, name);
    }

    public string GetLastSelection()
    {
        return m_lastSelection;
    }

    public string GetSelection()
    {
        return m_btnLabel.text;
    }

    /// <summary>
    /// 初始化下拉菜单
    /// </summary>
    /// <param name="selection">选择值</param>
    public void Init(string selection, OnItemClick onItemClick, OnCloseUICallBack onClose = null)
    {
        m_inited = true;
        m_isDown = true;
        m_mask.SetActive(false);
        m_dropListContainer.SetActive(false);

        m_onCloseCallBack = onClose;
        m_onItemClick = onItemClick;

        // Items from an earlier Init are discarded, so the list must be refilled after every Init.
        if (m_listItem == null)
            m_listItem = new List<string>();
        else
            m_listItem.Clear();


        SetSelection(selection);

    }

    public void AddItem(string itemName)
    {
        m_listItem.Add(itemName);
    }

    public void AddRangeItems(List<string> itemNames)
    {
        m_listItem.AddRange(itemNames);
    }

    public void ClearItems()
    {
        m_listItem.Clear();
    }

    private List<string> m_listItem = new List<string>();

    /// <summary>
    /// 显示菜单项
    /// </summary>
    private void ShowUI()
    {
        if (!m_inited)
        {
            LogModule.ErrorLog("CustomDropList please init first");
            return;
        }

        if (m_listItem == null || m_listItem.Count == 0)
        {
            LogModule.ErrorLog("CustomDropList no item, please AddItem first");
            return;
        }

        m_isDown = false;
        m_dropListContainer.SetActive(true);

        GameObject temp;

        // Grid children are reused: with 5 items and 3 existing children, dis is 2 and two more
        // are created; with 2 items and 3 children, the surplus is passed to HideChildren.
        int dis = m_listItem.Count - m_grid.transform.childCount;
        bool isReposition = dis != 0;



        if (dis > 0)
        {
            for (int i = 0; i < dis; i++)
            {
                temp = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_prfbGridItem);
                UIEventListener.Get(temp).onClick = OnListItemClick;
            }


        }
        else if (dis < 0)
        {
            NGUITools.HideChildren(m_grid, itemRoot01, m_listItem.Count);
        }


        for (int i = 0; i < m_listItem.Count; i++)
        {
            temp = m_grid.GetChild(i).gameObject;
            temp.SetActive(true);

            // Each row is named by its index and needs a child called Label, which OnListItemClick
            // reads back.
            temp.name = i.ToString();
            temp.transform.Find("Label").GetComponent<UILabel>().text = m_listItem[i];
            UIEventListener.Get(temp).onClick = OnListItemClick;
        }

        m_mask.SetActive(true);
        m_grid.RepositionNow = true;

        m_scrollView.ResetPosition();


    }

    public int GetSelectionIndex()
    {
        // Matching is by text, so duplicate names give the first index and a label not in the list
        // gives -1.
        return m_listItem.IndexOf(m_btnLabel.text);
    }

    private bool m_inited = false;

    public void OnListItemClick(GameObject go)
    {
        if (go == null)
            return;

        string itemstr = go.transform.Find("Label").GetComponent<UILabel>().text;

        SetSelection(itemstr);
        int index = GetSelectionIndex();


        if (m_onItemClick != null)
        {
            m_onItemClick(itemstr, index);
            CloseUI();
        }
    }

    public void MaskOnClick()
    {
        CloseUI();
    }

    private void CloseUI()
    {
        m_isDown = true;
        m_mask.SetActive(false);
        m_dropListContainer.SetActive(false);

        if (m_onCloseCallBack != null)
            m_onCloseCallBack();
    }

    public bool IsOnDropDown()
    {
        return !m_isDown;
    }
    public void ButtonOnClick()
    {

        if (m_isDown)
        {
            ShowUI();
        }
        else
        {
            CloseUI();
        }
    }

}
