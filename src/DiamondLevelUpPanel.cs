/*
 * Shows a slot's inlaid gem beside its next-level gem, with both property lists, the upgrade cost
 * and a level-up button, and sends the level-up request for that equipment slot. Init stores the
 * equipment and slot, then SetDiamondInfo fills both sides from the gem table, taking id + 1 as
 * the next level. The reply arrives as Event_DiamondLevelUp, which is registered in OnEnable and
 * removed in OnDisable. UpdateDiamondLevelUp redraws with the returned id and plays an effect only
 * when the reply matches this panel's equipment point and slot.
 */
using UnityEngine;
using Games.Item;
using Games;
using Shark;
using System.Text;
using Games.GlobeDefine;

public class DiamondLevelUpPanel : ComponentBase
{
    public UIItemCtrl m_leftItemCtrl;
    public UIGrid m_leftGrid;
    public GameObject m_fullLevelContainer; //宝石满级时显示
    public GameObject m_notFullLevelContainer;
    public UIItemCtrl m_rightItemCtrl;
    public UIGrid m_rightGrid;
    public UISprite m_goldIcon;
    public UILabel m_goldNumLabel;
    public GameObject m_moneyContainer;
    public GameObject m_levelUpBtn; //升级时显示


    /// <summary>
    /// This is null at max level, which makes LevelUpBtnOnClick return without sending.
    /// </summary>
    Tab_DiamondBase m_leftDiamondBase = null;
    Tab_DiamondBase m_rightDiamondBase = null;
    public CItem m_equipInfo = null;
    public int SlotIndex
    {
        get;
        set;
    }
    public int DiamondId
    {
        get;
        set;
    }

    public override void Awake()
    {
        SetAttributes();
        OnEnable();
    }

    void SetAttributes()
    {
        AttributeList attributeList = GetAttrList();
        m_leftItemCtrl = this.CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[0]);
        m_leftGrid = attributeList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_fullLevelContainer = attributeList.m_lstGameObj[2];
        m_notFullLevelContainer = attributeList.m_lstGameObj[3];

