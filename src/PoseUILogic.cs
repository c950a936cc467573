/*
 * Runs the paged pose picker. InitComponents builds one page and one page-indicator toggle for
 * every m_IconCountPerPage poses in the pose table, and InitPoseItems then hands each pose to its
 * page slot. Update follows the scroll panel's offset to keep the highlighted indicator on the
 * visible page. Item clicks come back here through OnClick. A locked item opens the tip, whose
 * link button uses the pose id stored by ShowTip to open the achievement that unlocks it.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;


[UIElement(EUIID.UI_Pose, "UI/UIPrefab/UI_Pose", -1)]
public class PoseUILogic : ComponentBase
{
    public GameObject m_Page;

    public int m_IconCountPerPage;

    public GameObject m_Container;
    public UIPanel m_Panel;
    public GameObject m_PagePoint;
    public GameObject m_PointContainer;
    public GameObject m_PoseTip;
    public UISprite m_TipPoseIcon;
    public UILabel m_TipNameLabel;
    public UILabel m_TipDescLabel;

    private List<PosePage> m_PageList = new List<PosePage>();
    private int m_nCurrentPage = 0;
    private List<UIToggle> m_PointList = new List<UIToggle>();

    private int m_nCurrentLockPoseId = -1;

    public override void Awake()
    {
        m_Page = transform.Find("PosePage").gameObject;
        m_Container = transform.Find("Root/Scroll View/Grid").gameObject;
        m_PagePoint = transform.Find("PagePoint").gameObject;
        m_PointContainer = transform.Find("Root/Points").gameObject;
        m_PoseTip = transform.Find("Root/PoseTip").gameObject;

        AttributeList Attr = GetAttrList();
        m_Panel = Attr.m_lstGameObj[0].GetComponent<UIPanel>();
        m_TipPoseIcon = Attr.m_lstGameObj[1].GetComponent<UISprite>();
        m_TipNameLabel = Attr.m_lstGameObj[2].GetComponent<UILabel>();
        m_TipDescLabel = Attr.m_lstGameObj[3].GetComponent<UILabel>();

        // Number of poses per page, read from the prefab's first integer attribute. The paging
        // arithmetic below divides by it, so it has to be positive.
        m_IconCountPerPage = Attr.m_lstIntValue[0];

        List<UIButton> btns = Attr.m_lstUIButton;
        btns[0].onClick.Add(new EventDelegate(OnLinkClick));
        btns[1].onClick.Add(new EventDelegate(CloseTip));
        btns[2].onClick.Add(new EventDelegate(OnClose));


        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public void Refresh()
    {
        InitPoseItems();
        m_PoseTip.SetActive(false);
    }

    public override void Update()
    {
        // The page index is how many panel widths the panel has scrolled left: at x = -1500 with a
        // width of 600 the ratio is 2.5, which truncates to page 2. Scrolling past the left end
        // gives a negative index, which SetPage ignores.
        int index = (int)(-(m_Panel.transform.localPosition.x / m_Panel.width));

        if (index != m_nCurrentPage)
        {
            m_nCurrentPage = index;
            OnPageChange();
        }
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }

    void InitComponents()
    {
        List<Shark.Tab_PoseBase> list = DataInstance<Shark.Tab_PoseBase>.Instance.ListData;

        // With 10 poses and 4 per page this gives 3 pages, the last holding 10 % 4 = 2 items. With
        // 8 poses the remainder is 0 and is turned back into a full 4, so the last page is not
        // built empty.
        int pageCount = Mathf.CeilToInt((float)list.Count / m_IconCountPerPage);

        int count = list.Count % m_IconCountPerPage;
        if (count == 0)
            count = m_IconCountPerPage;

        for (int i = 0; i < pageCount; i++)
        {
            GameObject pagePoint = NGUITools.AddChild(m_PointContainer, m_PagePoint, false);
            pagePoint.SetActive(true);
            m_PointList.Add(pagePoint.GetComponent<UIToggle>());
        }

        for (int i = 0; i < pageCount; i++)
        {
            GameObject go = NGUITools.AddChild(m_Container, m_Page, false);
            go.SetActive(true);
            PosePage page = this.CheckAndAddComp<PosePage>(go);
            if (i == pageCount - 1)
            {
                page.Init(this, count);
            }
            else
            {
                page.Init(this, m_IconCountPerPage);
            }
            m_PageList.Add(page);
        }
    }

    public void InitPoseItems()
    {
        // Needs the pages built by InitComponents. Pose number i goes to page i /
        // m_IconCountPerPage, slot i % m_IconCountPerPage, so pose 9 with 4 per page lands on page
        // 2, slot 1.
        int i = 0;
        List<Shark.Tab_PoseBase> list = Shark.DataInstance<Shark.Tab_PoseBase>.Instance.ListData;
        for (int index = 0; index < list.Count; index++)
        {
            Shark.Tab_PoseBase tabPoseBase = list[index];
            int pageIndex = i / m_IconCountPerPage;
            int itemIndex = i % m_IconCountPerPage;
            PosePage page = m_PageList[pageIndex];
            page.SetItem(itemIndex, tabPoseBase);
            i++;
        }
        this.SetPage(0);
    }


    private void UpdatePose()
    {
        for (int i = 0; i < m_PageList.Count; ++i)
        {
            m_PageList[i].UpdatePose();
        }
    }

    public void OnClick(GameObject go)
    {
        PoseItem item = ComponentFactory.Inst.GetComponent<PoseItem>(go);
        if (item != null)
        {
            item.OnItemClick();
        }
    }

    public void OnPageChange()
    {
        SetPage(m_nCurrentPage);
    }

    private void SetPage(int nIndex)
    {
        if (nIndex >= 0 && nIndex < m_PointList.Count)
        {
            UIToggle point = m_PointList[nIndex];
            point.Set(true);
        }
    }

    public void OnLinkClick()
    {
        // A value of -1 means no locked-pose tip has been opened yet.
        if (m_nCurrentLockPoseId == -1)
        {
            return;
        }

        Tab_PoseBase PoseBase = DataInstance<Tab_PoseBase>.Instance.GetDataById(m_nCurrentLockPoseId);

        // An AchievementID of -1 means the pose has no achievement to link to. Once the
        // achievement panel opens, the callback passes on its first returned object as the
        // achievement to switch to, or -1 when nothing is returned.
        if (PoseBase != null && PoseBase.AchievementID != -1)
        {
            UIManager.ShowUI(UIInfo.AchievementPanel, (bSuccess, objs) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchToAchievementPanel, objs == null || objs.Length == 0 ? -1 : (int)objs[0]);
            }, PoseBase.AchievementID);
            m_PoseTip.SetActive(false);
        }
    }

    public void ShowTip(Vector3 vPos, int nId)
    {
        // The id is kept so the tip's link button knows which pose it refers to.
        m_nCurrentLockPoseId = nId;
        Tab_PoseBase vTabBase = DataInstance<Tab_PoseBase>.Instance.GetDataById(nId);
        if (vTabBase != null)
        {
            m_PoseTip.transform.position = vPos;
            m_PoseTip.SetActive(true);

            m_TipPoseIcon.spriteName = vTabBase.IconPath;
            m_TipNameLabel.text = vTabBase.Name;

            string text = string.Format("#{{{0}}}", vTabBase.UnlockID);
            m_TipDescLabel.text = StrDictionary.GetClientDictionaryString(vTabBase.UnlockID);
        }
    }

    public void CloseTip()
    {
        m_PoseTip.SetActive(false);
    }
}
