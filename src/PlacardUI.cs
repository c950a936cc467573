/*
 * Shows a notice board with a clickable list of notices on the left and the chosen notice's title,
 * body and optional signature on the right. PlacardUI builds one PlacardLeftTableItem row per
 * entry, either from a stored list pushed in through an event or from the Tab_gonggao table, and
 * auto-selects the first row. Clicking a row copies its placardInfo into the right-hand labels and
 * lays out the signature below the body. A repeating timer, created in OnEnable and removed in
 * OnDisable, toggles the down arrow and the slider. The two event handlers have the same lifetime
 * as the timer.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using System;

/// <summary>
/// One row in the notice list, holding the notice it stands for and two alternative backgrounds
/// that show whether it is selected.
/// </summary>
public class PlacardLeftTableItem : ComponentBase
{

    public GameObject m_selected = null;

	public GameObject m_unSelected = null;
    public UILabel m_nameLabel = null;

    /// <summary>
    /// Data for one notice; the right-hand panel reads Content, RightTitle and the Signature fields
    /// when the row is clicked.
    /// </summary>
    public class placardInfo
    {
        public int id;
        public string Desc;
        public string Name;
        public string RightTitle;
        public string Content;
        public string SignatureName;
        public string SignatureDate;
        public bool SignatureVisible;
    }

    /// <summary>
    /// Filled field by field from table rows, but replaced outright by a shared object when rows
    /// come from the stored list.
    /// </summary>
    public placardInfo m_placardInfo = new placardInfo();

    public override void Awake()
    {
        SetAttributes();
    }

    /// <summary>
    /// Reads the attribute list by position: 0 is the selected look, 1 the unselected look, 2 the
    /// name label.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_selected = attrList.m_lstGameObj[0];
        m_unSelected = attrList.m_lstGameObj[1];
        m_nameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
    }

    /// <summary>
    /// Reads the selected object's state; setting it turns the two looks on and off in opposite
    /// ways so exactly one is visible.
    /// </summary>
    public bool Selected
    {
        get { return m_selected.activeSelf; }
        set { m_selected.SetActive(value); m_unSelected.SetActive(!value); }
    }

}

/// <summary>
/// Single live notice panel, reachable through the static inst for the tween callback and other
/// callers.
/// </summary>
public class PlacardUI : ComponentBase
{
    public static PlacardUI inst = null;

    public bool m_isTipsShow = false;
    private UIScrollView m_leftScrollView = null;
    private UIGrid m_leftGrid = null;
    private UIScrollView m_rightScrollView = null;
    private GameObject m_prfbPlacardLeftTableItem = null;
    private UILabel m_rightContentLabel = null;
    private UILabel m_rightTitleLabel = null;
    private GameObject m_rightTitleContainer = null;
    private GameObject m_downArrow = null;
    private UIWidget m_titleContainer = null;
    private UIPanel m_scrollViewPanel = null;
    private UISlider m_slider = null;
    private GameObject m_signatureContainer = null;
    private UILabel m_signatureNameLabel = null;
    private UILabel m_dateLabel = null;
    private static GameObject m_instance = null;
    private PlacardLeftTableItem m_selectedLeftTableItem = null;
    private GameObject itemRoot01 = null;

    /// <summary>
    /// Notices delivered by Event_UpdateOwnePlacardInfo; when non-empty they are listed ahead of
    /// the table entries on the next fill.
    /// </summary>
    private List<PlacardLeftTableItem.placardInfo> m_lstOwnedAccount = new List<PlacardLeftTableItem.placardInfo>();
    /// <summary>
    /// Handle of the repeating MyUpdate timer, kept so OnDisable can remove it.
    /// </summary>
    private int nTimeId = -1;

    /// <summary>
    /// Vertical gap in pixels between the body text and the signature block, also counted in the
    /// overflow check.
    /// </summary>
    private const int Y_OFFSET = 13;
    /// <summary>
    /// Signature widget height, cached in Start and added to the content height only when the
    /// selected notice shows a signature.
    /// </summary>
    private int m_signatureContainerHeight = 0;


    /// <summary>
    /// Sets the static references and then runs OnEnable and Start itself, so the widgets are bound
    /// before events, the timer and the list fill need them.
    /// </summary>
    public override void Awake()
    {
        inst = this;
        m_instance = this.gameObject;
        SetAttributes();
        OnEnable();
        Start();
    }

    /// <summary>
    /// Binds widgets by their fixed positions in the attribute list; slot 3 is the row prefab
    /// copied into the left grid and slot 14 is the close button.
    /// </summary>
    void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_leftScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_leftGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_rightScrollView = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_prfbPlacardLeftTableItem = attrList.m_lstGameObj[3];
        m_rightContentLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_rightTitleLabel = attrList.m_lstGameObj[5].GetComponent<UILabel>();
        m_rightTitleContainer = attrList.m_lstGameObj[6];
        m_downArrow = attrList.m_lstGameObj[7];
        m_titleContainer = attrList.m_lstGameObj[8].GetComponent<UIWidget>();
        m_scrollViewPanel = attrList.m_lstGameObj[9].GetComponent<UIPanel>();
        m_slider = attrList.m_lstGameObj[10].GetComponent<UISlider>();
        m_signatureContainer = attrList.m_lstGameObj[11];
        m_signatureNameLabel = attrList.m_lstGameObj[12].GetComponent<UILabel>();
        m_dateLabel = attrList.m_lstGameObj[13].GetComponent<UILabel>();

        UIButton btn = attrList.m_lstGameObj[14].GetComponent<UIButton>();
        btn.onClick.Add(new EventDelegate(PlacardCloseBtnOnClick));

        // The empty node is handed to NGUITools.HideChildren and GetChild together with the grid
        // in both fill methods.
        if (itemRoot01 == null)
            this.itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
    }

    void Start()
    {
        m_signatureContainerHeight = m_signatureContainer.GetComponent<UIWidget>().height;
        FillPlacardInfo();
    }

    /// <summary>
    /// Timer callback: shows the down arrow when the right-hand content runs past the visible
    /// panel. Example: clip offset y 0, title 40, body 300, signature 50 + 13, plus 10 gives 413;
    /// against a panel height of 400 the arrow shows.
    /// </summary>
    void MyUpdate(System.Object obj)
    {
        int signatureContainerHeight = 0;
        if (m_selectedLeftTableItem != null &&
            m_selectedLeftTableItem.m_placardInfo != null &&
            m_selectedLeftTableItem.m_placardInfo.SignatureVisible)
        {
            signatureContainerHeight = m_signatureContainerHeight + Y_OFFSET;
        }
        if (m_rightScrollView.panel.clipOffset.y + m_titleContainer.height + m_rightContentLabel.height + signatureContainerHeight + 10
             > m_scrollViewPanel.height)
        {
            if (m_downArrow != null)
                m_downArrow.SetActive(true);
        }
        else
        {
            if (m_downArrow != null)
                m_downArrow.SetActive(false);
        }

        // The slider is visible only while the scroll view can scroll vertically.
        if (m_slider != null)
            m_slider.gameObject.SetActive(m_rightScrollView.shouldMoveVertically);
    }

    /// <summary>
    /// With a TweenAlpha present, the disappear callback is taken off its finish list before
    /// playing forward, so finishing the show animation does not close the panel. Otherwise the
    /// animation type comes from the Tab_UIInfo row with id 177.
    /// </summary>
    public static void AddPopUIAnimation(GameObject vGo)
    {
        if (vGo == null) return;
        TweenAlpha ta = vGo.GetComponent<TweenAlpha>();
        if (ta != null)
        {
            EventDelegate.Remove(ta.onFinished, OnTweenDisappearOver);
            ta.PlayForward();
            TweenPosition tp = vGo.GetComponent<TweenPosition>();
            if (tp != null)
            {
                tp.PlayForward();
            }
        }
        else
        {
            Tab_UIInfo uiInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(177);
            if (uiInfo != null)
            {
                UIAnimationUtil.AddPopUIAnimation(uiInfo.AnimationType, vGo, false, null);
            }
        }
    }

    /// <summary>
    /// When m_isTipsShow is false the panel is only hidden and the close event is fired; when true
    /// it is closed through UIManager.
    /// </summary>
    public void PlacardCloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);

        if (!m_isTipsShow)
        {
            ClosePlacard();
            return;
        }

        UIManager.CloseUI(UIInfo.PlacardUI);
    }

    void ClosePlacard()
    {
        gameObject.SetActive(false);
        CEventManager.Instance.FireEvent(EEventType.Event_OnClosePlacardUI, null);
    }

    /// <summary>
    /// Static so it can be added to and removed from a tween's onFinished list; it deactivates the
    /// root with canDestory cleared, then closes the UI.
    /// </summary>
    static void OnTweenDisappearOver()
    {
        if (m_instance != null)
        {
            inst.canDestory = false;
            inst.SetRootObjActive(false);
        }
        UIManager.CloseUI(UIInfo.PlacardUI); // close placard
    }

    public void RequestPlacardListFile()
    {
    }

    public void ShowPlacardPanel()
    {
        UIManager.ShowUI(UIInfo.PlacardUI);
    }

    /// <summary>
    /// Rebuilds the left list. Stored notices, if any, are added first and select their own first
    /// row. The counter is then pushed far below zero so the i == 0 check never matches for the
    /// table rows that follow. Without stored notices the first table row is selected.
    /// </summary>
    void FillPlacardInfo()
    {
        NGUITools.HideChildren(m_leftGrid, itemRoot01);
        List<Tab_gonggao> placardData = DataInstance<Tab_gonggao>.Instance.ListData;
        GameObject item = null;
        PlacardLeftTableItem tableItem = null;
        int i = 0;
        m_selectedLeftTableItem = null;

        if (m_lstOwnedAccount.Count > 0)
        {
            ReFillPlacardInfo(m_lstOwnedAccount);
            i = -999999;
        }
        for (int k = 0; k < placardData.Count; k++)
        {
            item = NGUITools.GetChild(m_leftGrid.gameObject, itemRoot01, m_prfbPlacardLeftTableItem);
            tableItem = CheckAndAddComp<PlacardLeftTableItem>(item);
            if (tableItem != null)
            {
                string nameString = placardData[k].Name;
                // Names longer than 9 characters are cut: a 12-character name shows its first 9
                // characters followed by "...".
                if (nameString.Length > 9)
                    tableItem.m_nameLabel.text = nameString.Substring(0, 9) + "...";
                else
                    tableItem.m_nameLabel.text = nameString;
                tableItem.m_placardInfo.id = placardData[k].ID;
                tableItem.m_placardInfo.Name = placardData[k].Name;
                tableItem.m_placardInfo.RightTitle = placardData[k].RightTitle;
                tableItem.m_placardInfo.SignatureDate = placardData[k].SignatureDate;
                tableItem.m_placardInfo.SignatureName = placardData[k].SignatureName;
                tableItem.m_placardInfo.SignatureVisible = placardData[k].SignatureVisible;
                tableItem.m_placardInfo.Content = placardData[k].Content;
                UIEventListener.Get(tableItem.gameObject).onClick = PlacardTableItemOnClick;
                if (i == 0)
                    PlacardTableItemOnClick(tableItem.gameObject);
                i++;
            }
        }
        // Re-layout and scroll reset run after all rows exist so the grid spacing and scroll start
        // match the new rows.
        m_leftGrid.Reposition();
        m_leftScrollView.ResetPosition();
    }
    /// <summary>
    /// Only stores the list for the next FillPlacardInfo and does not rebuild rows now; a null or
    /// empty list is ignored and the previous list stays.
    /// </summary>
    public void FillRePlacardInfo(List<PlacardLeftTableItem.placardInfo> vInfo)
    {
        if (vInfo == null || vInfo.Count == 0) return;
        m_lstOwnedAccount.Clear();
        m_lstOwnedAccount.AddRange(vInfo);
    }

    /// <summary>
    /// Same row building as FillPlacardInfo, but each row takes the list's placardInfo object
    /// itself rather than a field-by-field copy.
    /// </summary>
    private void ReFillPlacardInfo(List<PlacardLeftTableItem.placardInfo> vInfo)
    {
        GameObject item = null;
        PlacardLeftTableItem tableItem = null;
        int i = 0;

        for (int k = 0; k < vInfo.Count; k++)
        {
            item = NGUITools.GetChild(m_leftGrid.gameObject, itemRoot01, m_prfbPlacardLeftTableItem);
            tableItem = CheckAndAddComp<PlacardLeftTableItem>(item);
            if (tableItem != null)
            {
                string nameString = vInfo[k].Name;
                if (nameString.Length > 9)
                    tableItem.m_nameLabel.text = nameString.Substring(0, 9) + "...";
                else
                    tableItem.m_nameLabel.text = nameString;
                tableItem.m_placardInfo = vInfo[k];
                UIEventListener.Get(tableItem.gameObject).onClick = PlacardTableItemOnClick;
                if (i == 0)
                    PlacardTableItemOnClick(tableItem.gameObject);
                i++;
            }
        }
        m_leftGrid.Reposition();
        m_leftScrollView.ResetPosition();
    }

    /// <summary>
    /// The click sound plays before the checks, so clicking the already selected row still sounds
    /// but changes nothing else.
    /// </summary>
    void PlacardTableItemOnClick(GameObject go)
    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (go == null)
            return;
        PlacardLeftTableItem leftTableItem = CheckAndAddComp<PlacardLeftTableItem>(go);
        if (leftTableItem == null)
            return;
        if (m_selectedLeftTableItem == leftTableItem)
            return;

        if (m_selectedLeftTableItem != null)
            m_selectedLeftTableItem.Selected = false;
        m_selectedLeftTableItem = leftTableItem;
        m_selectedLeftTableItem.Selected = true;

        // A RightTitle of "-1" hides the title container instead of showing the text.
        if (leftTableItem.m_placardInfo.RightTitle == "-1")
        {
            m_rightTitleContainer.SetActive(false);
        }
        else
        {
            m_rightTitleContainer.SetActive(true);
            m_rightTitleLabel.text = leftTableItem.m_placardInfo.RightTitle;
        }

        // Content stores line breaks as "#r", which become newlines here.
        m_rightContentLabel.text = leftTableItem.m_placardInfo.Content.Replace("#r", "\n");

        m_signatureContainer.SetActive(leftTableItem.m_placardInfo.SignatureVisible);

        // Places the signature under the body. Example: body y -20, height 200 gives y -20 - (200
        // + 13) = -233. It runs after the body text is set, so the new height is used.
        m_signatureContainer.transform.localPosition =
            new Vector3(m_signatureContainer.transform.localPosition.x,
                               m_rightContentLabel.transform.localPosition.y - (m_rightContentLabel.height + Y_OFFSET));
        m_signatureNameLabel.text = leftTableItem.m_placardInfo.SignatureName;
        m_dateLabel.text = leftTableItem.m_placardInfo.SignatureDate;

        // Scrolls the right panel back to the top for the newly shown notice.
        m_rightScrollView.ResetPosition();

    }

    /// <summary>
    /// Every registration here is undone in OnDisable; the timer handle is kept in nTimeId for
    /// that.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<PlacardLeftTableItem.placardInfo>>(EEventType.Event_UpdateOwnePlacardInfo, FillRePlacardInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ClosePlacard, ClosePlacard);
        nTimeId = CreateAndAddTimer(0, 0.2f, -1, false, MyUpdate);
    }


    public override void OnDisable()
    {       
       
        CEventManager.Instance.UnRegisterEvent<List<PlacardLeftTableItem.placardInfo>>(EEventType.Event_UpdateOwnePlacardInfo, FillRePlacardInfo);       
        RemoveTimer(nTimeId);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ClosePlacard, ClosePlacard);
    }

    /// <summary>
    /// Calls OnDisable so the handlers and timer are released, then clears the static reference
    /// before destroying the object.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        m_instance = null;
        Destroy(inst.gameObject);
        this.Recyle(true);
    }
}
