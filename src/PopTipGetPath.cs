/*
 * Shows a scrollable list of ways to obtain an item. A path info table row supplies path ids, and
 * each id selects a path base row rendered by a GetPathItem. Init and Init_New fill the grid,
 * UpdatePosition places the panel beside a point, and CheckToClose closes it on a press outside
 * its first child. Rows are hidden and reused through itemRoot01, which Awake creates after
 * SetAttributes.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopTipGetPath : ComponentBase
{
    private UIScrollView m_PathScrollView;
    private UIGrid m_PathGrid;
    private GameObject m_GetPathItemObj;

    private GameObject m_Row1Bg;
    private GameObject m_Row2Bg;
    private GameObject itemRoot01;

    #region interface

    public override void Awake()
    {

        SetAttributes();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
    }

    #region member
    /// <summary>
    /// Row1Bg and Row2Bg are found by hierarchy path and the rest by attribute index, so renaming
    /// or reordering these prefab objects breaks the lookups.
    /// </summary>
    private void SetAttributes()
    {
        m_Row1Bg = transform.Find("PopBoxBg/GettingPath/GettingPathList/Row1Bg").gameObject;
        m_Row2Bg = transform.Find("PopBoxBg/GettingPath/GettingPathList/Row2Bg").gameObject;
        AttributeList attrList = GetAttrList();
        m_PathScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_PathGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_GetPathItemObj = attrList.m_lstGameObj[2];
    }

    // nID 为GetPathInfos(见Tavle_PathInfo.txt)的Id字段
    public void Init(int nId, int nItemid, Vector3 pos, bool bIsRight)
    {
        // An unknown id leaves the grid unchanged.
        Shark.Tab_GetPathInfo getPathInfo = Shark.DataInstance<Shark.Tab_GetPathInfo>.Instance.GetDataById(nId);

        if (getPathInfo == null)
        {
            return;
        }

        // A table list of [5, -1, 7] produces rows for path bases 5 and 7, with indices 0 and 1.
        List<int> pathIdList = GetPathIdList(getPathInfo.GetPathInfoIDList);

        // A list that holds only -1 entries also leaves the grid unchanged.
        if (pathIdList.Count > 0)
        {
            NGUITools.HideChildren((Component)m_PathGrid, itemRoot01);

            for (int i = 0; i < pathIdList.Count; ++i)
            {
                Shark.Tab_GetPathBase getPathBase = Shark.DataInstance<Shark.Tab_GetPathBase>.Instance.GetDataById(pathIdList[i]);

                // A missing path base ends the whole method, so the rows built so far stay but the
                // grid is not repositioned.
                if (getPathBase == null)
                {
                    return;
                }

                GameObject go = NGUITools.GetChild(m_PathGrid.gameObject, itemRoot01, m_GetPathItemObj);
                GetPathItem getPathItem = (this.CheckAndAddComp<GetPathItem>(go, true, null));
                // Passes the row index i together with the item id; the three flags are false and
                // the string is empty.
                getPathItem.InitItem(getPathBase, nItemid, i,false,false,false,"");
            }

            m_PathGrid.Reposition();
            m_PathScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Builds the list the same way as Init, with the item id defaulting to -1, then sets the row
    /// backgrounds.
    /// </summary>
    public void Init_New(int nId,int nIitemId = -1)
    {
        Shark.Tab_GetPathInfo getPathInfo = Shark.DataInstance<Shark.Tab_GetPathInfo>.Instance.GetDataById(nId);

        if (getPathInfo == null)
        {
            return;
        }

        List<int> pathIdList = GetPathIdList(getPathInfo.GetPathInfoIDList);

        if (pathIdList.Count > 0)
        {
            NGUITools.HideChildren((Component)m_PathGrid, itemRoot01);

            for (int i = 0; i < pathIdList.Count; ++i)
            {
                Shark.Tab_GetPathBase getPathBase = Shark.DataInstance<Shark.Tab_GetPathBase>.Instance.GetDataById(pathIdList[i]);

                if (getPathBase == null)
                {
                    return;
                }

                GameObject go = NGUITools.GetChild(m_PathGrid.gameObject, itemRoot01, m_GetPathItemObj);
                GetPathItem getPathItem = (this.CheckAndAddComp<GetPathItem>(go, true, null));
                getPathItem.InitItem(getPathBase, nIitemId, i, false, false, false, "");
            }

            m_PathGrid.Reposition();
            m_PathScrollView.ResetPosition();
        }

        // More than three grid children turn on both backgrounds; otherwise only Row1Bg is turned
        // on and Row2Bg keeps its current state. This check also runs when no rows were built.
        if (m_PathGrid.transform.childCount > 3)
        {
            m_Row1Bg.SetActive(true);
            m_Row2Bg.SetActive(true);
        }
        else
        {
            m_Row1Bg.SetActive(true);
        }

    }

    /// <summary>
    /// Moves the centre by half the first child's width to the right or left of pos, then raises it
    /// so its bottom stays on screen. With manualHeight 720 and a 200-high background at y -300,
    /// -300 + 360 = 60 is below 200, so y becomes -160.
    /// </summary>
    public void UpdatePosition(Vector3 pos, bool bIsRight)
    {
        float bgWidth = transform.GetChild(0).GetComponent<UISprite>().width;
        float bgHeigh = transform.GetChild(0).GetComponent<UISprite>().height;

        if (bIsRight)
        {
            pos.x += bgWidth / 2;
        }
        else
        {
            pos.x -= bgWidth / 2;
        }
        UIRoot root = UIRoot.list[0];

        if (root == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }

        float uiHeight = root.manualHeight / 2;
        if (pos.y + uiHeight < bgHeigh)
        {
            pos.y = bgHeigh - uiHeight;
        }


        transform.localPosition = pos;
    }


    /// <summary>
    /// Keeps the table order and drops every -1 entry.
    /// </summary>
    private List<int> GetPathIdList(List<int> vDataList)
    {
        List<int> pathIdList = new List<int>();
        for (int i = 0; i < vDataList.Count; ++i)
        {
            if (vDataList[i] == -1)
                continue;
            pathIdList.Add(vDataList[i]);
        }

        return pathIdList;
    }

    /// <summary>
    /// On desktop only a new left mouse press is tested. On other platforms every current touch, in
    /// any phase, is cast, and the panel closes unless one of them hits the collider on the first
    /// child.
    /// </summary>
    public void CheckToClose()
    {

        if(EnvUtils.IsUnity_Editor()||EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool bCloseForFalseClick = true;

                Vector3 pos = Input.mousePosition; //Here we will be getting input for touches from all the cameras
                Ray ray = UICamera.mainCamera.ScreenPointToRay(pos); //Converting all inputs into rays 

                RaycastHit[] hits = Physics.RaycastAll(ray);

                for (int i = 0; i < hits.Length; ++i)
                {
                    RaycastHit hit = hits[i];

                    if (hit.collider.gameObject == this.transform.GetChild(0).gameObject)
                    {
                        bCloseForFalseClick = false;
                        break;
                    }
                }

                if (bCloseForFalseClick)
                {
                    ClosePopGetPathUI();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool bCloseForFalseClick = true;
                for (int nTouchIndex = 0; nTouchIndex < Input.touchCount; ++nTouchIndex)
                {
                    Touch touch = Input.GetTouch(nTouchIndex);

                    Vector3 pos = touch.position; //Here we will be getting input for touches from all the cameras
                    Ray ray = UICamera.mainCamera.ScreenPointToRay(pos); //Converting all inputs into rays 

                    RaycastHit[] hits = Physics.RaycastAll(ray);

                    for (int i = 0; i < hits.Length; ++i)
                    {
                        RaycastHit hit = hits[i];

                        if (hit.collider.gameObject == this.transform.GetChild(0).gameObject)
                        {
                            bCloseForFalseClick = false;
                            break;
                        }
                    }

                    if (bCloseForFalseClick == false)
                    {
                        break;
                    }
                }

                if (bCloseForFalseClick)
                {
                    ClosePopGetPathUI();
                }
            }
        }


    }

    /// <summary>
    /// Plays the shared click sound, then closes the PopTip_Path UI.
    /// </summary>
    public void ClosePopGetPathUI()
    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIManager.CloseUI(UiType.PopTip_Path);
    }
    #endregion

    #endregion
}
