using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// The item tips (UIInfo.CommonItemTips): each time it shows, the item that
/// TipsManager.ShowCommonItemTips was given (TipsManager.CurItem): its icon, name, count and
/// description. AttributeList: sprite 0 the icon; labels 0 the name, 1 the count, 2 the
/// description; button 0 closes it; object 0 the root of the button list, object 1 the button
/// list's template (TipsBtnListUILogic: use, sell, split ... as the item allows).
/// </summary>
public class CommonItemTipsUILogic : ComponentBase
{
    private UISprite m_IconSprite;
    private UILabel m_NameLabel;
    private UILabel m_CountLabel;
    private UILabel m_DescLabel;
    private GameObject m_BtnListRoot;
    private GameObject m_BtnListTips;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_IconSprite = attrList.m_lstSprite[0];
        m_NameLabel = attrList.m_lstLabel[0];
        m_CountLabel = attrList.m_lstLabel[1];
        m_DescLabel = attrList.m_lstLabel[2];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_BtnListRoot = attrList.m_lstGameObj[0];
        m_BtnListTips = attrList.m_lstGameObj[1];
        m_BtnListTips.SetActive(false);
    }

    public override void OnEnable()
    {
        CItem item = TipsManager.Instance.CurItem;
        Tab_CommonItem tab = item != null ? DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId) : null;
        UIManager.SetItemIcon(m_IconSprite, tab != null ? tab.Icon : "");
        UIManager.SetLabel(m_NameLabel, tab != null ? tab.Name : "");
        UIManager.SetLabel(m_CountLabel, item != null ? item.ItemCount.ToString() : "");
        UIManager.SetLabel(m_DescLabel, tab != null ? tab.Tips : "");
        m_BtnListRoot.SetActive(tab != null && TipsManager.Instance.CurShowBtn);
        if (tab != null && TipsManager.Instance.CurShowBtn)
        {
            InitBtnList(item);
        }
    }

    private void InitBtnList(CItem vCItem)
    {
        GameObject nTmpBtnTips = null;
        if (m_BtnListRoot.transform.childCount > 0)
        {
            nTmpBtnTips = m_BtnListRoot.transform.GetChild(0).gameObject;
        }
        else
        {
            nTmpBtnTips = NGUITools.AddChild(m_BtnListRoot, m_BtnListTips, false);
        }
        nTmpBtnTips.SetActive(true);
        TipsBtnListUILogic nBtnLogic = CheckAndAddComp<TipsBtnListUILogic>(nTmpBtnTips);
        nBtnLogic.InitItem(vCItem);
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.CommonItemTips);
    }
}