        m_rightItemCtrl = this.CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[4]);
        m_rightGrid = attributeList.m_lstGameObj[5].GetComponent<UIGrid>();
        m_goldIcon = attributeList.m_lstGameObj[6].GetComponent<UISprite>();
        m_goldNumLabel = attributeList.m_lstGameObj[7].GetComponent<UILabel>();
        m_moneyContainer = attributeList.m_lstGameObj[8];
        m_levelUpBtn = attributeList.m_lstGameObj[9];
        // The button at index 10 closes the panel; the one at index 9 is the level-up button.
        attributeList.m_lstGameObj[10].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_levelUpBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(LevelUpBtnOnClick));
    }

    public void Init(Games.Item.CItem vEquip, int nEquipPoint, int nSlotIndex, int nCurDiamondId)
    {
        m_equipInfo = vEquip;
        SlotIndex = nSlotIndex;
        SetDiamondInfo(nCurDiamondId);
    }

    void SetDiamondInfo(int nCurDiamondId)
    {
        // DiamondId is stored before the lookup, so it changes even when the id has no table row.
        DiamondId = nCurDiamondId;
        Tab_DiamondBase diamondBase = DataInstance<Tab_DiamondBase>.Instance.GetDataById(nCurDiamondId);
        if (diamondBase == null)
        {
            return;
        }
        else
        {
            m_leftDiamondBase = diamondBase;
            CItem item = new CItem();
            item.ItemId = nCurDiamondId;
            m_leftItemCtrl.ChangeItem(item);
            m_leftItemCtrl.SetShowGetWay(false);
            InitGridProperty(m_leftGrid, diamondBase, false);
            // At max level, the right side, the cost and the button are hidden.
            if (InlayData.IsDiamondMaxLevel(diamondBase))//满级
            {
                m_fullLevelContainer.SetActive(true);
                m_notFullLevelContainer.SetActive(false);
                m_moneyContainer.SetActive(false);
                m_levelUpBtn.SetActive(false);
                m_rightDiamondBase = null;
            }
            else//没满级
            {
                m_fullLevelContainer.SetActive(false);
                m_notFullLevelContainer.SetActive(true);
                m_levelUpBtn.SetActive(true);
                m_moneyContainer.SetActive(true);
                // The cost shown is the current gem's MoneyConsume, not the next gem's.
                m_goldNumLabel.text = m_leftDiamondBase.MoneyConsume.ToString();

                // The next level is the next consecutive id, for example 30101 leads to 30102. A
                // missing row returns after the cost is shown but before the right side is filled.
                diamondBase = DataInstance<Tab_DiamondBase>.Instance.GetDataById(nCurDiamondId + 1);
                if (diamondBase == null)
                {
                    return;
                }
                else
                {
                    m_rightDiamondBase = diamondBase;
                    InitGridProperty(m_rightGrid, diamondBase, true);
                    // The cost label's color tells whether the YuanBao balance covers the cost.
                    UIManager.SetLabelColorByEnough(m_goldNumLabel, GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= m_leftDiamondBase.MoneyConsume);
                    item = new CItem();
                    item.ItemId = nCurDiamondId + 1;
                    m_rightItemCtrl.ChangeItem(item);
                    m_rightItemCtrl.SetShowGetWay(false);
                }
            }
        }
    }

    void InitGridProperty(UIGrid vGrid, Tab_DiamondBase vDiamondBase, bool bIsRight)
    {
        // All lines are hidden first. Line i is reused for attribute i, so the grid needs at least
        // as many children as there are attribute entries.
        int nChildCount = vGrid.transform.childCount;
        for (int i = 0; i < nChildCount; i++)
        {
            vGrid.transform.GetChild(i).gameObject.SetActive(false);
        }

        bool bIsGreen = false;
        Tab_DiamondBase tab_DiamondBase_Last = null;
        // The right side compares against the record with id - 1 to mark the properties the
        // upgrade adds.
        if (bIsRight)
        {
            tab_DiamondBase_Last = DataInstance<Tab_DiamondBase>.Instance.GetDataById(vDiamondBase.Id - 1);
        }
        for (int i = 0; i < vDiamondBase.AttributeIDList.Count; i++)
        {
            if (vDiamondBase.AttributeIDList[i] == -1)
            {
                continue;
            }
            if (bIsRight)
            {
                // A property missing from the previous level is passed with bIsGreen set. On the
                // left side the flag stays false.
                bIsGreen = !IsExistInLeftGrid(vDiamondBase.AttributeIDList[i], tab_DiamondBase_Last);
            }
            GameManager.gameManager.PlayerDataPool.InlayData.InitOnePropertyLine(vGrid.transform.GetChild(i), vDiamondBase.AttributeIDList[i], vDiamondBase.AttributeValueList[i], bIsGreen);
        }
    }

    /// <summary>
    /// Returns true when the id is among the record's attribute ids other than -1.
    /// </summary>
    bool IsExistInLeftGrid(int nRightPropertyId, Tab_DiamondBase vLeftDiamondBase)
    {
        for (int i = 0; i < vLeftDiamondBase.AttributeIDList.Count; i++)
        {
            if (vLeftDiamondBase.AttributeIDList[i] == -1)
            {
                continue;
            }
            if (nRightPropertyId == vLeftDiamondBase.AttributeIDList[i])
            {
                return true;
            }
        }
        return false;
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.CommonCloseUI(gameObject, OnCloseFinished, null);
    }

    void OnCloseFinished()
    {
        gameObject.SetActive(false);
    }

    public void LevelUpBtnOnClick()
    {
        if (m_rightDiamondBase == null)//当前最大等级
        {
            return;
        }
        else
        {
            // The request is sent only if the slot passes the unlock check for the equipment's
            // component and the YuanBao balance covers the current gem's cost. Tips 1611 and 3103
            // report the two failures.
            if (!InlayData.IsSlotUnLock(m_equipInfo, m_equipInfo.GetEquipAttrTab.Component, SlotIndex, null))
            {
                MessageTipManager.ShowTips(1611);
                return;
            }
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < m_leftDiamondBase.MoneyConsume)
            {
                MessageTipManager.ShowTips(3103);
            }
            else
            {
                CG_DiamondLevelUp_Ask cg = new CG_DiamondLevelUp_Ask();
                cg.curDiamondId = DiamondId;
                cg.equipPoint = GameManager.gameManager.PlayerDataPool.InlayData.AdjustEquipPoint(m_equipInfo);
                cg.slotIndex = SlotIndex;
                // Nothing changes locally here; the display updates when the reply event reaches
                // UpdateDiamondLevelUp.
                NetworkSystem.Instance.SendMessage(cg);
            }
        }
    }

    void UpdateDiamondLevelUp(GC_DiamondLevelUp_Ret vMsg)
    {
        // Replies for other equipment points or slots are ignored.
        if (vMsg.equipPoint == GameManager.gameManager.PlayerDataPool.InlayData.AdjustEquipPoint(m_equipInfo)
            && vMsg.slotIndex == SlotIndex)
        {
            SetDiamondInfo(vMsg.curDiamondId);

            string effectName = "BG_UI_baoshi_fang_sao_up";
            StringBuilder sb = new StringBuilder();
            sb.Append("UIEffect/").Append(effectName);
            // The effect resource path is UIEffect/ plus the effect name, and the effect is
            // attached to the right item.
            EffectManager.Instance.CreateEffect(sb.ToString(), m_rightItemCtrl.gameObject, 0, effectName);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22037);
            sb = null;
        }
    }

    void SetMoney()
    {
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, UpdateDiamondLevelUp);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, UpdateDiamondLevelUp);
    }

    public override void OnDestroy()
    {
        // Destroy runs the same unregistration as OnDisable.
        OnDisable();
    }
}
