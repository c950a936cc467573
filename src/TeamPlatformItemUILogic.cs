/*
 * Controls one entry of a team-platform target menu: a main button that may own a collapsible list
 * of child buttons, each tied to a Tab_TeamPlatform row by id. Init with the id, click callbacks
 * and fallback name must come first, and children must be added with AddChild before the
 * parameterless Init, because that call reads the row and hides the entry when the row expects
 * children but none exist. Clicks route through OnMainBtnClick to the owner's callbacks and mark
 * the chosen button as selected by disabling it and recoloring titles. SetChildFalse clears that
 * state, and SetChildList and SetAutoMatch toggle the child list and the match markers.
 */
using Shark;
using UnityEngine;

public class TeamPlatformItemUILogic : ComponentBase
{
    public delegate void MainClick(GameObject go);

    public delegate void ChildClick(GameObject go);

    GameObject ChildPrefab = null;
    public Transform ChildList { get; set; } = null;
    private UILabel Title = null;
    private GameObject AutoMatch = null;
    UISprite Arrow = null;
    private bool init = false;
    private MainClick MainBtnClick = null;
    private ChildClick ChildBtnClick = null;
    private float ActiveY = 7.0f;
    private float InActiveY = 0.0f;
    private bool m_Active = true;
    /// <summary>
    /// Row id read by Start; stays -1 until Init(int, ...) sets it.
    /// </summary>
    private int TargetId = -1;
    string DefaultName = "xxxxx";
    /// <summary>
    /// False once Start has hidden this entry because its row expects children but none were added.
    /// </summary>
    public bool Active
    {
        get { return m_Active; }
    }
    public bool IsShowingChild
    {
        get { return ChildList.gameObject.activeSelf; }
    }
    /// <summary>
    /// Selected and unselected title colors as hex strings for Utils.GetColorByString; main and
    /// child entries use the same pair of values.
    /// </summary>
    private const string MainBtnSelectColor = "2d303c";
    private const string MainBtnUnSelectColor = "B8D7FF";
    private const string SubBtnSelectColor = "2d303c";
    private const string SubBtnUnSelectColor = "B8D7FF";
    private AttributeList list;
    public override void Awake()
    {
        InitAttr();
    }

