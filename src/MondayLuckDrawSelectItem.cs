/*
 * One selectable reward cell in the reward picker. Init takes the item, its reward group (0
 * special, 1 first prize), the slot it already fills and its unlock and limit state from the
 * parent panel, then draws the grey, new, limit and unlock-level marks. The checkbox either frees
 * the cell's slot through the panel's SetEmpty or, when the cell is neither limited nor locked,
 * claims a free slot in its group through SetRollItem. m_Index tracks that slot and is -1 when
 * there is none. Clicking the item hides the new icon and sends a cancel message carrying the
 * table row ID. Awake must run before Init, because it fetches the widgets that Init uses.
 */
using UnityEngine;
using Games.Item;

class MondayLuckDrawSelectItem : ComponentBase
{
    MondayLuckDrawSelectItemPanel m_panel;
    Shark.Tab_MondayLuckDrawItem m_tab;
    public UIItemCtrl m_ItemCtrl;
    /// <summary>
    /// Slot this cell fills in the panel: 0 is special, 1 or 2 is first prize, and -1 is none. The
    /// checkbox sprite's visibility follows it.
    /// </summary>
    public int m_Index = -1;

    public int m_ItemId;

    public CItem m_cItem;
    private int m_BitNum = 0;
    private int m_RewardType;


    GameObject m_limitFlag;
    UILabel m_unlockLabel;
    GameObject m_checkBox;
    GameObject m_checkBoxSprite;
    GameObject m_newIcon;
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        AttributeList attrList = GetAttrList();
        // Widgets are taken from the prefab's AttributeList by position, so the order of entries
        // in the prefab must match these indices.
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        m_limitFlag = attrList.m_lstGameObj[1];
        m_checkBox = attrList.m_lstGameObj[2];
        m_checkBoxSprite = attrList.m_lstGameObj[3];
        m_unlockLabel = attrList.m_lstLabel[0] as UILabel;
        m_newIcon = attrList.m_lstGameObj[4];
        
        UIEventListener.Get(m_checkBox).onClick = OnClickCheckBox;
    }

    public void Init(MondayLuckDrawSelectItemPanel Parent,CItem Item,int Index,int RewardType,int UnlockLevel,bool isLimit, Shark.Tab_MondayLuckDrawItem tab)
    {
        m_panel = Parent;
        m_cItem = Item;
        m_ItemCtrl.ChangeItem(Item, m_BitNum);
        m_tab = tab;
        m_Index = Index;
        m_RewardType = RewardType;
        // The cell is locked when the player's level is below UnlockLevel. For example, level 30
        // with UnlockLevel 35 shows "35" plus the dictionary suffix and greys the item.
        bool unlock = (GameManager.gameManager.PlayerDataPool.AttrData.Level >= UnlockLevel);
        bool isShowNew = false;
        if (!unlock)
        {
            m_unlockLabel.text = UnlockLevel.ToString() + StrDictionary.GetClientDictionaryString(1662046);
            m_ItemCtrl.SetGray();
        }
        else
        {
            m_ItemCtrl.ClearGray();
            // The new icon applies only to unlocked cells whose ShowNewMDId lies in 1965..1982 and
            // whose mission data for that id is still 0.
            if (tab.ShowNewMDId >= 1965 && tab.ShowNewMDId <= 1982)
            {
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)tab.ShowNewMDId) == 0)
                {
                    isShowNew = true;
                }
            }
        }
        m_newIcon.SetActive(isShowNew);
        // Label visibility doubles as the locked flag that OnClickCheckBox reads back, and
        // m_limitFlag's visibility stands for the limit state in the same way.
        m_unlockLabel.gameObject.SetActive(!unlock);
        m_limitFlag.SetActive(isLimit);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_checkBoxSprite.SetActive(Index != -1);
        m_ItemCtrl.gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickItem));
    }

    private void OnClickItem()
    {
        // The icon's visibility is the state here: once it is hidden, later clicks send nothing.
        if (m_newIcon.activeSelf)
        {
            m_newIcon.SetActive(false);
            Shark.CG_CancelMondayLuckDrawNewIcon_Ask _ask = new Shark.CG_CancelMondayLuckDrawNewIcon_Ask();
            _ask.ItemID = m_tab.ID;
            Shark.NetworkSystem.Instance.SendMessage(_ask);
        }
    }

    void OnClickCheckBox(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_TYPE.UI_OPEN_REWARD_PANEL, 1.0f);

        // A visible tick means this cell holds a slot. The panel clears that slot's id and shows
        // its placeholder, then the cell drops its index.
        if (m_checkBoxSprite.activeSelf)
        {
            m_panel.SetEmpty(m_Index);
            SetSelectActive(false);
            m_Index = -1;
        }
        else
        {
            // Limit is tested before lock, so a cell that is both limited and locked shows the
            // limit tip.
            if (m_limitFlag.activeSelf)
            {
                MessageTipManager.ShowTips(2011929);
            }
            else if (m_unlockLabel.gameObject.activeSelf)
            {
                MessageTipManager.ShowTips(2011928);
            }
            else
            {
                switch (m_RewardType)
                {
                    // The special group has a single slot, and it is refused with a tip while
                    // m_specialRewardId is set.
                    case 0://如果是特殊奖励
                        if (!(m_panel.m_specialRewardId == -1))
                        {
                            MessageTipManager.ShowTips(2011927);
                        }
                        else
                        {
                            SetSelectActive(true);
                            m_Index = 0;
                            m_panel.SetRollItem(m_Index, m_cItem);
                        }
                        break;
                    // A first-prize pick fills slot 1 before slot 2. With both ids set, the tip is
                    // shown and nothing changes.
                    case 1://如果是一等奖
                        if (m_panel.m_firstRewardId1 == -1)
                        {
                            SetSelectActive(true);
                            m_Index = 1;
                            m_panel.SetRollItem(m_Index, m_cItem);
                        }
                        else if (m_panel.m_firstRewardId2 == -1)
                        {
                            SetSelectActive(true);
                            m_Index = 2;
                            m_panel.SetRollItem(m_Index, m_cItem);
                        }
                        else
                        {
                            MessageTipManager.ShowTips(2011927);
                        }
                        break;
                }
            }

        }
    }

    void SetSelectActive(bool bActive)
    {
        // Guards against a missing sprite reference before toggling the tick.
        if (m_checkBoxSprite != null)
        {
            m_checkBoxSprite.SetActive(bActive);
        }
    }
}
