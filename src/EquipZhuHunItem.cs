/*
 * Shows one piece of equipment as a selectable list entry. InitItem binds the widgets, then shows
 * the item's icon and name and a status line chosen from JieLvl, ShenBingLevel and BaoShiLevel. A
 * click plays a sound and fires Event_SetSelectAllFalse. Only then does it turn on its own select
 * icon and fire Event_UpdateZhuHun with the bound item, so its icon is set after that event has
 * been raised.
 */
using Games.Item;
using UnityEngine;

public class EquipZhuHunItem : ComponentBase
{
    private UIItemCtrl m_EquipItem;
    private UILabel m_EquipName;
    private UILabel m_ParamLabel;
    private GameObject m_SelectIcon;
    private CItem m_Item;

    /// <summary>
    /// Returns -1 until InitItem has bound an item.
    /// </summary>
    public long EquipGuid
    {
        get
        {
            if (m_Item != null)
            {
                return m_Item.ItemGuid;
            }
            else return -1;
        }
    }

    /// <summary>
    /// Runs on every InitItem; the click handler is only added once.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        var goList = attrList.m_lstGameObj;
        m_EquipItem = CheckAndAddComp<UIItemCtrl>(goList[0],true, null);
        m_EquipName = goList[1].GetComponent<UILabel>();
        m_ParamLabel = goList[2].GetComponent<UILabel>();
        m_SelectIcon = goList[3];
        EventDelegate.Add(attrList.m_lstUIButton[0].onClick, ItemBtnOnClick);
    }

    public void InitItem(CItem vEquip)
    {
        InitInspector();
        this.m_Item = vEquip;
        this.m_EquipItem.ChangeItem(vEquip);
        m_EquipName.text = vEquip.GetName();
        // There are three cases. JieLvl below 7 always gets the first string. From 7 up, the
        // second string needs both levels at exactly 15; for example, ShenBingLevel 15 with
        // BaoShiLevel 14 gets the third.
        if (vEquip.GetEquipAttrTab.JieLvl < 7)
        {
            m_ParamLabel.text = StrDictionary.GetClientDictionaryString("#{1662442}");
        }
        else
        {
            if (vEquip.ShenBingLevel == 15 && vEquip.BaoShiLevel == 15)
            {
                m_ParamLabel.text = StrDictionary.GetClientDictionaryString("#{1662443}");
            }
            else
            {
                m_ParamLabel.text = StrDictionary.GetClientDictionaryString("#{1662444}");
            }
        }
    }

    public void SetSelectTrue()
    {
        m_SelectIcon.SetActive(true);
    }

    public void SetSelectFalse()
    {
        m_SelectIcon.SetActive(false);
    }

    public void ItemBtnOnClick()
    {
       GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Before InitItem the click only plays the sound, and no events fire.
        if (m_Item != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetSelectAllFalse);
            SetSelectTrue();
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateZhuHun, m_Item);
        }
    }
}