    /// <summary>
    /// Runs once, since a non-null list means references are already bound. Object slots 0 to 2 are
    /// the child prefab, child container and auto-match marker, and button 0 is the main button.
    /// </summary>
    private void InitAttr()
    {
        if(list != null)
        {
            return;
        }
        list = gameObject.GetComponent<AttributeList>();
        ChildPrefab = list.m_lstGameObj[0];
        ChildList = list.m_lstGameObj[1].transform;
        AutoMatch = list.m_lstGameObj[2];
        Title = list.m_lstLabel[0];
        Arrow = list.m_lstSprite[0];
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(this.OnMainButtonClick));
    }

    public void Init()
    {
        Start();
    }

    /// <summary>
    /// Entries whose row has ContainChild are hidden when no child was added. Without a row, Active
    /// stays true, the arrow is hidden and the title falls back to DefaultName.
    /// </summary>
    void Start()
    {
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(TargetId);
        if (data != null && data.ContainChild && ChildList.childCount <= 0)
        {
            gameObject.SetActive(false);
            m_Active = false;
        }
        else
        {
            m_Active = true;
        }
        if (Arrow != null)
        {
            Arrow.gameObject.SetActive(data != null && data.ContainChild);
        }

        string str = null;
        if (data != null)
        {
            str = data.Name;
        }
        else
        {
            str = DefaultName;
        }
        UIManager.SetLabel(Title, str);
    }

    public void Init(int nId, MainClick mainClick, ChildClick childClick, string strDefault)
    {
        TargetId = nId;
        MainBtnClick = mainClick;
        ChildBtnClick = childClick;
        DefaultName = strDefault;
    }

    /// <summary>
    /// Ids with no table row add nothing. The child is named with its id, which SetAutoMatch parses
    /// later.
    /// </summary>
    public void AddChild(int nTargetId)
    {
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        if (data == null)
        {
            return;
        }
        GameObject child = GameObject.Instantiate(ChildPrefab);
        if(child == null)
        {
            return;
        }
        child.name = nTargetId.ToString();

        Transform tran = child.transform;
        tran.parent = ChildList.transform;
        tran.localPosition = Vector3.zero;
        tran.localRotation = Quaternion.identity;
        tran.localScale = Vector3.one;
        var button = child.GetComponent<UIButton>();
        if (button != null)
        {
            // The button's own click list is cleared and the click routed through UIEventListener
            // so OnChildBtnClick receives the child object.
            button.onClick.Clear();
            UIEventListener.Get(child).onClick = OnChildBtnClick;
        }
        tran = child.transform.Find("Title");
        if (tran != null)
        {
            UILabel label = tran.GetComponent<UILabel>();
            string name = data.Name;
            UIManager.SetLabel(label, name);
        }
    }

    /// <summary>
    /// An entry with children hands the click to the owner's main callback; a childless entry acts
    /// as its own leaf and goes through OnChildBtnClick with its own object.
    /// </summary>
    public void OnMainBtnClick()
    {
        if (ChildList.childCount > 0)
        {
            MainBtnClick(gameObject);
        }
        else
            OnChildBtnClick(gameObject);
    }
    
    public void OnMainButtonClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        OnMainBtnClick();
    }

    /// <summary>
    /// Calls the owner's callback first, then marks go as selected. An object with a ChildList
    /// child is treated as a main entry and only its title is recolored; otherwise sibling titles
    /// get the unselected color, and when go sits under a ChildList the parent entry's
    /// ChildSelectSp is shown and its title recolored. Disabling the button is the selected marker,
    /// which SetChildFalse undoes.
    /// </summary>
    public void OnChildBtnClick(GameObject go)
    {
        ChildBtnClick?.Invoke(go);
        var btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            Transform transform = go.transform.Find("ChildList");
            if (transform != null)
            {
                transform = go.transform.Find("Title");
                if (transform != null)
                {
                    UILabel label = transform.GetComponent<UILabel>();
                    if (label != null)
                    {
                        label.color = Utils.GetColorByString(MainBtnSelectColor);
                    }
                }
            }
            else
            {
                transform = go.transform.Find("Title");
                if (transform != null)
                {
                    UILabel label = transform.GetComponent<UILabel>();
                    if (label != null)
                    {
                        label.color = Utils.GetColorByString(MainBtnSelectColor);
                    }
                }
                for (int i = 0; i < ChildList.childCount; i++)
                {
                    Transform child = ChildList.GetChild(i);
                    if (child != go.transform)
                    {
                        transform = child.transform.Find("Title");
                        if (transform != null)
                        {
                            UILabel label = transform.GetComponent<UILabel>();
                            if (label != null)
                            {
                                label.color = Utils.GetColorByString(MainBtnUnSelectColor);
                            }
                        }
                    }
                }
                Transform vertical = go.transform.parent;
                if (vertical.name == "ChildList")
                {
                    vertical = vertical.transform.parent;
                    Transform childSelectSp = vertical.Find("ChildSelectSp");
                    if (childSelectSp != null)
                    {
                        childSelectSp.gameObject.SetActive(true);
                    }
                    Transform mainTitle = vertical.Find("Title");
                    if (mainTitle != null)
                    {
                        UILabel label = mainTitle.GetComponent<UILabel>();
                        if (label != null)
                        {
                            label.color = Utils.GetColorByString(MainBtnSelectColor);
                        }
                    }
                }
            }
            btn.isEnabled = false;
        }
    }

    /// <summary> 打开子节点 or 关闭子节点 </summary>  
    /// <param name="bActive">强制打开子节点</param>
    public void SetChildList(bool bActive)
    {
        if(ChildList.childCount <= 0)
        {
            return;
        }
        // True toggles the list and false always closes it. Example: with bActive true an open
        // list closes and a closed one opens.
        bool active = bActive ? !ChildList.gameObject.activeSelf : false;
        ChildList.gameObject.SetActive(active);
        if (Arrow != null)
        {
            // A closed list flips the arrow vertically and an open one horizontally.
            Arrow.flip = !active ? UIBasicSprite.Flip.Vertically : UIBasicSprite.Flip.Horizontally;
        }
        if (active)
        {
            // The grid is repositioned only when the list opens.
            var grid = ChildList.GetComponent<UIGrid>();
            if (grid != null)
            {
                grid.Reposition();
            }
        }
    }

    /// <summary>
    /// The entry's own marker shows only when its object name parses to an id equal to nTargetId,
    /// nTargetId is at least 0 and bActive is true; if the name does not parse, that marker is left
    /// as it was. Each child shows its AutoMatch marker when its name parses to nTargetId and
    /// bActive is true.
    /// </summary>
    public void SetAutoMatch(int nTargetId, bool bActive)
    {
        if (AutoMatch == null)
        {
            return;
        }
        Transform child = null;
        Transform match = null;
        int id = -1;
        if (int.TryParse(gameObject.name, out id))
        {
            AutoMatch.SetActive(bActive && id == nTargetId && nTargetId >= 0);
        }
        for (int i = 0; i < ChildList.childCount; i++)
        {
            child = ChildList.GetChild(i);
            if (int.TryParse(child.name, out id))
            {
                match = child.Find("AutoMatch");
                if (match != null)
                {
                    match.gameObject.SetActive(bActive && id == nTargetId);
                }
            }
        }
    }

    /// <summary>
    /// Undoes the selected state set by OnChildBtnClick for this entry and all its children:
    /// buttons are re-enabled, titles get the unselected color and ChildSelectSp is hidden.
    /// </summary>
    public void SetChildFalse()
    {
        UIButton btn = gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = true;
        }
        Transform transform = this.transform.Find("Title");
        if (transform != null)
        {
            UILabel label = transform.GetComponent<UILabel>();
            if (label != null)
            {
                label.color = Utils.GetColorByString(SubBtnUnSelectColor);
            }
        }
        Transform childSelectSp = this.transform.Find("ChildSelectSp");
        if(childSelectSp!=null)
        {
            childSelectSp.gameObject.SetActive(false);
        }
        for (int i = 0; i < ChildList.childCount; i++)
        {
            Transform child = ChildList.GetChild(i);
            transform = child.Find("Title");
            if (transform != null)
            {
                UILabel label = transform.GetComponent<UILabel>();
                if (label != null)
                {
                    label.color = Utils.GetColorByString(SubBtnUnSelectColor);
                }
            }
            btn = child.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.isEnabled = true;
            }
        }
    }
}
