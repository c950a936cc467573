/*
 * Drives one suit tab on the fusion screen. The same name goes into normal, highlighted and locked
 * variants, each with a sprite derived from the suit's icon, and the tab locks when the player's
 * change-job level is below the suit's Unlock value. m_Index holds the suit's table id, used both
 * for the red-point query and as the payload of the bottom-select event. Clicks on a locked tab
 * show a tip chosen by Unlock, and clicks on the selected tab are ignored.
 */
using UnityEngine;
using Shark;
using Games.Item;

class EquipFusionSuitTag : ComponentBase
{
    public GameObject m_SelectObj;
    public GameObject m_UnselectObj;
    public GameObject m_RedPoint;
    public GameObject m_LockObj;

    private UILabel m_NormalSuitName;
    private UILabel m_SelectSuitName;
    private UILabel m_NoOpenSuitName;

    private UISprite m_NormalSuitSp;
    private UISprite m_SelectSuitSp;
    private UISprite m_NoOpenSuitSp;

    private GameObject m_NewIcon;

    public int m_Index = -1;
    /// <summary>
    /// Kept so ItemBtnOnClick can read the Unlock value.
    /// </summary>
    Tab_EquipFusionBase m_Data;
    CItem m_Item;

    public override void Awake()
    {
        m_SelectObj = transform.Find("HighLight").gameObject;
        m_UnselectObj = transform.Find("Normal").gameObject;
        m_RedPoint = transform.Find("RedPoint").gameObject;
        m_LockObj = transform.Find("NoOpen").gameObject;
        m_NormalSuitName = transform.Find("Normal/NormalLabel").gameObject.GetComponent<UILabel>();
        m_SelectSuitName = transform.Find("HighLight/HighLighLabel").gameObject.GetComponent<UILabel>();
        m_NoOpenSuitName = transform.Find("NoOpen/NormalLabel").gameObject.GetComponent<UILabel>();

        m_NormalSuitSp = transform.Find("Normal/Sprite").gameObject.GetComponent<UISprite>();
        m_SelectSuitSp = transform.Find("HighLight/Sprite").gameObject.GetComponent<UISprite>();
        m_NoOpenSuitSp = transform.Find("NoOpen/Sprite").gameObject.GetComponent<UISprite>();

        m_NewIcon = transform.Find("New").gameObject;
        // The new icon is hidden on wake, and nothing here shows it.
        m_NewIcon.SetActive(false);

        gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));

    }

    public void InitSuitTag(Tab_EquipFusionBase vData)
    {
        m_Data = vData;
        // The tab's index is the suit id itself, not a position in a list.
        m_Index = vData.ID;

        m_NormalSuitName.text = vData.Name;
        m_SelectSuitName.text = vData.Name;
        m_NoOpenSuitName.text = vData.Name;

        // The icon name plus a suffix gives three sprites, e.g. an icon named X yields X_normal,
        // X_select and X_lock.
        m_NormalSuitSp.spriteName = vData.Icon + "_normal";
        m_SelectSuitSp.spriteName = vData.Icon + "_select";
        m_NoOpenSuitSp.spriteName = vData.Icon + "_lock";

        // Reset to unselected before the lock check, so a re-initialised tab does not keep its
        // highlight.
        SetSelectFalse();

        // An Unlock of 0 or below never locks; otherwise, e.g. Unlock 3 locks at change-job level
        // 2 and unlocks at level 3.
        if (vData.Unlock > 0 && GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel < vData.Unlock)
        {
            m_LockObj.SetActive(true);
        }
        else
        {
            m_LockObj.SetActive(false);
        }

        UpdateRedPoint();
    }

    /// <summary>
    /// Needs InitSuitTag first, since m_Index is -1 until then.
    /// </summary>
    public void UpdateRedPoint()
    {
        bool isCanActivitedOneIndex = GameManager.gameManager.EquipFusionManager.IsHaveCanActiveEquipBySuit(m_Index);
        m_RedPoint.SetActive(isCanActivitedOneIndex);
    }

    public void SetSelectFalse()
    {
        if (m_SelectObj.activeSelf)
        {
            m_SelectObj.SetActive(false);
            m_UnselectObj.SetActive(true);
        }
    }

    public void SetSelectTrue()
    {
        if (!m_SelectObj.activeSelf)
        {
            m_SelectObj.SetActive(true);
            m_UnselectObj.SetActive(false);
        }
    }

    public void ItemBtnOnClick()
    {
        if (m_SelectObj.activeSelf)
            return;

        // Unlock is matched against Occupation values cast to int; a locked tab whose Unlock
        // matches none of these cases falls through and is selected as usual.
        if(m_LockObj.activeSelf)
        {
            switch(m_Data.Unlock)
            {
                case (int)Shared.Occupation.SourceGod:
                    {
                        MessageTipManager.ShowTips("#{30003002}");
                        return;
                    }
                case (int)Shared.Occupation.Reincarnation:
                    {
                        MessageTipManager.ShowTips("#{30003003}");
                        return;
                    }
                case (int)Shared.Occupation.SalsamanderFire:
                    {
                        MessageTipManager.ShowTips("#{30003020}");
                        return;
                    }
                case (int)Shared.Occupation.StoneGollem:
                    {
                        MessageTipManager.ShowTips("#{30003021}");
                        return;
                    }
                case (int)Shared.Occupation.SandLord:
                    {
                        MessageTipManager.ShowTips("#{30003022}");
                        return;
                    }
                case (int)Shared.Occupation.SeaSerpent:
                    {
                        MessageTipManager.ShowTips("#{30003023}");
                        return;
                    }
            }
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Only the event is fired here; the highlight changes when SetSelectTrue is called.
        CEventManager.Instance.FireEvent(EEventType.Event_EquipFusionBottomSelect, m_Index);
    }
}
