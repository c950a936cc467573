/*
 * Drives one slot in a list of equipment-ghost slots, one per equipment component, showing either
 * the equipped item or a placeholder name, a status line, a red point and a selection icon.
 * InitEquipGhostItem (both overloads) and UpdateItem read player data and set m_Type,
 * m_EquipComponent and m_EquipItem. Those three fields then steer SetSelectFalse's colours,
 * ItemBtnOnClick's action and UpdateRedPoint's checks. Slots talk to each other and to the panel
 * only through CEventManager events, and Awake must run before any init call because InitInspector
 * fills every widget field.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;

public class EquipGhostItem : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_ItemName;
    private UILabel m_ParamLabel;
    private UILabel m_LabNoEquipName;
    private GameObject m_RedPoint;
    private GameObject m_NoOpen;
    private GameObject m_CanOpen;
    private GameObject m_SelectIcon;
    private GameObject m_EffectRoot;

    private BoxCollider m_ItemBoxCollider;

    /// <summary>
    /// State picked by the init and update methods; it decides what a click does and which colours
    /// SetSelectFalse restores.
    /// </summary>
    private EEquipGhostStateType m_Type;
    private CItem m_EquipItem;
    /// <summary>
    /// Assigned only in the NoOpen branch once the unlock row is found, and read only when a NoOpen
    /// slot is clicked, to show its LimitDesc.
    /// </summary>
    private Tab_JuLingCSbase m_CopyScene;
    /// <summary>
    /// Stays -1 until an init or update call, and is exposed through Component.
    /// </summary>
    private int m_EquipComponent = -1;
    /// <summary>
    /// Computed once in InitVar and passed to every ChangeItem call that shows a real item;
    /// ResetVar puts it back to -1.
    /// </summary>
    private int m_BitNum = -1;

    /// <summary>
    /// Group name under which DoUpEffect creates effects, so that ResetVar can remove all of them
    /// at once.
    /// </summary>
    private string EFFECT_UP_WS = null;

    public int Component
    {
        get 
        {
            return m_EquipComponent;
        }
    }


    /// <summary>
    /// InitInspector must come first so the widgets exist, then InitVar sets the effect group and
    /// bit number, and the OnEnable call subscribes PlayEffect.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {
        // PlayEffect receives a component index and reacts only when it matches this slot.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateEquipGhostItem, PlayEffect);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateEquipGhostItem, PlayEffect);
    }
    public override void OnDestroy()
    {
        ResetVar();
    }
    private void InitInspector()
    {
        // Widgets are positional: the prefab's gameObject list must keep indexes 0 to 7 in this
        // order, and entry 0 also supplies the item collider.
        AttributeList attributeList = GetAttrList();
        List<GameObject> gameObjectList = attributeList.m_lstGameObj;
        m_ItemCtrl      = CheckAndAddComp<UIItemCtrl>(gameObjectList[0]);
        m_ItemName      = gameObjectList[1].GetComponent<UILabel>();
        m_ParamLabel    = gameObjectList[2].GetComponent<UILabel>();
        m_RedPoint      = gameObjectList[3];
        m_NoOpen        = gameObjectList[4];
        m_CanOpen       = gameObjectList[5];
        m_SelectIcon    = gameObjectList[6];
        m_EffectRoot    = gameObjectList[7];
        m_LabNoEquipName = attributeList.m_lstLabel[0];

        m_ItemBoxCollider = gameObjectList[0].GetComponent<BoxCollider>();
        // The first UI button of the prefab, not the item widget, routes clicks to ItemBtnOnClick.
        UIEventListener.Get(attributeList.m_lstUIButton[0].gameObject).onClick = ItemBtnOnClick;

    }

    private void InitVar()
    {
        EFFECT_UP_WS = "EFFECT_GHOST";
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11201);
    }

    /// <summary>
    /// Shows a known item, so the state is always Common and the component comes from the item's
    /// equip attribute table. The level row id is component * 10000 + level, so component 3 at
    /// level 12 reads row 30012. A negative level or a missing row returns early, which leaves the
    /// status label as it was and skips UpdateRedPoint.
    /// </summary>
    public void InitEquipGhostItem(CItem vItem)
    {
        m_EquipItem = vItem;
        m_EquipComponent = vItem.GetEquipAttrTab.Component;
        m_Type = EEquipGhostStateType.Type_Common;
        m_NoOpen.SetActive(false);
        m_CanOpen.SetActive(false);
        m_ItemBoxCollider.enabled = true;
        m_ItemCtrl.ChangeItem(m_EquipItem, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtn();
        SetName(true, m_EquipItem);
        int level = GameManager.gameManager.PlayerDataPool.EquipGhostData.GetGhostLevelByComponent(m_EquipComponent);
        if (level < 0) return;
        int dataIdx = m_EquipComponent * 10000 + level;
        Tab_EquipFuLingLevelUp equipFuLingLevelUp = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(dataIdx);
        if(equipFuLingLevelUp == null)
        {
            return;
        }

        m_ParamLabel.text = GetLevelString(equipFuLingLevelUp);

        UpdateRedPoint();
    }

    /// <summary>
    /// Only steps 1 to 9 produce text: each step maps to consecutive dictionary ids from 1662091,
    /// so step 1 reads 1662091 and step 9 reads 1662099. Any other step gives an empty string.
    /// </summary>
    public string GetLevelString(Tab_EquipFuLingLevelUp vData)
    {
        string strLevel = string.Empty;
        if (vData.Step > 0 && vData.Step <= 9)
        {
            var step = StrDictionary.GetClientDictionaryString(1662091 + vData.Step - 1);
            strLevel = StrDictionary.GetClientDictionaryString(1662421, step, vData.ShowLevel);
        }
        return strLevel;
    }

    /// <summary>
    /// Picks one of four states from player data. If the ghost is owned, the state is NoEquip when
    /// nothing is equipped and Common otherwise. If it is not owned, the level-1 row decides
    /// between CanOpen and NoOpen.
    /// </summary>
    public void InitEquipGhostItem(int nComponent)
    {
        m_EquipItem = null;
        m_EquipComponent = nComponent;
        m_NoOpen.SetActive(false);
        m_CanOpen.SetActive(false);
        // The item collider stays off unless the Common branch turns it back on.
        m_ItemBoxCollider.enabled = false;
        m_ItemCtrl.ChangeItem(null);
        CItem item = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(m_EquipComponent);

        bool isHaveGhost = GameManager.gameManager.PlayerDataPool.EquipGhostData.IsHaveGhost(m_EquipComponent);

        if (isHaveGhost)
        {
            if (item == null)
            {
                m_Type = EEquipGhostStateType.Type_NoEquip;
                SetName(false);
                m_ParamLabel.text = StrDictionary.GetClientDictionaryString(1662403);
                m_NoOpen.SetActive(true);
                if (m_RedPoint.activeSelf == true)
                {
                    m_RedPoint.SetActive(false);
                }
            }
            else
            {
                m_EquipItem = item;
                m_Type = EEquipGhostStateType.Type_Common;
                m_ItemBoxCollider.enabled = true;
                m_ItemCtrl.ChangeItem(m_EquipItem, m_BitNum);
                m_ItemCtrl.SetBtnOnClickNoneBtn();
                SetName(true, m_EquipItem);
                int level = GameManager.gameManager.PlayerDataPool.EquipGhostData.GetGhostLevelByComponent(m_EquipComponent);
                if (level < 0) return;
                int dataIdx = m_EquipComponent * 10000 + level;
                Tab_EquipFuLingLevelUp equipFuLingLevelUp = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(dataIdx);
                if (equipFuLingLevelUp == null)
                {
                    return;
                }

                m_ParamLabel.text = GetLevelString(equipFuLingLevelUp);
            }
        }
        else
        {
            // For a ghost not yet owned, its level-1 row (component * 10000 + 1, e.g. 50001 for
            // component 5) holds the unlock condition.
            int dataIdx = nComponent * 10000 + (int)1;
            Tab_EquipFuLingLevelUp equipFuLingLevelUp = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(dataIdx);
            if (equipFuLingLevelUp == null)
            {
                return;
            }
            bool unLock = EquipGhostData.IsUnLockFuLingLevel(equipFuLingLevelUp);

            if (unLock)
            {
                m_Type = EEquipGhostStateType.Type_CanOpen;
                m_CanOpen.SetActive(true);
                // A CanOpen slot shows the item's name when something is equipped, otherwise the
                // ghost's placeholder name.
                SetName(item != null, item);
                m_ParamLabel.text = StrDictionary.GetClientDictionaryString(1662404);
                if (m_RedPoint.activeSelf == false)
                {
                    m_RedPoint.SetActive(true);
                }
            }
            else
            {
                m_Type = EEquipGhostStateType.Type_NoOpen;
                m_NoOpen.SetActive(true);
                SetName(false);
                // UnlockId keys the table whose LimitDesc becomes both the status text and the
                // click tip.
                Tab_JuLingCSbase filterTable = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(equipFuLingLevelUp.UnlockId);
                if (filterTable == null)
                {
                    return;
                }
                m_CopyScene = filterTable;
                m_ParamLabel.text = filterTable.LimitDesc;
                if (m_RedPoint.activeSelf == true)
                {
                    m_RedPoint.SetActive(false);
                }
            }
        }
        // Any red point set above is overwritten here when this line is reached; the early returns
        // skip it and keep those values.
        UpdateRedPoint();
    }

    /// <summary>
    /// Refreshes the slot from the equip pack alone, so it only ever yields NoEquip or Common. In
    /// the Common case it also makes this slot the selected one.
    /// </summary>
    public void UpdateItem(int nComponent)
    {
        m_NoOpen.SetActive(false);
        m_CanOpen.SetActive(false);
        m_EquipComponent = nComponent;
        CItem item = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(m_EquipComponent);
        if (item == null)
        {
            m_Type = EEquipGhostStateType.Type_NoEquip;
            m_EquipItem = null;
            m_ItemBoxCollider.enabled = false;
            m_ItemCtrl.ChangeItem(null);
            SetName(false);
            m_ParamLabel.text = StrDictionary.GetClientDictionaryString(1662403);
            m_NoOpen.SetActive(true);
            if (m_RedPoint.activeSelf == true)
            {
                m_RedPoint.SetActive(false);
            }
        }
        else
        {
            m_EquipItem = item;
            m_Type = EEquipGhostStateType.Type_Common;
            m_ItemBoxCollider.enabled = true;
            m_ItemCtrl.ChangeItem(item, m_BitNum);
            m_ItemCtrl.SetBtnOnClickNoneBtn();
            SetName(true, m_EquipItem);
            int level = GameManager.gameManager.PlayerDataPool.EquipGhostData.GetGhostLevelByComponent(m_EquipComponent);
            if (level < 0) return;
            int dataIdx = m_EquipComponent * 10000 + level;
            Tab_EquipFuLingLevelUp equipFuLingLevelUp = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(dataIdx);
            if (equipFuLingLevelUp == null)
            {
                return;
            }

            m_ParamLabel.text = GetLevelString(equipFuLingLevelUp);
            // Other slots are told to deselect before this one shows its select icon.
            CEventManager.Instance.FireEvent(EEventType.Event_SetEquipGhostSelectAllFalse);
            SetSelectTrue();
        }
        UpdateRedPoint();
    }

    /// <summary>
    /// Callers pass true only together with a non-null item, because the item is dereferenced for
    /// its name and quality.
    /// </summary>
    private void SetName(bool isEquiped,CItem m_Item = null)
    {
        if(isEquiped)
        {
            m_ItemName.SetLabel(m_Item.GetName());
            string colorStr = Utils.GetItemNameColor(m_Item.GetQuality());
            m_ItemName.color = Utils.GetColorByString(colorStr);
            m_LabNoEquipName.SetLabel(string.Empty);
        }
        else
        {
            m_LabNoEquipName.SetLabel(GetGhostName(m_EquipComponent));
            m_ItemName.SetLabel(string.Empty);
        }
      
    }

    /// <summary>
    /// Appends a per-component suffix to a common prefix: components 0 to 7 use ids 1662406 to
    /// 1662413 in order, and any other value gets the prefix alone.
    /// </summary>
    private string GetGhostName(int nComponent)
    {
        string name = StrDictionary.GetClientDictionaryString(1662405);
        switch (nComponent)
        {
            case 0:
                name += StrDictionary.GetClientDictionaryString(1662406);
                break;
            case 1:
                name += StrDictionary.GetClientDictionaryString(1662407);
                break;
            case 2:
                name += StrDictionary.GetClientDictionaryString(1662408);
                break;
            case 3:
                name += StrDictionary.GetClientDictionaryString(1662409);
                break;
            case 4:
                name += StrDictionary.GetClientDictionaryString(1662410);
                break;
            case 5:
                name += StrDictionary.GetClientDictionaryString(1662411);
                break;
            case 6:
                name += StrDictionary.GetClientDictionaryString(1662412);
                break;
            case 7:
                name += StrDictionary.GetClientDictionaryString(1662413);
                break;
        }
        return name;
    }

    /// <summary>
    /// Hides the select icon and restores label colours for the current state. A Common slot
    /// recolours only its status label and only when it holds an item.
    /// </summary>
    public void SetSelectFalse()
    {
        if ( m_SelectIcon.activeSelf == true )
        {
            m_SelectIcon.SetActive(false);
        }
        
        if (m_Type == EEquipGhostStateType.Type_CanOpen)
        {
            m_LabNoEquipName.color = Utils.GetColorByString("4E3831");
            m_ParamLabel.color = Utils.GetColorByString("6C6C6C");
        }
        else if (m_Type == EEquipGhostStateType.Type_NoOpen || m_Type == EEquipGhostStateType.Type_NoEquip)
        {
            m_LabNoEquipName.color = Utils.GetColorByString("4E3831");
            m_ParamLabel.color = Utils.GetColorByString("F93F4C");
        }
        else
        {
            if (m_EquipItem != null)
            {
                m_ParamLabel.color = Utils.GetColorByString("4E3831");
            }        
        }
    }

    public void SetSelectTrue()
    {
        if ( m_SelectIcon.activeSelf == false )
        {
            m_SelectIcon.SetActive(true);
        }
    }

    /// <summary>
    /// The event is broadcast to every slot, so the component check makes only the matching slot
    /// play the effect.
    /// </summary>
    public void PlayEffect(int nComponent)
    {
        if (m_EquipComponent == nComponent)
            DoUpEffect(m_EffectRoot, "WS_UI_xilian_07", 2000);
    }

    /// <summary>
    /// The slot is red when the ghost can be opened or levelled up. Only a selected slot forwards
    /// the level-up flag, so the panel's level-up red point follows the current selection.
    /// </summary>
    public void UpdateRedPoint()
    {
        bool isEquipGhostRed = EquipGhostData.CheckEquipGhostCanOpen(m_EquipComponent);
       
        bool isGhostLevelUpRed = EquipGhostData.CheckFuLingLevelUp(m_EquipComponent);

        
        m_RedPoint.SetActive((isEquipGhostRed || isGhostLevelUpRed));
        if (m_SelectIcon.activeSelf == true)
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGhostLevelUpRedPoint, isGhostLevelUpRed);
        }
    }

    public bool IsRedPoint()
    {
        return m_RedPoint.activeSelf;
    }

    /// <summary>
    /// Plays a sound and then acts on the state: CanOpen sends an open request, NoOpen shows the
    /// unlock condition, NoEquip shows a tip and Common does nothing extra. Every state then
    /// announces this slot as current, deselects the others, updates the level-up red point and
    /// selects itself.
    /// </summary>
    public void ItemBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The message is built on every click but sent only in the CanOpen case, with OptType 0
        // and the component as Param.
        CG_EquipGhost_Ask msg = new CG_EquipGhost_Ask();
        switch(m_Type)
        {
            case EEquipGhostStateType.Type_Common:
                break;
            case EEquipGhostStateType.Type_NoOpen:
                if(m_CopyScene != null)
                {
                    MessageTipManager.ShowTips(2003180, m_CopyScene.LimitDesc);
                }
                break;
            case EEquipGhostStateType.Type_CanOpen:
                msg.OptType = 0;
                msg.Param = m_EquipComponent;
                NetworkSystem.Instance.SendMessage(msg);
                break;
            case EEquipGhostStateType.Type_NoEquip:
                MessageTipManager.ShowTips(1662415);
                break;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurGhost, m_EquipComponent);
        CEventManager.Instance.FireEvent(EEventType.Event_SetEquipGhostSelectAllFalse, null);
        bool isEquipGhostRed = EquipGhostData.CheckEquipGhostCanOpen(m_EquipComponent);

        bool isGhostLevelUpRed = EquipGhostData.CheckFuLingLevelUp(m_EquipComponent);

        // While the open red point applies, the level-up flag is forced to false: a slot that can
        // open and level up sends false, and one that can only level up sends true.
        if (!isEquipGhostRed)
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGhostLevelUpRedPoint, isGhostLevelUpRed);
        }
        else
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGhostLevelUpRedPoint, false);
        }

        SetSelectTrue();
    }

    //首次点击直接打开详情,为了避免删除再添加物品产生的歧义,还是保留该函数
    public void FirstClick()
    {
        // Repeats the selection part of ItemBtnOnClick without the sound and without the
        // state-specific action.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurGhost, m_EquipComponent);
        CEventManager.Instance.FireEvent(EEventType.Event_SetEquipGhostSelectAllFalse, null);
        bool isEquipGhostRed = EquipGhostData.CheckEquipGhostCanOpen(m_EquipComponent);

        bool isGhostLevelUpRed = EquipGhostData.CheckFuLingLevelUp(m_EquipComponent);

        if (!isEquipGhostRed)
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGhostLevelUpRedPoint, isGhostLevelUpRed);
        }
        else
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGhostLevelUpRedPoint, false);
        }

        SetSelectTrue();
    }

    /// <summary>
    /// Selects this slot without announcing it as the current ghost or updating red points.
    /// </summary>
    public void SetSelect()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_SetEquipGhostSelectAllFalse, null);
        SetSelectTrue();
    }
    /// <summary>
    /// Builds the path "WSUIeffect/" + name, attaches the effect under go in the EFFECT_UP_WS group
    /// and passes time through to the effect manager.
    /// </summary>
    private void DoUpEffect(GameObject go, string name, int time = 2000)
    {
        StringBuilder sb = new StringBuilder();
        sb.Remove(0, sb.Length);
        sb.Append("WSUIeffect/").Append(name);
        EffectManager.Instance.CreateEffect(sb.ToString(), go, 0, EFFECT_UP_WS, time);
    }

    /// <summary>
    /// Effects are removed by group before the group name is cleared, since after that the name can
    /// no longer identify them.
    /// </summary>
    private void ResetVar()
    {
        EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS);
        EFFECT_UP_WS = null;
        m_BitNum = -1;
    }
}
