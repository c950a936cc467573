using Shark;
using UnityEngine;

/// <summary>
/// A JieYuan item slot on a panel: icon and quality from the item's rows (Tab_CommonItem,
/// Tab_JieYuanBase), a level label, a "new" title, a select frame and an optional small quality
/// effect. A click shows the JieYuan tip (with buttons or not, with the get-path when bIsGetPath);
/// a double click may be set to act instead of the single one.
/// </summary>
public class JieYuanItemCtrl : ComponentBase
{
    private const string QualitySpritePrefix = "quality_";

    public UISprite m_ItemIcon;
    public UISprite m_QualityIcon;
    public UILabel m_LevelLabel;
    public GameObject m_NewTitle;
    public GameObject m_Select;
    public GameObject m_QualityEffect;
    public GameObject m_Better;
    public bool bIsGetPath = false;

    private SMDJieYuanItemUnit m_Item = null;
    private int m_ItemId = -1;
    private bool m_ShowBtn = true;
    private bool m_bInited = false;
    private bool m_bSelect = false;

    public int ItemId
    {
        get { return m_ItemId; }
    }

    public bool IsSelect
    {
        get { return m_bSelect; }
    }

    public override void Awake()
    {
        Init();
    }

    private void Init()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_ItemIcon = Find<UISprite>("ItemIcon");
        m_QualityIcon = Find<UISprite>("QualityIcon");
        m_LevelLabel = Find<UILabel>("Level");
        m_NewTitle = FindObj("New");
        m_Select = FindObj("Select");
        m_QualityEffect = FindObj("QualityEffect");
        m_Better = FindObj("Better");
        SetBtnOnClick();
    }

    private T Find<T>(string name) where T : Component
    {
        Transform t = transform.Find(name);
        return t != null ? t.GetComponent<T>() : null;
    }

    private GameObject FindObj(string name)
    {
        Transform t = transform.Find(name);
        return t != null ? t.gameObject : null;
    }

    public SMDJieYuanItemUnit GetJieYuanItem()
    {
        return m_Item;
    }

    /// <summary>Shows an empty slot.</summary>
    public void ChangeItem()
    {
        ChangeItem(null, false);
    }

    /// <summary>Shows unit; bShowBtn puts buttons on its tip (a bag slot has them), bShowNew its "new" title.</summary>
    public void ChangeItem(SMDJieYuanItemUnit unit, bool bShowBtn = true, bool bShowNew = false)
    {
        Init();
        m_Item = unit;
        m_ItemId = unit != null ? unit.Id : -1;
        m_ShowBtn = bShowBtn;
        Show(bShowNew || (unit != null && unit.IsNew));
    }

    public void ChangeItem(int nItemId, bool bShowBtn, bool bShowNew = false)
    {
        Init();
        m_Item = null;
        m_ItemId = nItemId;
        m_ShowBtn = bShowBtn;
        Show(bShowNew);
    }

    private void Show(bool bShowNew)
    {
        SetSelect(false);
        Tab_CommonItem common = m_ItemId > 0 ? DataInstance<Tab_CommonItem>.Instance.GetDataById(m_ItemId) : null;
        Tab_JieYuanBase tab = m_ItemId > 0 ? DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_ItemId) : null;
        UIManager.SetSprite(m_ItemIcon, common != null ? common.Icon : "");
        int quality = tab != null ? tab.Quality : (common != null ? common.Quality : 0);
        UIManager.SetSprite(m_QualityIcon, QualitySpritePrefix + quality);
        ShowNewTitle(bShowNew);
        if (m_QualityEffect != null)
        {
            m_QualityEffect.SetActive(false);
        }
    }

    public void SetLevelLabel(string text)
    {
        UIManager.SetLabel(m_LevelLabel, text);
    }

    public void ShowNewTitle(bool bShow)
    {
        if (m_NewTitle != null)
        {
            m_NewTitle.SetActive(bShow);
        }
    }

    public void SetSelect(bool bSelect)
    {
        m_bSelect = bSelect;
        if (m_Select != null)
        {
            m_Select.SetActive(bSelect);
        }
    }

    /// <summary>Shows the arrow saying this piece is better than the one worn.</summary>
    public void ShowBetterEffect(bool bShow)
    {
        if (m_Better != null)
        {
            m_Better.SetActive(bShow);
        }
    }

    public void SetSmallQualityEffect()
    {
        if (m_QualityEffect != null)
        {
            m_QualityEffect.SetActive(true);
        }
    }

    private UIButton Button
    {
        get
        {
            UIButton button = gameObject.GetComponent<UIButton>();
            return button != null ? button : gameObject.AddComponent<UIButton>();
        }
    }

    private void SetClick(EventDelegate.Callback callback)
    {
        UIButton button = Button;
        button.onClick.Clear();
        UIEventListener.Get(gameObject).onDoubleClick = null;
        if (callback != null)
        {
            button.onClick.Add(new EventDelegate(callback));
        }
    }

    public void SetBtnOnClick()
    {
        m_ShowBtn = true;
        SetClick(OnClickShowTips);
    }

    public void SetNoneBtnOnClick()
    {
        m_ShowBtn = false;
        SetClick(OnClickShowTips);
    }

    public void SetAuctionItemBtnOnClick()
    {
        m_ShowBtn = false;
        SetClick(OnClickShowTips);
    }

    public void ClearBtnOnClick()
    {
        SetClick(null);
    }

    /// <summary>A double click shows the tip with its buttons; a single click then does nothing.</summary>
    public void SetBtnOnDoubleClick()
    {
        SetClick(null);
        m_ShowBtn = true;
        UIEventListener.Get(gameObject).onDoubleClick = go => OnClickShowTips();
    }

    private void OnClickShowTips()
    {
        if (m_Item == null && m_ItemId <= 0)
        {
            return;
        }
        SMDJieYuanItemUnit unit = m_Item;
        if (unit == null)
        {
            unit = new SMDJieYuanItemUnit();
            unit.Id = m_ItemId;
        }
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        TipsManager.Instance.ShowCommonJieYuanTips(pos, pos.x <= 0, unit, m_ShowBtn, bIsGetPath);
    }
}
