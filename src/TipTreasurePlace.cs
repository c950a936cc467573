/*
 * Shows treasure boxes that unlock at a point target, and a popup for claiming a box's reward.
 * TreasurePlaceBoxItem works out each box's state from the player's point mission value and a bit
 * record for the current layer. When an unlocked, unclaimed box is clicked, it shows the
 * TipTreasurePlace UI and fires Event_InitTipTreasurtePlace with the box data from the show
 * callback. TipTreasurePlace listens for that event while enabled and lays out either one reward
 * or a choice of two. When the claim button is pressed, it sends a CG_TreasurePlace_Ask with the
 * box ID and the chosen index.
 */
using Games.GlobeDefine;
using Games.Item;
using System;
using UnityEngine;

/// <summary>
/// Popup for claiming one treasure box; m_Index holds the chosen reward in the two-item layout.
/// </summary>
public class TipTreasurePlace : ComponentBase
{
    /// <summary>
    /// -1 means nothing is chosen; it is reset for every new box, so a choice never carries over.
    /// </summary>
    private int m_Index = -1;
    private GameObject m_OneObj;
    private GameObject m_TwoObj;
    private UIItemCtrl m_Item0;
    private UIItemCtrl m_Item1;
    private UIItemCtrl m_Item2;
    private Shark.Tab_SYHCangBaoHuiAward m_Data;
    private AttributeList list;

    #region 注册 只能在此添加事件的处理函数的调用
    public override void OnEnable()
    {
        // The handler is registered only while the popup is enabled, so the event has to be fired
        // after the popup is shown.
        CEventManager.Instance.RegisterEvent<Shark.Tab_SYHCangBaoHuiAward>(EEventType.Event_InitTipTreasurtePlace, InitTipTreasurtePlace);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Shark.Tab_SYHCangBaoHuiAward>(EEventType.Event_InitTipTreasurtePlace, InitTipTreasurtePlace);
    }
    public override void OnDestroy()
    {
        // Unregisters on destroy as well as on disable.
        OnDisable();
    }
    #endregion
    private void InitAttr()
    {
        // Runs once; a non-null list means the slots have already been read.
        if (list != null)
            return;
        list = GetAttrList();
        m_OneObj = list.m_lstGameObj[0];
        m_TwoObj = list.m_lstGameObj[1];

        m_Item0 = list.m_lstGameObj[2].CheckAndAddComp<UIItemCtrl>();
        m_Item1 = list.m_lstGameObj[3].CheckAndAddComp<UIItemCtrl>();
        m_Item2 = list.m_lstGameObj[4].CheckAndAddComp<UIItemCtrl>();

        // Buttons 0 and 2 both close the popup, and button 1 claims.
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(GetBtnOnClick));
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
    }

    private void InitTipTreasurtePlace(Shark.Tab_SYHCangBaoHuiAward vData)
    {
        m_Index = -1;
        m_Data = vData;
        Shark.Tab_SYHBonusByStage SYHBonusByState = Shark.DataInstance<Shark.Tab_SYHBonusByStage>.Instance.GetDataById(m_Data.BounuID);
        if (SYHBonusByState != null)
        {
            // A second item ID of -1 means the box has a single reward, shown in the one-item
            // layout with m_Item0. Otherwise both rewards are shown as a choice with m_Item1 and
            // m_Item2.
            if (SYHBonusByState.ItemIDList[1] == -1)
            {
                // Each layout hides the other layout root, so only the one for this box stays
                // active.
                m_TwoObj.SetActive(false);
                m_OneObj.SetActive(true);
                CItem item = new CItem();
                item.ItemId = SYHBonusByState.ItemIDList[0];
                item.ItemCount = SYHBonusByState.ItemNumList[0];
                item.BindFlag = true;
                m_Item0.ChangeItem(item);
                m_Item0.m_ShowGetPath = false;
                m_Item0.SetShowGetWay(false);
            }
            else
            {
                m_OneObj.SetActive(false);
                m_TwoObj.SetActive(true);
                CItem item = new CItem();
                item.ItemId = SYHBonusByState.ItemIDList[0];
                item.ItemCount = SYHBonusByState.ItemNumList[0];
                item.BindFlag = true;
                m_Item1.ChangeItem(item);
                m_Item1.m_ShowGetPath = false;
                m_Item1.SetShowGetWay(false);

                CItem item2 = new CItem();
                item2.ItemId = SYHBonusByState.ItemIDList[1];
                item2.ItemCount = SYHBonusByState.ItemNumList[1];
                item2.BindFlag = true;
                m_Item2.ChangeItem(item2);
                m_Item2.m_ShowGetPath = false;
                m_Item2.SetShowGetWay(false);
            }
        }
    }

    /// <summary>
    /// Chooses the first of the two rewards; clicking it again while it is selected runs the item's
    /// own click action. The two items' selection states are kept opposite.
    /// </summary>
    public void Item1BtnOnClick()
    {
        m_Index = 0;
        if (m_Item1.IsSelect)
        {
            m_Item1.BtnOnClick();
        }
        m_Item1.SetSelect(true);
        m_Item2.SetSelect(false);
    }

    /// <summary>
    /// Same as Item1BtnOnClick for the second reward, with index 1.
    /// </summary>
    public void Iten2BtnOnClick()
    {
        m_Index = 1;
        if (m_Item2.IsSelect)
        {
            m_Item2.BtnOnClick();
        }
        m_Item1.SetSelect(false);
        m_Item2.SetSelect(true);
    }

    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIList.eUIName.TipTreasurePlace);
    }

    public void GetBtnOnClick()
    {
        Shark.CG_TreasurePlace_Ask msg = new Shark.CG_TreasurePlace_Ask();
        msg.OptType = 0;
        msg.BoxId = m_Data.ID;
        // The active layout decides the index. The two-item layout needs a choice and shows tip
        // 1662052 without one, while the one-item layout always sends index 0. The popup closes
        // only after a message is sent.
        if (m_TwoObj.activeSelf)
        {
            if (m_Index == -1)
            {
                MessageTipManager.ShowTips(1662052);
                return;
            }
            else
            {
                msg.Index = m_Index;
                Shark.NetworkSystem.Instance.SendMessage(msg);
                CloseUIBtnOnClick();
            }
        }
        else
        {
            msg.Index = 0;
            Shark.NetworkSystem.Instance.SendMessage(msg);
            CloseUIBtnOnClick();
        }
    }
}

