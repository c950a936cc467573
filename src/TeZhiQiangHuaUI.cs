/*
 * Shows one equipped trait item's strengthen level, up to three attribute rows and the point cost,
 * and lets the player request a level-up. Awake caches the widgets once through InitAttr and then
 * registers two event handlers. One event fills the panel for a given item, and the other
 * refreshes it after a level-up and plays an effect on each row. Both paths set m_QiangHuaLvl and
 * then call UpdateAttr before UpdateCost, because UpdateCost reads the m_CurData row that
 * UpdateAttr loads. The level-up click only sends a request, and the display changes when the
 * level-up event comes back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;

public class TeZhiQiangHuaUI : ComponentBase
{
    public override void Awake()
    {
        // Widgets are cached before the handlers are registered, so a handler that runs right
        // afterwards finds them set.
        InitAttr();
        OnEnable();
    }
    
	public override void OnDestroy()
    {
        base.OnDestroy();
        // Removes both handlers so the event manager keeps no delegate pointing at this destroyed
        // panel.
        OnDisable();
    }

	public override void OnEnable()
    {
        // The init event carries the item to display, and the level-up event carries the new
        // strengthen data whose Level replaces the shown level.
        CEventManager.Instance.RegisterEvent<SMDTeZhiItem>(EEventType.Event_InitTeZhiQiangHua, InitTeZhiQiangHua);
        CEventManager.Instance.RegisterEvent<SMDTeZhiStrengthenData>(EEventType.Event_OnTeZhiLevelUp, OnTeZhiLevelUp);
    }

	public override void OnDisable()
    {
        // Unregistration must pass the same event types and method delegates that OnEnable
        // registered, or the handlers stay subscribed.
        CEventManager.Instance.UnRegisterEvent<SMDTeZhiItem>(EEventType.Event_InitTeZhiQiangHua, InitTeZhiQiangHua);
        CEventManager.Instance.UnRegisterEvent<SMDTeZhiStrengthenData>(EEventType.Event_OnTeZhiLevelUp, OnTeZhiLevelUp);
    }

    /// <summary>
    /// The body runs only while m_AttriList is still null, so the lookups happen once per instance.
    /// Every list is filled in the same row order (Hp, Hp (1), Hp (2)), so index i in the name,
    /// value, next-value, arrow and effect lists always refers to the same on-screen row, and
    /// UpdateAttr relies on that.
    /// </summary>
    private void InitAttr()
    {
        if (m_AttriList == null)
        {
            m_AttriList = this.GetAttrList();
            // Each list is cleared before it is filled, so it ends up holding exactly the three
            // rows.
            m_ArrowList.Clear();
            m_ArrowList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp/Arrow").gameObject);
            m_ArrowList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (1)/Arrow").gameObject);
            m_ArrowList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (2)/Arrow").gameObject);
            m_AttrNameList.Clear();
            m_AttrNameList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp").GetComponent<UILabel>());
            m_AttrNameList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (1)").GetComponent<UILabel>());
            m_AttrNameList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (2)").GetComponent<UILabel>());
            m_AttrValueList.Clear();
            m_AttrValueList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp/Value").GetComponent<UILabel>());
            m_AttrValueList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (1)/Value").GetComponent<UILabel>());
            m_AttrValueList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (2)/Value").GetComponent<UILabel>());
            m_NextValueList.Clear();
            m_NextValueList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp/NextValue").GetComponent<UILabel>());
            m_NextValueList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (1)/NextValue").GetComponent<UILabel>());
            m_NextValueList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (2)/NextValue").GetComponent<UILabel>());
            m_EffectRootList.Clear();
            m_EffectRootList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp/EffectParent").gameObject);
            m_EffectRootList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (1)/EffectParent").gameObject);
            m_EffectRootList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (2)/EffectParent").gameObject);
            m_LevelUpBtn = transform.Find("MainPanel/Bottom/LevelUpBtn").gameObject;
            m_FullLevelObj = transform.Find("MainPanel/Bottom/FullLevel").gameObject;
            m_CostObj = transform.Find("MainPanel/Bottom/Cost").gameObject;
            // In the AttributeList, label 0 is the item name and label 1 is the cost text. Button
            // 0 closes the panel and button 1 requests the level-up.
            m_TeZhiName = m_AttriList.m_lstLabel[0];
            m_TeZhiItemCtrl = this.CheckAndAddComp<TeZhiItemCtrl>(m_AttriList.m_lstGameObj[0], true);
            m_CostLabel = m_AttriList.m_lstLabel[1];
            m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
            m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(LevelUpBtnOnClick));
        }
    }

    /// <summary>
    /// m_TeZhiName is set only by InitAttr, so a null value means the widgets were never cached and
    /// nothing can be drawn.
    /// </summary>
    void InitTeZhiQiangHua(SMDTeZhiItem vItem)
    {
        if (m_TeZhiName == null)
        {
            return;
        }

        InitAttr();

        m_TeZhiItem = vItem;
        // If the item id has no table row, the method returns with m_TeZhiItem already replaced
        // but the previous display left as it was.
        m_Data = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
        if (m_Data == null)
        {
            return;
        }
        m_TeZhiName.text = m_Data.Name;
        m_TeZhiItemCtrl.ChangeItem(m_Data.Id, false);

        // The level is looked up by the item's Component rather than by the item itself, and it
        // stays 0 when the player has no strengthen data for that component.
        m_QiangHuaLvl = 0;
        SMDTeZhiStrengthenData strengthData = GameManager.gameManager.PlayerDataPool.XingHunData.GetTeZhiStrengthenDataByComponent(m_Data.Component);
        if (strengthData != null)
        {
            m_QiangHuaLvl = strengthData.Level;
        }
        // The builder is borrowed from a pool and returned right after ToString; level 3 gives
        // "Lv.3".
        StringBuilder lvlsb = MyStrBuilder.Get();
        lvlsb.Append("Lv.");
        lvlsb.Append(m_QiangHuaLvl);
        string lvlStr = lvlsb.ToString();
        MyStrBuilder.Recycle(lvlsb);
        m_TeZhiItemCtrl.SetLevelLabel(lvlStr);

        // UpdateAttr must run first, because it loads m_CurData, which UpdateCost reads.
        UpdateAttr();
        UpdateCost();
    }

    /// <summary>
    /// A null m_TeZhiItemCtrl means InitAttr never ran, so there are no widgets to update.
    /// </summary>
    void OnTeZhiLevelUp(SMDTeZhiStrengthenData vStrengthData)
    {
        if (m_TeZhiItemCtrl == null)
        {
            return;
        }

        m_QiangHuaLvl = vStrengthData.Level;
        StringBuilder lvlsb = MyStrBuilder.Get();
        lvlsb.Append("Lv.");
        lvlsb.Append(m_QiangHuaLvl);
        string lvlStr = lvlsb.ToString();
        MyStrBuilder.Recycle(lvlsb);
        m_TeZhiItemCtrl.SetLevelLabel(lvlStr);

        UpdateAttr();
        UpdateCost();
        // An effect is started under each of the three row effect roots, whether or not that row's
        // attribute is in use.
        for (int i = 0;i < m_EffectRootList.Count; i++)
        {
            EffectManager.Instance.CreateEffect("UIEffect/BG_ui_huoyuedu_shuxingtisheng_01", m_EffectRootList[i], 0, "BG_ui_huoyuedu_shuxingtisheng_01", 1000);
        }
    }

    /// <summary>
    /// Level rows are keyed as Component * 1000 + level; for example, Component 2 at level 5 reads
    /// row 2005 for the current values and 2006 for the next level. If the current row is missing,
    /// no widget is touched. nextData is used without a null check, so a row for level + 1 must
    /// exist whenever the level is below MaxLevel.
    /// </summary>
    public void UpdateAttr()
    {
        m_CurData = DataInstance<Tab_XingHunTeZhiLevelUp>.Instance.GetDataById(m_Data.Component * 1000 + m_QiangHuaLvl);
        if (m_CurData == null)
        {
            return;
        }
        Tab_XingHunTeZhiLevelUp nextData = DataInstance<Tab_XingHunTeZhiLevelUp>.Instance.GetDataById(m_Data.Component * 1000 + m_QiangHuaLvl + 1);
        
        // Both bottom widgets are hidden first, and the branch below turns on the one that fits:
        // the full-level mark at max level, or the button and cost otherwise.
        m_LevelUpBtn.SetActive(false);
        m_FullLevelObj.SetActive(false);
        if (m_QiangHuaLvl >= m_Data.MaxLevel)
        {
            m_CostObj.SetActive(false);
            m_FullLevelObj.SetActive(true);
            // Index i is used on the three-entry widget lists, so AttrIdList must hold no more
            // than three entries, with AttrValueList at least as long.
            for (int i =0; i < m_CurData.AttrIdList.Count; i ++)
            {
                int key = m_CurData.AttrIdList[i];
                int value = m_CurData.AttrValueList[i];
                // An attribute id of -1 marks an unused slot, and its row is hidden.
                if(key != -1)
                {
                    m_AttrNameList[i].gameObject.SetActive(true);
                    m_AttrNameList[i].text = UITool.GetFormatAttrName(key) + ":";
                    m_AttrValueList[i].text = UIManager.GetAttrValueTxt(value, (EPropertyType)key);
                    m_ArrowList[i].SetActive(false);
                    m_NextValueList[i].text = string.Empty;
                }
                else
                {
                    m_AttrNameList[i].gameObject.SetActive(false);
                }
            }
        }
        else
        {
            m_CostObj.SetActive(true);
            m_LevelUpBtn.SetActive(true);
            for (int i = 0; i < m_CurData.AttrIdList.Count; i++)
            {
                int key = m_CurData.AttrIdList[i];
                int value = m_CurData.AttrValueList[i];
                if(m_QiangHuaLvl == 0)
                {
                    value = m_CurData.AttrValueList[i];
                }
                int nextValue = nextData.AttrValueList[i];
                if (key != -1)
                {
                    m_AttrNameList[i].gameObject.SetActive(true);
                    m_AttrNameList[i].gameObject.SetActive(true);
                    m_AttrNameList[i].text = UITool.GetFormatAttrName(key) + ":";
                    m_AttrValueList[i].text = UIManager.GetAttrValueTxt(value, (EPropertyType)key);
                    m_ArrowList[i].SetActive(true);
                    // The next-value label shows only the gain; a current value of 120 and a next
                    // value of 150 display as "+" followed by the text for 30.
                    m_NextValueList[i].text = "+" + UIManager.GetAttrValueTxt(nextValue- value, (EPropertyType)key);
                }
                else
                {
                    m_AttrNameList[i].gameObject.SetActive(false);
                }
            }
        }
    }
    
    /// <summary>
    /// Sets m_bIsEnough, which gates the level-up click, and colours the cost with NGUI colour
    /// tags. Points equal to the cost count as enough. With 50 points and a cost of 80, the "50" is
    /// drawn in red and "/80" in the other colour.
    /// </summary>
    void UpdateCost()
    {
        // With no current level row, the label and m_bIsEnough keep their previous values.
        if (m_CurData == null)
        {
            return;
        }
        if (m_CurData.MoneyCost <= GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint)
        {
            m_bIsEnough = true;
            m_CostLabel.text = "[1851A6]" + GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint + "/" + m_CurData.MoneyCost;
        }
        else
        {
            m_bIsEnough = false;
            m_CostLabel.text = "[ff0000]" + GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint + "[1851A6]/" + m_CurData.MoneyCost;
        }
    }

    /// <summary>
    /// The request is sent with the item's Guid. The level and rows are redrawn by OnTeZhiLevelUp
    /// when its event arrives, not here.
    /// </summary>
    public void LevelUpBtnOnClick()
    {
        if (!m_bIsEnough)
        {
            // The tip is selected by a numeric dictionary id.
            MessageTipManager.ShowTips(1662483);
            return;
        }
        GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiStrengthen(m_TeZhiItem.Guid );
    }

    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.TeZhiQiangHuaUI);
    }


    /// <summary>
    /// Holds the strengthen level of the shown item's component, and UpdateAttr uses it to build
    /// the table row ids.
    /// </summary>
    private int m_QiangHuaLvl = 0;
    /// <summary>
    /// Written only by UpdateCost and read by LevelUpBtnOnClick.
    /// </summary>
    bool m_bIsEnough = false;
	UILabel m_TeZhiName;
    TeZhiItemCtrl m_TeZhiItemCtrl;
    List<UILabel> m_AttrNameList = new List<UILabel>();
    List<UILabel> m_AttrValueList = new List<UILabel>();
    List<GameObject> m_ArrowList = new List<GameObject>();
    List<UILabel> m_NextValueList = new List<UILabel>();
    List<GameObject> m_EffectRootList = new List<GameObject>();

    UILabel m_CostLabel;
    GameObject m_LevelUpBtn;
    GameObject m_FullLevelObj;
    GameObject m_CostObj;
    SMDTeZhiItem m_TeZhiItem;
    Tab_XingHunItemBase m_Data;
    Tab_XingHunTeZhiLevelUp m_CurData;
    AttributeList m_AttriList;
}
