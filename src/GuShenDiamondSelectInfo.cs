/*
 * Fills one selectable diamond entry: the item icon with count and bind state, its name, its
 * attack value from GuShenData, and a red point that GuShenData decides from the god, component,
 * slot index and item. Awake must run first, because OnInitData writes to the widgets it looks up.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class GuShenDiamondSelectInfo : ComponentBase
{
    private GuShenDiamondItemCtrl m_ItemCtrl;
    private GameObject m_RedPoint;
    private GameObject m_ArrowObj;
    private UILabel m_NameLabel;
    private UILabel m_PowerValue;
    
    private GuShenData GuShenData => GameManager.gameManager.PlayerDataPool.GuShenData;

    /// <summary>
    /// Id from the last OnInitData call, -1 before that; public so callers can read which item this
    /// entry shows.
    /// </summary>
    public int m_ItemId = -1;
    public bool m_IsBind = false;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attr = GetAttrList();
        var lstGameObjects = attr.m_lstGameObj;
        m_ItemCtrl = CheckAndAddComp<GuShenDiamondItemCtrl>(lstGameObjects[0]);
        m_RedPoint = lstGameObjects[1];
        m_ArrowObj = lstGameObjects[2];
        
        List<UILabel> labels = attr.m_lstLabel;
        m_NameLabel = labels[0];
        m_PowerValue = labels[1];
    }

    public void OnInitData(int itemId, int count, int godId, int component, int index, bool isBind)
    {
        // Stored before the config lookup, so an id without config still updates these fields
        // while the widgets keep their old content.
        m_ItemId = itemId;
        m_IsBind = isBind;
        Tab_OldGodDiamondBase baseConfig = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(m_ItemId);
        if (baseConfig == null)
        {
            return;
        }
        m_ItemCtrl.ChangeItem(m_ItemId, isBind);
        m_ItemCtrl.SetItemCount(count);
        m_ItemCtrl.SetNewTitle(false);
        m_ItemCtrl.IsShowStarRoot(false,0);
        m_ItemCtrl.SetStep(false);
        m_ItemCtrl.IsShowBtn(false);
        m_ItemCtrl.SetDefaultButtonClick();
        
        UIManager.SetLabel(m_NameLabel,baseConfig.Name);
        UIManager.SetLabel(m_PowerValue,GuShenData.GetDiamondItemAttack(m_ItemId).ToString());

        // godId, component and index are used only here, to decide the red point.
        bool showRed = GuShenData.CheckShowSelectInfoRedPoint(godId, component, index, m_ItemId);
        m_RedPoint.SetActive(showRed);
        m_ArrowObj.SetActive(false);
    }
}