/// <summary>
/// One box in the treasure list; Awake finds its view objects by child name, so the prefab's child
/// names must match.
/// </summary>
public class TreasurePlaceBoxItem : ComponentBase
{

    public GameObject m_Box_Normal;
    public GameObject m_Box_NoOpen;
    public GameObject m_Box_Done;
    public GameObject m_DoneIcon;
    public GameObject m_GiftBg_Open;
    public GameObject m_GiftBg_NoOpen;
    public UIGrid m_GiftGrid;
    public GameObject m_OrObj;
    public UILabel m_MissionLimit;
    public GameObject m_OpenLine;
    public GameObject m_NoOpenLine;
    bool m_bIsDouble = false;
    public GameObject m_DoneEffect;

    /// <summary>
    /// Box row data, set by InitItem and reused by UpdateItem, IsPointEnough and the click handler.
    /// </summary>
    Shark.Tab_SYHCangBaoHuiAward m_Data;

    public override void Awake()
    {
        m_Box_Normal = transform.Find("Box_Normal").gameObject;
        m_Box_NoOpen = transform.Find("Box_NoOpen").gameObject;
        m_Box_Done = transform.Find("Box_Done").gameObject;
        m_DoneIcon = transform.Find("DoneIcon").gameObject;
        m_GiftBg_Open = transform.Find("GiftBg_Open").gameObject;
        m_GiftBg_NoOpen = transform.Find("GiftBg_NoOpen").gameObject;
        m_GiftGrid = transform.Find("GiftGrid").GetComponent<UIGrid>();
        m_OrObj = transform.Find("Or").gameObject;
        m_MissionLimit = transform.Find("MissionLimit").GetComponent<UILabel>();
        m_OpenLine = transform.Find("OpenLine").gameObject;
        m_NoOpenLine = transform.Find("NoOpenLine").gameObject;
        m_DoneEffect = transform.Find("DoneEffect").gameObject;
    }

