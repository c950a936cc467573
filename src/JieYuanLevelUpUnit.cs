/*
 * Shows one entry in a level-up list. SetJieYuanLevelUpUnit fills the name, level and item icon
 * from the unit's base table row and from the player's strengthen level for that component. Awake
 * binds the widgets from the attribute list, so every other method relies on Awake having run
 * first. SetClickState flips a shared selection flag that swaps label colours and backgrounds.
 * SetRedPoint and RefreshLevelLabel let the owning list update the marker and level text later
 * without rebuilding the entry.
 */
using System;
using UnityEngine;

public class JieYuanLevelUpUnit : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private UILabel m_Lbl;

    private JieYuanItemCtrl m_ItemCtrl;

    //边框
    private GameObject m_UnActiveBg;
    private GameObject m_ActiveBg;

    private GameObject m_RedPointGo;

    /// <summary>
    /// Toggled by SetClickState; it starts unselected, so the first call selects the entry.
    /// </summary>
    private bool bSelectState = false;

    /// <summary>
    /// Label colour while selected; m_Color2 is the colour while unselected.
    /// </summary>
    private Color m_Color1 = new Color(45.0f / 255.0f, 48.0f / 255.0f, 60.0f / 255.0f);
    private Color m_Color2 = new Color(251.0f / 255.0f, 1.0f, 1.0f);

    private Shark.SMDJieYuanItemUnit m_Unit;

    /// <summary>
    /// Saved in SetJieYuanLevelUpUnit so that SetClickState can restore the name colour on
    /// deselect; it is only assigned when the quality is non-zero.
    /// </summary>
    private string m_QualityStr;

    public Shark.SMDJieYuanItemUnit CurUnit
    {
        get { return m_Unit; }
    }

    private JieYuanData JieYuanData
    {
        get { return GameManager.gameManager.PlayerDataPool.JieYuanData; }
    }

    #region 生命周期

    public override void Awake()
    {
        InitInspector();
    }

    public override void OnDestroy()
    {
        m_NameLabel = null;
        m_LevelLabel = null;
        m_ItemCtrl = null;
        m_UnActiveBg = null;
        m_ActiveBg = null;
        m_RedPointGo = null;
        m_Lbl = null;
    }


    /// <summary>
    /// Binding depends on list order: the labels are name, level and m_Lbl; the game objects are
    /// item, unselected frame, selected frame and red point.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attBinder = GetAttrList();
        var gameObjects = attBinder.m_lstGameObj;
        var labels = attBinder.m_lstLabel;
        int labelIdx = 0;
        m_NameLabel = labels[labelIdx++];
        m_LevelLabel = labels[labelIdx++];
        m_Lbl = labels[labelIdx++];
        m_ItemCtrl = CheckAndAddComp<JieYuanItemCtrl>(gameObjects[0]);
        m_UnActiveBg = gameObjects[1];
        m_ActiveBg = gameObjects[2];
        m_RedPointGo = gameObjects[3];
    }

    #endregion

    public void SetJieYuanLevelUpUnit(Shark.SMDJieYuanItemUnit vUnit)
    {
        if (vUnit == null)
        {
            return;
        }

        m_Unit = vUnit;
        Shark.Tab_JieYuanBase baseTab = Shark.DataInstance<Shark.Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
        if (baseTab == null)
        {
            return;
        }

        // Quality 0 colours the name with an inline colour tag in the text instead of a lookup in
        // the quality colour table.
        if (baseTab.Quality == 0)
        {
            m_NameLabel.text = "[FBFFFF]" + baseTab.Name;
        }
        else
        {
            m_NameLabel.text = baseTab.Name;
            m_QualityStr = ColorManager.ItemQualityColor[baseTab.Quality];
            UIManager.SetLabelColor(m_NameLabel, m_QualityStr);
        }

        int component = baseTab.Component;
        // Only components 1 to 10 are accepted, and each maps to StrengthenLevel index component -
        // 1.
        if (component < 1 || component >= 11)
        {
            return;
        }

        int componentIdx = component - 1;
        
        if (componentIdx < 0 || componentIdx >= JieYuanData.StrengthenLevel.Count)
        {
            return;
        }

        int level = JieYuanData.StrengthenLevel[componentIdx];

        // The row id combines component and current level, e.g. component 3 at level 12 gives
        // 3012. A missing row returns before the level label and item are set.
        Shark.Tab_JieYuanLevelUp tab = Shark.DataInstance<Shark.Tab_JieYuanLevelUp>.Instance.GetDataById(component *1000 + level);
        if (tab == null)
        {
            return;
        }

        bool bCan = JieYuanData.CanJieYuanLevelUpNext(vUnit.Id);

        if (bCan)
        {
            m_LevelLabel.text = level.ToString();
            m_LevelLabel.color = m_Color2;
        }
        else
        {
            // When no further level-up is possible, a fixed dictionary string replaces the number
            // and the colour is left as it was.
            m_LevelLabel.text = StrDictionary.GetClientDictionaryString(1663028);
        }

        m_ItemCtrl.ChangeItem(vUnit,true,false);
        m_ItemCtrl.bIsGetPath = true;
        m_ItemCtrl.SetNoneBtnOnClick();
    }

    /// <summary>
    /// Each call inverts the selection rather than setting it, so a repeated call deselects.
    /// </summary>
    public void SetClickState()
    {
        bSelectState = !bSelectState;
        if (bSelectState)
        {
            m_NameLabel.color = m_Color1;
            m_LevelLabel.color = m_Color1;
            m_Lbl.color = m_Color1;
        }
        else
        {
            UIManager.SetLabelColor(m_NameLabel, m_QualityStr);
            m_LevelLabel.color = m_Color2;
            m_Lbl.color = m_Color2;
        }

        m_ActiveBg.SetActive(bSelectState);
        m_UnActiveBg.SetActive(!bSelectState);
    }

    public void SetRedPoint(bool bShow)
    {
        m_RedPointGo.SetActive(bShow);
    }

    /// <summary>
    /// When bIsMax is true the numeric text is overwritten; the colour is never changed here.
    /// </summary>
    public void RefreshLevelLabel(int nLevel , bool bIsMax = false)
    {
        m_LevelLabel.text = nLevel.ToString();
        if (bIsMax)
        {
            m_LevelLabel.text = StrDictionary.GetClientDictionaryString(1663028); //已满级
        }
    }
}
