/*
 * Shows a popup that compares a hero's current passive skill with its next level. Awake binds the
 * widgets, caches the player's ShenWangDianData and hooks the mask button, which hides the popup.
 * UpdateView then reads the hero's skill level and fills both halves. Each half looks up a skill
 * row at heroId * 100 + level and shows the first passive skill listed in it.
 */
using UnityEngine;
using Shark;

public class ShenWangSkillTip : ComponentBase
{
    #region Attritube

    private GameObject m_Obj_NextDescRoot;
    private GameObject m_Obj_Max;

    private UILabel m_Lb_CurrentSkillName;
    private UILabel m_Lb_CurrentSkillDesc;
    private UILabel m_Lb_NextSkillName;
    private UILabel m_Lb_NextSkillDesc;

    private UIButton m_Btn_Mask;
    private UISprite m_Sp_CurrentSkillIcon;
    private UISprite m_Sp_NextSkillIcon;

    #endregion

    #region Data
    ShenWangDianData m_ShenWangDianData;
    /// <summary>
    /// Both fields are set by UpdateView and read by the two update methods, so those methods must
    /// run after it.
    /// </summary>
    int m_ShenWangHeroId = 0;
    int m_Level = 0;
    #endregion

    public override void Awake()
    {
        InitAttributes();

        InitData();

        BindEvents();

        OnEnable();

        Start();
    }

    private void InitData()
    {
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
    }

    private void Start()
    {
    }

    public void UpdateView(int heroId)
    {
        m_ShenWangHeroId = heroId;

        m_Level = m_ShenWangDianData.GetGroupHeroBaseSkillLevel(heroId);

        UpdateCurrentSkill();

        UpdateNextSkill();
    }

    private void UpdateCurrentSkill()
    {
        Tab_HuanTelvarelSkill tabHuanTelvarelSkill;
        // Level 0 has no row of its own, so the level 1 row supplies the name, icon and text while
        // the label still reads Lv.0. Example: hero 12 at level 0 reads row 1201, and at level 3
        // it reads row 1203.
        if (m_Level == 0)
            tabHuanTelvarelSkill = DataInstance<Tab_HuanTelvarelSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + 1);
        else
            tabHuanTelvarelSkill = DataInstance<Tab_HuanTelvarelSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + m_Level);

        if (null == tabHuanTelvarelSkill) return;

        Tab_PassiveSkillBase tabPassiveSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tabHuanTelvarelSkill.PassiveSkillIdList[0]);

        if (null == tabPassiveSkill) return;

        UIManager.SetLabel(m_Lb_CurrentSkillName, tabPassiveSkill.Name + "Lv." + m_Level);
        UIManager.SetLabel(m_Lb_CurrentSkillDesc, tabHuanTelvarelSkill.SkillDes);
        UIManager.SetSkillIcon(m_Sp_CurrentSkillIcon, tabPassiveSkill.Icon);
    }

    private void UpdateNextSkill()
    {
        // Example: hero 12 at level 3 looks for row 1204; if that row is absent the hero is at the
        // top level and row 1203 is shown instead.
        Tab_HuanTelvarelSkill tabHuanTelvarelSkill = DataInstance<Tab_HuanTelvarelSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + m_Level + 1);

        bool isMax = false;

        if (null == tabHuanTelvarelSkill)
        {
            isMax = true;
            tabHuanTelvarelSkill = DataInstance<Tab_HuanTelvarelSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + m_Level);
        }

        // 获取下一级被动技能
        Tab_PassiveSkillBase tabPassiveSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tabHuanTelvarelSkill.PassiveSkillIdList[0]);

        if (null == tabPassiveSkill) return;

        UIManager.SetSkillIcon(m_Sp_NextSkillIcon, tabPassiveSkill.Icon);

        // At the top level only the name and icon change; the description label keeps its old
        // text, and its root is hidden below in favour of the max marker.
        if (!isMax)
        {
            UIManager.SetLabel(m_Lb_NextSkillName, tabPassiveSkill.Name + "Lv." + (m_Level + 1));
            UIManager.SetLabel(m_Lb_NextSkillDesc, tabHuanTelvarelSkill.SkillDes);
        }
        else
        {
            UIManager.SetLabel(m_Lb_NextSkillName, tabPassiveSkill.Name + "Lv." + m_Level);
        }

        UIChecker.SetActive(m_Obj_NextDescRoot, !isMax);
        UIChecker.SetActive(m_Obj_Max, isMax);
    }

    #region override functions

    public override void OnDestroy()
    {
        // References are cleared before the empty OnDisable runs.
        PartMemberDispose();
        OnDisable();
    }
    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    #endregion

    #region Part Member

    private void Btn_Mask_OnClick()
    {
        // Clicking the mask only deactivates the popup; its widgets and cached data stay in place.
        UIChecker.SetActive(gameObject, false);
    }

    #endregion

    #region Init

    private void InitAttributes()
    {
        // Widgets are read by index in a fixed order: two objects, four labels, one button and two
        // sprites.
        AttributeList _AttributeList = transform.GetComponent<AttributeList>();


        m_Obj_NextDescRoot = _AttributeList.m_lstGameObj[0];
        m_Obj_Max = _AttributeList.m_lstGameObj[1];

        m_Lb_CurrentSkillName = _AttributeList.m_lstLabel[0];
        m_Lb_CurrentSkillDesc = _AttributeList.m_lstLabel[1];
        m_Lb_NextSkillName = _AttributeList.m_lstLabel[2];
        m_Lb_NextSkillDesc = _AttributeList.m_lstLabel[3];

        m_Btn_Mask = _AttributeList.m_lstUIButton[0];
        m_Sp_CurrentSkillIcon = _AttributeList.m_lstSprite[0];
        m_Sp_NextSkillIcon = _AttributeList.m_lstSprite[1];
    }

    private void BindEvents()
    {
        m_Btn_Mask.onClick.Add(new EventDelegate(Btn_Mask_OnClick));
    }


    private void PartMemberDispose()
    {
        m_Obj_NextDescRoot = null;
        m_Obj_Max = null;

        m_Lb_CurrentSkillName = null;
        m_Lb_CurrentSkillDesc = null;
        m_Lb_NextSkillName = null;
        m_Lb_NextSkillDesc = null;

        m_Btn_Mask = null;
        m_Sp_CurrentSkillIcon = null;
        m_Sp_NextSkillIcon = null;
    }

    #endregion
}
