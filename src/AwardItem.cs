/*
 * Shows one item id in its item control and turns off the get-path flag afterwards. Ids with no
 * common item table row leave the control unchanged.
 */
using UnityEngine;
using Shark;
using Games.Item;

public class AwardItem : ComponentBase
{
    public UIItemCtrl m_AwardItem;

    public void InitItem(int vItemId)
    {
        var item = new CItem();
        item.ItemId = vItemId;

        Tab_CommonItem data = DataInstance<Tab_CommonItem>.Instance.GetDataById(vItemId);
        if(data == null)
        {
            return;
        }

        m_AwardItem.ChangeItem(item);
        m_AwardItem.m_ShowGetPath = false;
    }
}
