/*
 * Controls one bag slot's visuals: InitItem fetches the item control, unlock sprite and selection
 * sprite once, then shows the item and hides both sprites. SetUnlock and SetSelect rely on that
 * initialisation having run.
 */
using Shark;
using UnityEngine;

public class BagItem : ComponentBase
{
    AttributeList list;

    public UIItemCtrl m_ItemCtrl { get; set; }

    public GameObject m_UnlockSp { get; set; }

    public int m_ItemId { get; set; }

    public GameObject m_SelectSp { get; set; }

    void InitAtr()
    {
        if (list != null)
            return;

        list = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(list.m_lstGameObj[0], true);
        m_UnlockSp = list.m_lstGameObj[1];
        m_SelectSp = list.m_lstGameObj[2];
    }

    public void InitItem()
    {
        InitAtr();

        SetUnlock(false);

        SetSelect(false);
    }

    public void SetUnlock(bool bUnlock)
    {
        m_ItemCtrl.gameObject.SetActive(!bUnlock);
        m_UnlockSp.SetActive(bUnlock);
    }

    public void SetSelect(bool bSelect)
    {
        m_SelectSp.SetActive(bSelect);
    }

}
