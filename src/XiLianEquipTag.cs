/*
 * Shows one equipment slot in the refine panel and works out which of four states it is in from
 * the equipped item, the player level and an unlock bitmask: 1 unlocked, 2 can be unlocked, 3
 * locked by level, 4 no item. Init sets the state, markers, labels and silhouette.
 * OnClickSelectEquip then uses that state to fire Event_UpdateXiLianEquip, send an unlock request,
 * or show the required level. UpdateRedPoint reads the same markers to decide whether the red
 * point shows. SetActive and SetUnActive swap the selected and unselected backgrounds.
 */
using System;
using Games.Item;
using Shark;
using UnityEngine;

// 装备洗练界面的选择角色装备标签
public class XiLianEquipTag : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private GameObject m_Open;
    private GameObject m_CanOpen;
    private GameObject m_NoOpen;
    private GameObject m_NoEquip;
    private GameObject m_Active;
    private GameObject m_UnActive;
    private UILabel m_ItemState;
    private UILabel m_ItemType;
    private GameObject m_Effect;
    private GameObject RedPoint;
    private UILabel m_itemName;
    private UILabel m_openItemName;
    private UILabel m_NoOpenItemType;
    private UISprite m_EmptyBg;

    public int nStarNum;

    // 显示的装备
    public CItem vEquipItem;
    // 当前状态
    private int nState;
    // 对应位置
    public int EquipPoint;

    public int nIndex;

    private bool bMark = false;

    // 属性集合
    private AttributeList m_AttriList;

    /// <summary>
    /// Computed once in Awake and passed to ChangeItem each time an item is shown.
    /// </summary>
    private int m_BitNum;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(10300);

        InitAttr();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Also resets the background to the unselected look through OnDisable.
        OnDisable();
    }

    public override void OnDisable()
    {
        // Disabling the tag always returns it to the unselected look.
        SetUnActive();
    }

    // 初始化属性
    private void InitAttr()
    {
        // 获取属性集合
        m_AttriList = GetAttrList();
        // 初始化属性
        m_Open = transform.Find("ItemStateSprite/Open").gameObject;
        m_CanOpen = transform.Find("ItemStateSprite/CanOpen").gameObject;
        m_NoOpen = transform.Find("ItemStateSprite/NoOpen").gameObject;
        m_NoEquip = transform.Find("ItemStateSprite/NoEquip").gameObject;
        m_Active = transform.Find("Panel/ActivityBg").gameObject;
        m_UnActive = transform.Find("Panel/NoActivityBg").gameObject;
        m_Effect = transform.Find("ItemInfo/Effect").gameObject;
        RedPoint = transform.Find("ItemStateSprite/RedPoint").gameObject;
        nStarNum = 0;
        nState = 0;
        EquipPoint = 0;
        nIndex = 0;
        // The attribute list order matters: game object 0 is the item control, and labels 0 to 4
        // are the state, type, name, open name and locked type. Sprite 0 is the empty background,
        // and button 0 selects the tag.
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[0]);
        m_ItemState = m_AttriList.m_lstLabel[0];
        m_ItemType = m_AttriList.m_lstLabel[1];
        m_itemName = m_AttriList.m_lstLabel[2];
        m_openItemName = m_AttriList.m_lstLabel[3];
        m_NoOpenItemType = m_AttriList.m_lstLabel[4];
        m_EmptyBg = m_AttriList.m_lstSprite[0];
        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickSelectEquip));
    }

    public void Init(CItem vItem, int nEquipPoint, int StarNum, int Index)
    {
        // Init may run before Awake, so the parts are looked up here if needed.
        if (m_AttriList == null)
        {
            InitAttr();
        }

        nIndex = Index;
        RedPoint.SetActive(false);
        EquipPoint = nEquipPoint;
        nStarNum = StarNum;
        // No item gives state 4, with only the no-equip marker shown; the type label joins a fixed
        // prefix with the slot name string at 2003220 plus the slot.
        if (vItem == null) // 铜锁状态
        {
            nState = 4; //铜锁状态
            m_Open.SetActive(false);
            m_CanOpen.SetActive(false);
            m_NoOpen.SetActive(false);
            m_NoEquip.SetActive(true);
            m_ItemCtrl.gameObject.SetActive(false);
            var itemName = StrDictionary.GetClientDictionaryString(2003220 + nEquipPoint);
            m_ItemState.text = StrDictionary.GetClientDictionaryString(9120);
            m_ItemType.text = StrDictionary.GetClientDictionaryString(2003248) + itemName;
        }
        else // 有装备
        {
            // 查找开启装备的条件
            Tab_FunctionBase vTableNew = DataInstance<Tab_FunctionBase>.Instance.GetDataById(
                nEquipPoint + 71);
            // The unlock row is looked up at slot + 71, so slot 3 reads row 74. Without that row
            // the method returns early, and the state, markers and silhouette keep their earlier
            // values.
            if (vTableNew == null)
            {
                return;
            }

            // level is true once the player's level reaches UnlockParam; open reads this slot's
            // bit in the unlock mask.
            vEquipItem = vItem;
            // 装备角色等级是否达到开启条件
            var level = vTableNew.UnlockParam <= GameManager.gameManager.PlayerDataPool.AttrData.Level;
            // 装备洗练位置是否已经解锁
            var open = BitOperator.GetBitFlag(
                GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                        EMissionDataId.EMDI_Equip_XiLianPosInfo
                    ),
                nEquipPoint
            );
            m_ItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.ChangeItem(vItem, m_BitNum);
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            //显示名字
            m_openItemName.text = vItem.GetName();
            var nameColor = Utils.GetItemNameColor(vItem.GetQuality());
            m_openItemName.color = Utils.GetColorByString(nameColor);

            // The unlock bit is checked first; the level only matters for slots not yet unlocked.
            if (open)
            // 已经打开，可以点击选择
            {
                nState = 1; //已开启
                m_Open.SetActive(true);
                m_CanOpen.SetActive(false);
                m_NoOpen.SetActive(false);
                m_NoEquip.SetActive(false);
                m_ItemCtrl.gameObject.SetActive(true);
                UpdateRedPoint();
                // 获取已洗练属性个数
                var nNum = 0;
                // Refine values for all slots share one list with a stride of 11, so slot 2 reads
                // indices 2, 13, 24 and so on. Entries other than -1 count as refined attributes.
                for (var i = EquipPoint; i < GameManager.Instance.PlayerDataPool.EquipXiLianAttrAndValue.Count; i += 11)
                {
                    if (GameManager.Instance.PlayerDataPool.EquipXiLianAttrAndValue[i] != -1L)
                        // 有属性
                        nNum++;
                }

                m_ItemState.text = StrDictionary.GetClientDictionaryString(9108, nNum);
            }
            // 可以开启
            else if (level)
            {
                // Level reached but slot not unlocked gives state 2; clicking then sends the
                // unlock request.
                nState = 2;
                m_Open.SetActive(false);
                m_CanOpen.SetActive(true);
                m_NoOpen.SetActive(false);
                m_NoEquip.SetActive(false);
                m_ItemCtrl.gameObject.SetActive(true);
                // 注意名字也需显示
                m_ItemState.text = StrDictionary.GetClientDictionaryString(9102);
                m_itemName.text = vItem.GetName();
                UpdateRedPoint();
            }
            else
            {
                // Level not reached gives state 3, and the text shows the required level.
                nState = 3; //未开启
                m_Open.SetActive(false);
                m_CanOpen.SetActive(false);
                m_NoOpen.SetActive(true);
                m_NoEquip.SetActive(false);
                m_ItemCtrl.gameObject.SetActive(true);
                m_ItemState.text = StrDictionary.GetClientDictionaryString(9119, vTableNew.UnlockParam);
                var itemName = StrDictionary.GetClientDictionaryString(2003220 + nEquipPoint);
                m_NoOpenItemType.text = StrDictionary.GetClientDictionaryString(2003248) + itemName;
            }
        }

        // 设置装备底图的状态
        SetItemEmptyBg(nEquipPoint);
    }

    private void SetItemEmptyBg(int nEquipPoint)
    {
        // With no empty-background sprite there is nothing to update.
        if (m_EmptyBg == null)
        {
        }
        else if (m_Open.activeSelf)
        {
            // An unlocked slot shows only the item, without a silhouette.
            m_EmptyBg.gameObject.SetActive(false);
        }
        else
        {
            m_EmptyBg.gameObject.SetActive(true);
            var spriteName = "";
            // Both ring slots share one silhouette; a slot not listed here gets an empty sprite
            // name.
            switch (nEquipPoint)
            {
                case (int)EEquipPos.EP_Weapon_Main:
                    spriteName = "equip_silhouette_mainWeapon";
                    break;
                case (int)EEquipPos.EP_Weapon_Coat:
                    spriteName = "equip_silhouette_cloth";
                    break;
                case (int)EEquipPos.EP_Weapon_Necklace:
                    spriteName = "equip_silhouette_neckLace";
                    break;
                case (int)EEquipPos.EP_Weapon_Sub:
                    spriteName = "equip_silhouette_subWeapon";
                    break;
                case (int)EEquipPos.EP_Weapon_Glove:
                    spriteName = "equip_silhouette_hand";
                    break;
                case (int)EEquipPos.EP_Weapon_Pants:
                    spriteName = "equip_silhouette_pants";
                    break;
                case (int)EEquipPos.EP_Weapon_Girdle:
                    spriteName = "equip_silhouette_belt";
                    break;
                case (int)EEquipPos.EP_Weapon_Shol:
                    spriteName = "equip_silhouette_shoe";
                    break;
                case (int)EEquipPos.EP_Weapon_LRing:
                case (int)EEquipPos.EP_Weapon_RRing:
                    spriteName = "equip_silhouette_ring";
                    break;
                case (int)EEquipPos.EP_Weapon_HuFu:
                    spriteName = "equip_silhouette_guard";
                    break;
            }

            m_EmptyBg.spriteName = spriteName;
        }
    }

    // 解锁信息
    public void OnClickLock()
    {
        // 查找开启装备的条件
        var vTableNew = DataInstance<Tab_FunctionBase>.Instance.GetDataById(
            EquipPoint + 71);
        // Shows the unlock level as a tip; with no table row, nothing is shown.
        if (vTableNew != null)
        {
            MessageTipManager.ShowTips(9111, vTableNew.UnlockParam);
        }
    }

    // 解锁装备
    public void OnClickCanUnLock()
    {
        CG_OpenEquipXiLian_Ask vMsg = new CG_OpenEquipXiLian_Ask();

        vMsg.OpenPoint = EquipPoint;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    // 设置已选择
    public void OnClickSelectEquip()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // When this tag is already selected, only state 2 continues. Clicking a selected slot
        // again does not re-fire the selection, but it can still request the unlock.
        if (m_Active.activeSelf)
        {
            if (nState != 2)
            {
                return;
            }
        }

        // States 1 and 4 select the slot, state 2 asks to unlock, and state 3 shows the required
        // level.
        if (nState == 1 || nState == 4)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateXiLianEquip, EquipPoint, nState);
        }
        else if (nState == 2)
        {
            OnClickCanUnLock();
        }
        else
        {
            OnClickLock();
        }
    }

    public void SelectEquip()
    {
        // Fires the selection without the click checks or the sound, whatever the state.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateXiLianEquip, EquipPoint, nState);
    }

    public void SetActive()
    {
        m_Active.SetActive(true);
        m_UnActive.SetActive(false);
    }

    public void SetUnActive()
    {
        m_Active.SetActive(false);
        m_UnActive.SetActive(true);
    }

    public void SetOpenEffect()
    {
        m_Effect.SetActive(true);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xilian_07", m_Effect, 0, "XilianEffect", -1, null, false);
    }

    public void SetCloseEffect()
    {
        m_Effect.SetActive(false);
    }

    public void UpdateRedPoint()
    {
        // Locked or empty slots are skipped, so the point keeps its value, which Init sets to
        // false.
        if (m_NoOpen.activeSelf || m_NoEquip.activeSelf)
        {
            return;
        }

        if (m_CanOpen.activeSelf)
        {
            // A slot that can be unlocked always shows the red point.
            RedPoint.SetActive(true);
        }
        else
        {
            var nHaveAttrNum = 0; // 洗了几个属性
            var nMask = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                EMissionDataId.EMDI_Affirm_EquipIndex_Front + EquipPoint);
            // Counts the set bits among bits 0 to 3 of the slot's affirm mask; that count selects
            // the refine table row, so a mask of 0b0101 gives row 2.
            for (var i = 0; i < 4; i++)
            {
                if (BitOperator.GetBitFlag(nMask, i))
                {
                    nHaveAttrNum++;
                }
            }

            // 是否有对应的洗练等级
            var table = DataInstance<Tab_EquipRecast>.Instance.GetDataById(nHaveAttrNum);
            if (table != null)
            {
                // 资源是否充足
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(table.MustItemId) >=
                    table.MustItemNum || 
                    GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Equip_ChangeCount_Daily) % 100 >
                    0 || nState == 2)
                {
                    // Shown when the backpack holds enough of the required item, the last two
                    // digits of the daily value are non-zero, or the state is 2.
                    RedPoint.SetActive(true);
                }
                else
                    // 还没到时间？
                {
                    // 获取可用洗练次数
                    int nCurrTime = GameManager.gameManager.MissionManager.Missions
                        .GetMissionDataById(EMissionDataId.EMDI_Equip_ChangeCount_Daily);
                    // The daily value packs a time value in value / 100 and a count in value %
                    // 100; reaching here means the count is 0. If CheckRefreshTime returns a
                    // different time value, the count is taken as 3. For example, 4500 gives time
                    // 45, and a returned 46 gives 3, so the point shows.
                    int nChangeTime = nCurrTime / 100;
                    int nTime = Shark.TimeCheckHelp.CheckRefreshTime(nChangeTime, ERefreshType.ERT_Day);
                    int nNum = 0;
                    if (nChangeTime != nTime)
                    {
                        nNum = 3;
                    }
                    else
                    {
                        nNum = nCurrTime % 100;
                    }
                    if (nNum > 0)
                    {
                        RedPoint.SetActive(true);
                    }
                    else
                    {
                        RedPoint.SetActive(false);
                    }
                }
            }
        }
    }
}
