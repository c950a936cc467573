using Games.Item;
using UnityEngine;

/// <summary>
/// The bag window's logic. It keeps the item a second-password request was made for, so the
/// action can go on when the reply comes; ShowItem, as the callback of opening the bag, shows
/// the tips of the item passed (an equipment's with its buttons).
/// </summary>
public class UIBagCtrl : ComponentBase
{
    public CItem m_curSelectCitemForLevel2PwdUnLock = null;

    public static void ShowItem(bool bSuccess, object[] param)
    {
        if (!bSuccess || param == null || param.Length == 0)
        {
            return;
        }
        CItem item = param[0] as CItem;
        if (item == null)
        {
            return;
        }
        if (item.IsEquipMent())
        {
            Singleton<TipsManager>.Instance.ShowCommonEquipTips(Vector3.zero, true, item);
        }
        else
        {
            Singleton<TipsManager>.Instance.ShowCommonItemTips(item, false, Vector3.zero);
        }
    }
}
