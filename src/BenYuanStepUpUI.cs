/*
 * Shows one item's current stats on the left and a preview of its stats one step higher on the
 * right. It also checks whether the player owns enough of the material the step-up costs, and
 * sends the step-up request. Two events drive the panel while it is enabled: the init event fills
 * the view for a unit, and the success event redraws it with the upgraded unit and plays an
 * effect. SetLeftPartInfo stores m_Unit, m_ItemId, m_ItemCountNeed and m_CanBtnClick and builds
 * the right side unless the step is already 12 or more. OnStepUpBtnClick reads that stored state
 * before sending.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

public class BenYuanStepUpUI : ComponentBase
{
    #region Var

    private BenYuanItemCtrl m_TargetItemLeft;

    private BenYuanItemCtrl m_TargetItemRight;

    private UIItemCtrl m_CaiLiaoCtrl;

    private GameObject m_InfoGo;

    private GameObject m_NormalGo;

    private GameObject m_LegendGo;

    private GameObject m_AlreadyMaxGo;

    private GameObject m_BottomGo;

    private GameObject m_StepUpBtn;

    private GameObject m_EffectParent;

    private UILabel m_TipLabel;

    private UILabel m_TargetNameLeft;

    private UILabel m_TargetScoreLeft;

    private UILabel m_TargetNameRight;

    private UILabel m_TargetScoreRight;

    private UILabel[] m_NormalAttrsLeft;

    private UILabel[] m_LegendAttrsLeft;

    private UILabel[] m_NormalAttrsRight;

    private UILabel[] m_LegendAttrsRight;

    private UISprite m_QualityBgLeft;

    private UISprite m_QualityBgRight;

    /// <summary>
    /// The unit shown on the left, set by SetLeftPartInfo and OnStepUpSuccess. Its Guid is what
    /// ConfirmStepUp sends.
    /// </summary>
    private SMDBenYuanItemUnit m_Unit;

    /// <summary>
    /// True only when the last SetLeftPartInfo found the owned material count at or above
    /// m_ItemCountNeed. It keeps its earlier value when the level-up row names no material.
    /// </summary>
    private bool m_CanBtnClick;

    /// <summary>
    /// The material id from the level-up row. It starts at 0, and only a negative value makes
    /// OnStepUpBtnClick return early.
    /// </summary>
    private int m_ItemId;

    private int m_ItemCountNeed;

    #endregion

    public override void Awake()
    {
        InitVariables();
        InitInspector();
        Init();
        // Event handlers are registered by OnEnable, which runs when the panel is shown after
        // Awake (SetRootObjActive).
    }

    private void InitVariables()
    {
        // These sizes decide how many labels InitInspector reads: 3 normal and 4 legend labels per
        // side.
        m_NormalAttrsLeft = new UILabel[3];
        m_LegendAttrsLeft = new UILabel[4];
        m_NormalAttrsRight = new UILabel[3];
        m_LegendAttrsRight = new UILabel[4];
    }

    private void InitInspector()
    {
        var attrList = transform.GetComponent<AttributeList>();

        var go = attrList.m_lstGameObj;
        var lb = attrList.m_lstLabel;
        var sp = attrList.m_lstSprite;
        var btn = attrList.m_lstUIButton;
        m_TargetItemLeft = CheckAndAddComp<BenYuanItemCtrl>(go[0]);
        m_TargetItemRight = CheckAndAddComp<BenYuanItemCtrl>(go[1]);
        m_CaiLiaoCtrl = CheckAndAddComp<UIItemCtrl>(go[2]);
        m_InfoGo = go[3];
        m_NormalGo = go[4];
        m_LegendGo = go[5];
        m_AlreadyMaxGo = go[6];
        m_BottomGo = go[7];
        m_StepUpBtn = go[8];
        m_EffectParent = go[9];
        m_TipLabel = lb[0];
        m_TargetNameLeft = lb[1];
        m_TargetScoreLeft = lb[2];
        m_TargetNameRight = lb[3];
        m_TargetScoreRight = lb[4];
        // Labels are taken in a fixed order. lb[0..4] are the tip, names and scores, lb[5..7] are
        // left normal, lb[8..11] left legend, lb[12..14] right normal and lb[15..18] right legend.
        // Resizing any array shifts every later index.
        for (int i = 0; i < m_NormalAttrsLeft.Length; i++)
        {
            m_NormalAttrsLeft[i] = lb[5 + i];
        }
        for (int i = 0; i < m_LegendAttrsLeft.Length; i++)
        {
            m_LegendAttrsLeft[i] = lb[5 + m_NormalAttrsLeft.Length + i];
        }
        for (int i = 0; i < m_NormalAttrsRight.Length; i++)
        {
            m_NormalAttrsRight[i] = lb[5 + m_NormalAttrsLeft.Length + m_LegendAttrsLeft.Length + i];
        }
        for (int i = 0; i < m_LegendAttrsRight.Length; i++)
        {
            m_LegendAttrsRight[i] = lb[5 + m_NormalAttrsLeft.Length + m_LegendAttrsLeft.Length + m_NormalAttrsRight.Length + i];
        }

        m_QualityBgLeft = sp[0];
        m_QualityBgRight = sp[1];

        btn[0].onClick.Add(new EventDelegate(OnStepUpBtnClick));
        btn[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    #region 监听

    /// <summary>
    /// Registration here is paired with removal in OnDisable, so the panel only reacts to step-up
    /// events while it is enabled.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanStepUpInit, InitShow);
        CEventManager.Instance.RegisterEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanItemStepUpSuccess, OnStepUpSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanStepUpInit, InitShow);
        CEventManager.Instance.UnRegisterEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanItemStepUpSuccess, OnStepUpSuccess);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    #endregion

    /// <summary>
    /// Starts with the left attribute labels, the tip, the info blocks and the max-step marker
    /// hidden, and only the bottom area shown. SetLeftPartInfo then turns on what a given unit
    /// needs.
    /// </summary>
    private void Init()
    {
        for (int i = 0; i < m_NormalAttrsLeft.Length; i++)
        {
            m_NormalAttrsLeft[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < m_LegendAttrsLeft.Length; i++)
        {
            m_LegendAttrsLeft[i].gameObject.SetActive(false);
        }

        m_TipLabel.gameObject.SetActive(false);
        m_BottomGo.SetActive(true);
        m_InfoGo.SetActive(false);
        m_NormalGo.SetActive(false);
        m_LegendGo.SetActive(false);
        m_AlreadyMaxGo.SetActive(false);
    }

    private void InitShow(SMDBenYuanItemUnit vUnit)
    {
        ShowContent(vUnit);
    }

    private void ShowContent(SMDBenYuanItemUnit vUnit)
    {
        SetLeftPartInfo(vUnit);
    }

    /// <summary>
    /// Returns without changing anything when the unit is null, its base row is missing, its
    /// Component is outside 1-7, or its level-up row is missing. Only after all these checks pass
    /// are m_Unit and the left side updated.
    /// </summary>
    private void SetLeftPartInfo(SMDBenYuanItemUnit vUnit)
    {
        if (vUnit == null)
        {
            return;
        }
        var cfg = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);
        if (cfg == null)
        {
            return;
        }
        if(cfg.Component<1||cfg.Component>=8)
        {
            return;
        }
        //升阶前属性和技能
        var levelUpId = BenYuanData.GetLevelUpId(cfg.Component, cfg.Quality, cfg.Step, vUnit.Level);
        var cfg2 = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(levelUpId);
        if (cfg2 == null)
        {
            return;
        }
        m_Unit = vUnit;
        m_TargetItemLeft.gameObject.name = m_Unit.Id.ToString();

        m_TargetItemLeft.ChangeItem(m_Unit);
        m_TargetNameLeft.text = cfg.Name;
        m_TargetScoreLeft.text = BenYuanData.GetCombatPower(m_Unit).ToString();

        // The row may hold at most 3 entries, because index i addresses m_NormalAttrsLeft
        // directly. A negative id skips that label without hiding it.
        for (int i = 0; i < cfg2.AttrIdList.Count; i++)
        {
            var id = cfg2.AttrIdList[i];
            if (id < 0)
            {
                continue;
            }
            m_NormalAttrsLeft[i].gameObject.SetActive(true);
            var strBuilder = MyStrBuilder.Get();
            strBuilder.Append(StrDictionary.GetClientDictionaryString(id));
            strBuilder.Append("+");
            strBuilder.Append(cfg2.AttrValueList[i]);
            var txt = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            m_NormalAttrsLeft[i].text = txt;
        }

        // Only the first 4 legend entries have labels; a unit with no entries leaves the legend
        // labels as they were.
        var cnt = m_Unit.AttrAndValue.Count;
        if (cnt > 0)
        {
            for (int i = 0; i < m_LegendAttrsLeft.Length; i++)
            {
                if (i < cnt)
                {
                    // Each entry packs the attribute id in its last two digits and the value above
                    // them. For example, 1507 gives id 7 here, and the whole number is passed to
                    // GetAttrValueTxtByAttrAndValue for the value text.
                    var id = m_Unit.AttrAndValue[i] % 100;
                    if (id < 0)
                    {
                        continue;
                    }
                    m_LegendAttrsLeft[i].gameObject.SetActive(true);
                    var strBuilder = MyStrBuilder.Get();
                    strBuilder.Append(StrDictionary.GetClientDictionaryString(id));
                    strBuilder.Append("+");
                    strBuilder.Append(UIManager.GetAttrValueTxtByAttrAndValue(m_Unit.AttrAndValue[i]));
                    var txt = strBuilder.ToString();
                    MyStrBuilder.Recycle(strBuilder);
                    m_LegendAttrsLeft[i].text = txt;
                    // The color depends on the item's quality, its star count and the slot
                    // position.
                    UIManager.SetLabelColor(m_LegendAttrsLeft[i], GameManager.Instance.ColorManager.GetAttrColor(cfg.Quality, m_Unit.StarCount, i));
                }
            }
        }
        //显示材料
        if (cfg2.ItemId > 0)
        {
            m_ItemId = cfg2.ItemId;
            m_ItemCountNeed = cfg2.ItemCount;
            var ownCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_ItemId);

            var item = new Games.Item.CItem();
            item.ItemId = m_ItemId;
            m_CaiLiaoCtrl.ChangeItem(item);
            // Without enough material, the button shows its Inactive child, clicks are blocked,
            // and the owned count is drawn in red, as in 3/5.
            if (ownCount < m_ItemCountNeed)
            {
                m_StepUpBtn.transform.Find("Active").gameObject.SetActive(false);
                m_StepUpBtn.transform.Find("Inactive").gameObject.SetActive(true);
                m_CanBtnClick = false;

                m_CaiLiaoCtrl.SetCountLabel($"[ff0a0a]{ownCount}[-]/{m_ItemCountNeed}");
            }
            else
            {
                m_StepUpBtn.transform.Find("Active").gameObject.SetActive(true);
                m_StepUpBtn.transform.Find("Inactive").gameObject.SetActive(false);
                m_CanBtnClick = true;

                m_CaiLiaoCtrl.SetCountLabel($"[ffffff]{ownCount}[-]/{m_ItemCountNeed}");
            }
        }
        // A step of 12 or more is treated as the top: the compare areas and the bottom area are
        // hidden, only the max marker shows, and no right side is built.
        if (cfg.Step >= 12)
        {
            m_InfoGo.SetActive(false);
            m_NormalGo.SetActive(false);
            m_LegendGo.SetActive(false);
            m_BottomGo.SetActive(false);
            m_AlreadyMaxGo.SetActive(true);
        }
        else
        {
            m_InfoGo.SetActive(true);
            m_NormalGo.SetActive(true);
            m_LegendGo.SetActive(true);
            SetRightPartInfo(vUnit);
        }

    }

    /// <summary>
    /// Builds a preview of the next step from the base table and the level-0 level-up row. It
    /// returns quietly if any row is missing, leaving the right side as it was.
    /// </summary>
    private void SetRightPartInfo(SMDBenYuanItemUnit vUnit)
    {
        //升阶后属性和技能
        var cfg = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);
        if (cfg == null)
        {
            return;
        }
        if (cfg.Component < 1 || cfg.Component >= 8)
        {
            return;
        }
        // The next step's id keeps the part of the id from the thousands up and adds quality plus
        // (step+1)*10. For example, id 3045 with quality 5 and step 4 gives 3000 + 5 + 50 = 3055.
        // Ids must keep quality + step*10 in their lower three digits.
        var targetId = vUnit.Id / 1000 * 1000 + cfg.Quality + (cfg.Step + 1) * 10;
        var cfg1 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(targetId);
        if (cfg1 == null)
        {
            return;
        }
        // The level-0 row of the target step is component*1000000 + quality*100000 + step*1000.
        // For example, component 3, quality 5 and step 5 give 3505000.
        var levelUpId = cfg1.Component * 1000000 + cfg1.Quality * 100000 + cfg1.Step * 1000;
        var cfg2 = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(levelUpId);
        if (cfg2 == null)
        {
            return;
        }
        // The preview copies stars, bind flag, guid and legend entries from the current unit and
        // sets level to 0, matching the level-0 row chosen above.
        var info = new SMDBenYuanItemUnit();
        info.Id = targetId;
        info.Level = 0;
        info.StarCount = vUnit.StarCount;
        info.IsBind = vUnit.IsBind;
        info.Guid = vUnit.Guid;
        info.AttrAndValue.Clear();
        info.AttrAndValue.AddRange(vUnit.AttrAndValue);
        // The copied legend values are replaced with the target step's values before the preview's
        // combat power is computed.
        SetRightLegendAttr(ref info);
        m_TargetItemRight.gameObject.name = targetId.ToString();
        m_TargetItemRight.ChangeItem(info);
        m_TargetNameRight.text = cfg1.Name;
        m_TargetScoreRight.text = BenYuanData.GetCombatPower(info).ToString();

        for (int i = 0; i < cfg2.AttrIdList.Count; i++)
        {
            var id = cfg2.AttrIdList[i];
            if (id < 0)
            {
                continue;
            }
            m_NormalAttrsRight[i].gameObject.SetActive(true);
            var strBuilder = MyStrBuilder.Get();
            strBuilder.Append(StrDictionary.GetClientDictionaryString(cfg2.AttrIdList[i]));
            strBuilder.Append("+");
            strBuilder.Append(cfg2.AttrValueList[i]);
            var txt = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            m_NormalAttrsRight[i].text = txt;
        }

        var cnt = info.AttrAndValue.Count;
        if (cnt > 0)
        {
            for (int i = 0; i < m_LegendAttrsRight.Length; i++)
            {
                if (i < cnt)
                {
                    var id = info.AttrAndValue[i] % 100;
                    if (id < 0)
                    {
                        continue;
                    }
                    m_LegendAttrsRight[i].gameObject.SetActive(true);
                    var strBuilder = MyStrBuilder.Get();
                    strBuilder.Append(StrDictionary.GetClientDictionaryString(id));
                    strBuilder.Append("+");
                    strBuilder.Append(UIManager.GetAttrValueTxtByAttrAndValue(info.AttrAndValue[i]));
                    var txt = strBuilder.ToString();
                    MyStrBuilder.Recycle(strBuilder);
                    m_LegendAttrsRight[i].text = txt;
                    // The color uses the current item's quality with the preview's star count.
                    UIManager.SetLabelColor(m_LegendAttrsRight[i], GameManager.Instance.ColorManager.GetAttrColor(cfg.Quality, info.StarCount, i));
                }
            }
        }
    }

    /// <summary>
    /// Rewrites each packed legend entry to the same attribute at the value listed in the target
    /// item's value row. The rate row's id is 20 + component, and the value row's id is 10000 +
    /// component*1000 + quality*100 + step, so component 3, quality 5 and step 5 give 13505. If any
    /// row is missing, the entries stay unchanged.
    /// </summary>
    private void SetRightLegendAttr(ref SMDBenYuanItemUnit vItem)
    {
        var cfg = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vItem.Id);
        if (cfg == null)
        {
            return;
        }
        if (cfg.Component < 1 || cfg.Component >= 8)
        {
            return;
        }
        //属性特效数量配置
        var attrRateCfg = DataInstance<Tab_EquipAttrRate>.Instance.GetDataById(20 + cfg.Component);
        // The rate row is only checked for presence; if it is missing, the rewrite stops.
        if (attrRateCfg == null)
        {
            return;
        }
        //属性特效数值配置
        var attrValueCfg = DataInstance<Tab_EquipAttrValue>.Instance.GetDataById(10000 + cfg.Component * 1000 + cfg.Quality * 100 + cfg.Step);
        if (attrValueCfg == null)
        {
            return;
        }
        if (vItem.AttrAndValue.Count > 0)
        {
            for (int i = 0; i < vItem.AttrAndValue.Count; i++)
            {
                var attr = vItem.AttrAndValue[i] % 100;
                vItem.AttrAndValue[i] = GetEquipAttrAndValue(attrValueCfg, attr);
            }
        }
    }

    /// <summary>
    /// Packs nAttrId with its value as id + value*100, so id 7 with value 15 gives 1507. When the
    /// id appears more than once the last match wins, and when it is absent the result is 0.
    /// </summary>
    private int GetEquipAttrAndValue(Tab_EquipAttrValue vInfo, int nAttrId)
    {
        var attRngValue = 0;
        for (int i = 0; i < vInfo.AttrIdList.Count; i++)
        {
            if (nAttrId == vInfo.AttrIdList[i])
            {
                attRngValue = nAttrId + (vInfo.AttrValueList[i]) * 100;
            }
        }
        return attRngValue;
    }

    #region 按钮点击

    private void ConfirmStepUp()
    {
        var msg = new CG_BenYuanItemStepUp();
        msg.Guid = m_Unit.Guid;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Runs when the server reports a step-up. If the new level is below MaxLevel, the bottom area
    /// is hidden and the tip shown; then both sides are redrawn and the effect plays on
    /// m_EffectParent. If the base row is missing, nothing happens, not even the redraw.
    /// </summary>
    private void OnStepUpSuccess(SMDBenYuanItemUnit vUnit)
    {
        var cfg = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);
        if (cfg == null)
        {
            return;
        }
        if(vUnit.Level<cfg.MaxLevel)
        {
            m_BottomGo.SetActive(false);
            m_TipLabel.gameObject.SetActive(true);
        }
        m_Unit = vUnit;
        ShowContent(vUnit);
        EffectManager.Instance.CreateEffect("UIEffect/BG_ui_benyuan_03", m_EffectParent, 0, "UIEffect/BG_ui_benyuan_03", 2000, null, false);
    }

    /// <summary>
    /// Both checks use state stored by the last SetLeftPartInfo for the unit now shown.
    /// </summary>
    public void OnStepUpBtnClick()
    {
        if (m_ItemId < 0)
        {
            return;
        }
        if (m_CanBtnClick == false)
        {
            return;
        }

        ConfirmStepUp();
    }

    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.BenYuanStepUpUI);
    }

    #endregion
}
