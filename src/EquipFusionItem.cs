/*
 * Drives one equipment slot row of the fusion screen. It shows the item's icon and
 * quality-coloured name, then either the suit's name sprite (when the slot is activated for that
 * suit) or an unlock hint, plus a red point when the slot can be activated. The slot is identified
 * by the suit id and m_Index, combined as suitId * 100 + m_Index for every fusion-manager query.
 * InitEquipFusion sets m_Item and m_Index, after which UpdateSuitName and UpdateRedPoint can
 * refresh the row for any suit. A click reports the index and item through two events and leaves
 * the select visuals to SetSelectTrue and SetSelectFalse.
 */
using UnityEngine;
using Shark;
using System.Text;
using Games.Item;

class EquipFusionItem : ComponentBase
{
    public UIItemCtrl m_EquipCtrl;
    public GameObject m_SelectObj;
    public GameObject m_UnselectObj;
    public GameObject m_RedPoint;

    private UILabel m_itemName;
    private UILabel m_UnlockLabel;
    private UISprite m_SuitNameSp;

    /// <summary>
    /// Stays -1 until InitEquipFusion runs; if a query happens before that, the slot id for suit 1
    /// becomes 99.
    /// </summary>
    public int m_Index = -1;
    /// <summary>
    /// Display-flag bits for the fusion detail view, computed once in Awake and passed to the item
    /// control on each ChangeItem.
    /// </summary>
    private int m_BitNum = 0;
    CItem m_Item;

    /// <summary>
    /// Last effect path resolved for a suit; empty when the suit id has no entry in GetEffectName.
    /// </summary>
    string effectName = "";

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(ItemShowType.FusionDetail);
        m_SelectObj = transform.Find("IsSelect").gameObject;
        m_UnselectObj = transform.Find("Unselect").gameObject;
        m_RedPoint = transform.Find("RedPoint").gameObject;
        // Relies on the prefab's AttributeList order: object 0 holds the item control, labels 0
        // and 1 are the name and unlock text, and sprite 0 is the suit name.
        var attrList = transform.GetComponent<AttributeList>();

        m_EquipCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        m_itemName = attrList.m_lstLabel[0];
        m_UnlockLabel = attrList.m_lstLabel[1];
        m_SuitNameSp = attrList.m_lstSprite[0];

        gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));

    }

    /// <summary>
    /// Refreshes the row for suit baseId without touching the item, and plays the suit effect on
    /// this row when isNeedEffect is set and effectIndex equals m_Index.
    /// </summary>
    public void UpdateSuitName(int baseId, int effectIndex, bool isNeedEffect)
    {
        var data = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId);
        if (data == null)
        {
            return;
        }

        int id = baseId * 100 + m_Index;
        if (!GameManager.gameManager.EquipFusionManager.IsActivited(id, baseId))
        {
            m_SuitNameSp.gameObject.SetActive(false);

            var lastData = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId - 1);
            // Same slot in the previous suit, since id % 100 gives back m_Index for indexes 0..99;
            // e.g. baseId 3 and m_Index 2 give id 302 and lastId 202.
            int lastId = (baseId - 1) * 100 + id % 100;
            // The generic dictionary text shows when there is no previous suit row or when the
            // previous suit's slot is already activated; this suit's own UnlockTip appears only
            // while the previous slot is still inactive.
            if (lastData == null)
            {
                m_UnlockLabel.text = StrDictionary.GetClientDictionaryString("#{30003004}");
            }
            else
            {
                if (!GameManager.gameManager.EquipFusionManager.IsActivited(lastId, (baseId - 1)))
                {
                    m_UnlockLabel.text = data.UnlockTip;
                }
                else
                {
                    m_UnlockLabel.text = StrDictionary.GetClientDictionaryString("#{30003004}");
                }
            }

            m_UnlockLabel.gameObject.SetActive(true);
        }
        else
        {
            m_UnlockLabel.gameObject.SetActive(false);

            StringBuilder strb = MyStrBuilder.Get();
            // Sprite name is the prefix plus the suit id, e.g. suit 2 gives fusion_god_2.
            strb.Append("fusion_god_");
            strb.Append(baseId);
            string str = strb.ToString();
            MyStrBuilder.Recycle(strb);

            m_SuitNameSp.spriteName = str;
            m_SuitNameSp.gameObject.SetActive(true);
        }

        UpdateRedPoint(baseId);

        effectName = GetEffectName(baseId);

        // effectName is resolved above even when no effect plays, so it follows the last suit
        // shown.
        if (isNeedEffect && m_Index == effectIndex)
            EffectManager.Instance.CreateEffect(effectName, m_SuitNameSp.gameObject, 0, effectName, 3000);
    }

    public void InitEquipFusion(CItem vItem, int index, int suitId)
    {
        // Stored before the table check, so m_Item and m_Index are set even when the method
        // returns early.
        m_Item = vItem;
        m_Index = index;

        var data = m_Item.GetCommonItemTab;
        if (data == null)
        {
            return;
        }

        m_EquipCtrl.ChangeItem(vItem, m_BitNum);
        m_EquipCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        m_itemName.text = vItem.GetName();

        string color = Utils.GetItemNameColor(vItem.GetQuality());
        m_itemName.color = Utils.GetColorByString(color);

        var suitData = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(suitId);
        // Resolved before the null check, so effectName changes even for a suit id missing from
        // the table.
        effectName = GetEffectName(suitId);
        if (suitData == null)
        {
            LogModule.ErrorLog($"EquipFusionBase表id: {suitId} 為空");
            return;
        }

        int id = suitId * 100 + m_Index;
        // Unlike UpdateSuitName, the locked case here shows this suit's UnlockTip without checking
        // the previous suit.
        if (!GameManager.gameManager.EquipFusionManager.IsActivited(id, suitId))
        {
            m_SuitNameSp.gameObject.SetActive(false);
            m_UnlockLabel.text = suitData.UnlockTip;
            m_UnlockLabel.gameObject.SetActive(true);
        }
        else
        {
            m_UnlockLabel.gameObject.SetActive(false);
            StringBuilder strb = MyStrBuilder.Get();
            strb.Append("fusion_god_");
            strb.Append(suitId);
            string str = strb.ToString();
            MyStrBuilder.Recycle(strb);

            m_SuitNameSp.spriteName = str;
            m_SuitNameSp.gameObject.SetActive(true);
        }

        UpdateRedPoint(suitId);
        // A completed init leaves the row unselected; an early return above skips this.
        SetSelectFalse();
    }

    /// <summary>
    /// Maps suit ids 1 to 3 to an effect path; any other id yields an empty string.
    /// </summary>
    private string GetEffectName(int suitId)
    {
        string effectName = "";
        switch (suitId)
        {
            case 1:
                {
                    effectName = "WSUIeffect/WS_UI_RongShen_01_lan";
                    break;
                }
            case 2:
                {
                    effectName = "WSUIeffect/WS_UI_RongShen_01_zi";
                    break;
                }
            case 3:
                {
                    effectName = "WSUIeffect/WS_UI_RongShen_01_cheng";
                    break;
                }
        }
        return effectName;
    }

    public void UpdateRedPoint(int baseId)
    {
        int id = baseId * 100 + m_Index;
        bool isCanActivited = GameManager.gameManager.EquipFusionManager.IsCanActivited(id, baseId);
        m_RedPoint.SetActive(isCanActivited);
    }

    public void SetSelectFalse()
    {
        // Toggles only when the state differs, so the two objects are expected to start in
        // opposite states.
        if (m_SelectObj.activeSelf)
        {
            m_SelectObj.SetActive(false);
            m_UnselectObj.SetActive(true);
        }
    }

    public void SetSelectTrue()
    {
        if(!m_SelectObj.activeSelf)
        {
            m_SelectObj.SetActive(true);
            m_UnselectObj.SetActive(false);
        }
    }

    public void ItemBtnOnClick()
    {
        // Clicks on the selected row are ignored, so re-selecting does not replay the sound or
        // refire the events.
        if (m_SelectObj.activeSelf)
            return;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The index event fires first, then the item event.
        CEventManager.Instance.FireEvent(EEventType.Event_EquipFusionLeftSelect, m_Index);
        CEventManager.Instance.FireEvent(EEventType.Event_EquipFusionCenterItemUpdate, m_Item);
    }
}
