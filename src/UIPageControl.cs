using UnityEngine;

/// <summary>
/// One tab button of a panel: its active and inactive looks (children "Active" and "InActive"), the
/// page it shows, and a red point ("RedPoint") shown while the red-point check says so. The first
/// activation runs the init callback, every activation the show callback, every deactivation the
/// hide callback; a page bound while its tab is active shows at once.
/// </summary>
public class UIPageControl : MonoBehaviour
{
    public delegate bool CanShowRedPoint();

    public GameObject ActiveGo;
    public GameObject InActiveGo;

    private GameObject m_Page;
    private GameObject m_RedPoint;
    private EventDelegate m_OnInit;
    private EventDelegate m_OnShow;
    private EventDelegate m_OnHide;
    private CanShowRedPoint m_RedPointDel;
    private bool m_Inited = false;
    private bool m_IsActive = false;

    private void FindParts()
    {
        if (ActiveGo == null)
        {
            Transform t = transform.Find("Active");
            ActiveGo = t != null ? t.gameObject : null;
        }
        if (InActiveGo == null)
        {
            Transform t = transform.Find("InActive");
            InActiveGo = t != null ? t.gameObject : null;
        }
        if (m_RedPoint == null)
        {
            Transform t = transform.Find("RedPoint");
            m_RedPoint = t != null ? t.gameObject : null;
        }
    }

    public void InitControl(GameObject page)
    {
        InitControl(page, null, null, null);
    }

    public void InitControl(GameObject page, EventDelegate onInit, EventDelegate onShow, EventDelegate onHide)
    {
        FindParts();
        m_Page = page;
        m_OnInit = onInit;
        m_OnShow = onShow;
        m_OnHide = onHide;
        m_Inited = false;
        // The page loads after its tab was chosen (PopUIControl.SetPanelActive): bound to the
        // active tab, it shows at once.
        if (m_IsActive)
        {
            SetActive();
        }
    }

    public void SetRedPointDel(CanShowRedPoint del)
    {
        m_RedPointDel = del;
        RefreshRedPoint();
    }

    public void RefreshRedPoint()
    {
        FindParts();
        if (m_RedPoint != null)
        {
            m_RedPoint.SetActive(m_RedPointDel != null && m_RedPointDel());
        }
    }

    public void SetActive()
    {
        FindParts();
        if (ActiveGo != null) ActiveGo.SetActive(true);
        if (InActiveGo != null) InActiveGo.SetActive(false);
        if (m_Page != null) m_Page.SetActive(true);
        if (!m_Inited)
        {
            m_Inited = true;
            if (m_OnInit != null) m_OnInit.Execute();
        }
        if (m_OnShow != null) m_OnShow.Execute();
        m_IsActive = true;
    }

    public void SetInActive()
    {
        FindParts();
        if (ActiveGo != null) ActiveGo.SetActive(false);
        if (InActiveGo != null) InActiveGo.SetActive(true);
        if (m_Page != null) m_Page.SetActive(false);
        if (m_IsActive && m_OnHide != null) m_OnHide.Execute();
        m_IsActive = false;
    }
}
