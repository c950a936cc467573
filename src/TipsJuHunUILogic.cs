using Games.Item;
using UnityEngine;

/// <summary>
/// The JuHun (gathered soul) item tip of the compose screen: the item's slot and name. Children
/// used: Item (its UIItemCtrl), Name.
/// </summary>
public class TipsJuHunUILogic : ComponentBase
{
    /// <summary>Item show type list (Tab_ItemShowTypeList) of the tip's item slot.</summary>
    public const int ITEM_SHOW_TYPE_LIST = 10400;

    private CItem m_Item = null;

    public CItem Item
    {
        get { return m_Item; }
    }

    /// <summary>Shows the item; nBitNum gets the show-type bits its slot uses.</summary>
    public void Init(CItem item, out int nBitNum)
    {
        m_Item = item;
        nBitNum = Utils.GetBitNumOfItemShowTypeList(ITEM_SHOW_TYPE_LIST);
        Transform slot = transform.Find("Item");
        if (slot != null)
        {
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(slot.gameObject);
            if (ctrl != null)
            {
                ctrl.ChangeItem(item, nBitNum);
            }
        }
        Transform name = transform.Find("Name");
        if (name != null && item != null)
        {
            UIManager.SetLabel(name.GetComponent<UILabel>(), item.GetName());
        }
    }
}