    public void InitItem(Shark.Tab_SYHCangBaoHuiAward vData)
    {
        m_Data = vData;
        // Every state object is hidden first, so each call shows only the set for the current
        // state.
        m_Box_Normal.SetActive(false);
        m_Box_Done.SetActive(false);
        m_Box_NoOpen.SetActive(false);
        m_GiftBg_Open.SetActive(false);
        m_GiftBg_NoOpen.SetActive(false);
        m_OpenLine.SetActive(false);
        m_NoOpenLine.SetActive(false);

        // Adds a copy of m_DoneEffect under the normal box only while that box has exactly one
        // child, so repeated calls through UpdateItem add it once.
        if (m_Box_Normal.transform.childCount == 1)
        {
            NGUITools.AddChild(m_Box_Normal, m_DoneEffect);
        }

        // Points reached and already recorded shows the opened box and done icon with no text.
        // Points reached but not recorded shows the normal box with text 1662053. Points short
        // shows the locked box with a text built around TargetPoint.
        if (IsPointEnough())
        {
            if (IsHaveGot())
            {
                m_GiftBg_Open.SetActive(true);
                m_Box_Done.SetActive(true);
                m_DoneIcon.SetActive(true);
                m_OpenLine.SetActive(true);
                m_MissionLimit.text = string.Empty;
            }
            else
            {
                m_GiftBg_Open.SetActive(true);
                m_Box_Normal.SetActive(true);
                m_OpenLine.SetActive(true);
                m_MissionLimit.text = StrDictionary.GetClientDictionaryString(1662053);
            }
        }
        else
        {
            m_GiftBg_NoOpen.SetActive(true);
            m_NoOpenLine.SetActive(true);
            m_Box_NoOpen.SetActive(true);
            m_MissionLimit.text = StrDictionary.GetClientDictionaryString(1662054) + m_Data.TargetPoint + StrDictionary.GetClientDictionaryString(1662055);
        }
        Shark.Tab_SYHBonusByStage SYHBonusByState = Shark.DataInstance<Shark.Tab_SYHBonusByStage>.Instance.GetDataById(m_Data.BounuID);
        if (SYHBonusByState != null)
        {
            // The "or" marker shows only when a second reward exists.
            if (SYHBonusByState.ItemIDList[1] == -1)
            {
                m_OrObj.SetActive(false);
            }
            else
            {
                m_OrObj.SetActive(true);
            }
            Transform itemTrans = m_GiftGrid.transform;
            // The grid's first two children are the two reward slots; a slot whose ID is -1 is
            // hidden.
            for (int i = 0; i < 2; i++)
            {
                int ItemID = SYHBonusByState.ItemIDList[i];
                int ItemCount = SYHBonusByState.ItemNumList[i];
                if (ItemID != -1)
                {
                    CItem item = new CItem();
                    item.ItemId = ItemID;
                    item.ItemCount = ItemCount;
                    item.BindFlag = true;
                    UIItemCtrl itemCtrl = itemTrans.GetChild(i).gameObject.CheckAndAddComp<UIItemCtrl>();
                    itemCtrl.ChangeItem(item);
                    itemCtrl.SetShowGetWay(false);
                    itemCtrl.m_ShowGetPath = false;
                }
                else
                {
                    itemTrans.GetChild(i).gameObject.SetActive(false);
                }
            }
            m_GiftGrid.Reposition();
        }
    }

    public void UpdateItem()
    {
        // Does nothing until InitItem has set the data.
        if (m_Data != null)
        {
            InitItem(m_Data);
        }
    }

    private bool IsPointEnough()
    {
        bool retFlg = false;
        int nCurPoint = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)Shark.EMissionDataId.MDI_CangBaoHuiPoint);
        // Reaching the target counts: 300 points against a target of 300 is enough.
        if (nCurPoint >= m_Data.TargetPoint)
        {
            retFlg = true;
        }
        return retFlg;
    }

    private bool IsHaveGot()
    {
        // Either of two adjacent bits counts as got: with GetIndex 2, bits 2 and 3 (masks 4 and 8)
        // are tested, so a record of 8 still returns true.
        bool bIsHaveCanPickUp = GetTreasureRecord(m_Data.GetIndex);

        bool bIsHaveGot = GetTreasureRecord(m_Data.GetIndex + 1);

        return bIsHaveCanPickUp || bIsHaveGot;
    }

    public bool GetTreasureRecord(int Index)
    {
        // The bit record is read from the mission data slot for the player's current layer.
        int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)Shark.EMissionDataId.MDI_CurLayer);
        int Records = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)GetLayerState(nLayer));
        if ((Records & (1 << Index)) == 0)
        {
            return false;
        }
        return true;
    }

    public Shark.EMissionDataId GetLayerState(int nLayer)
    {
        Shark.EMissionDataId id = Shark.EMissionDataId.eMDI_NULL;
        // Layers 0 to 3 map to their record slots, and any other layer gives eMDI_NULL.
        switch (nLayer)
        {
            case 0:
                id = Shark.EMissionDataId.MDI_GetTreaureLayerOne;
                break;
            case 1:
                id = Shark.EMissionDataId.MDI_GetTreaureLayerTwo;
                break;
            case 2:
                id = Shark.EMissionDataId.MDI_GetTreaureLayerThree;
                break;
            case 3:
                id = Shark.EMissionDataId.MDI_GetTreaureLayerFour;
                break;
            default:
                break;
        }
        return id;
    }

    public void ItemBtnOnClick()
    {
        // The sound plays on every click, whatever the box state.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (IsPointEnough())
        {
            // A box that is already recorded ignores clicks.
            if (IsHaveGot())
            {
                return;
            }
            // The event is fired from the show callback, so TipTreasurePlace has registered its
            // handler in OnEnable before the box data arrives.
            UIManager.ShowUI(UIList.eUIName.TipTreasurePlace, (bSync, vParam) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_InitTipTreasurtePlace, m_Data);
            });
        }
        else
        {
            // A locked box shows tip 160012 formatted with its target point.
            string temp = StrDictionary.GetClientDictionaryString(160012, m_Data.TargetPoint);
            MessageTipManager.ShowTips(temp);
        }
    }
}
