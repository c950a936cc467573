/*
 * Builds a property-introduction panel. The left grid's children act as tab buttons, and clicking
 * one fills the right grid with one detail row per table entry of the matching intro type. Each
 * row gets a name from the client dictionary, a formatted value and the entry's intro text. Awake
 * wires the widget references first; Init must run after it to fetch the data sources, build the
 * filtered lists and auto-select the first tab. IsOtherPlayer decides whether values are read from
 * the local player's attribute data or from the other-player data. Rows come from a root node that
 * is hidden and reused on every tab switch.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using System.Text;

/// <summary>
/// Panel component on top of ComponentBase. It gets its widget references from its attribute list
/// instead of relying only on inspector assignment, so the public fields are overwritten in Awake.
/// </summary>
public class PropertyIntroPanel : ComponentBase {
    /// <summary>
    /// Template for a single detail row; TabBtnOnClick passes it to NGUITools.GetChild as the
    /// source for row objects under the right grid.
    /// </summary>
    public GameObject m_prfbPropDetailItem;
    public UIGrid m_leftGrid;
    /// <summary>
    /// Cached transform of the left grid; its children, in sibling order, are the tab buttons, and
    /// a button's position is its Index.
    /// </summary>
    public Transform m_leftGridTr;
    public UIGrid m_rightGrid;
    public UIScrollView m_rightScrollView;

    /// <summary>
    /// Empty node created under this panel and passed to both NGUITools.HideChildren and
    /// NGUITools.GetChild, so row hiding and row fetching share one root across tab switches.
    /// </summary>
    private GameObject itemRoot01 = null;
    private const int PROPERTY_DESC_STR_DICT_ID_STA = 20000;    // 属性介绍起始字典ID

    /// <summary>
    /// Local player's attribute data, re-read from the player data pool on each Init; used only
    /// when IsOtherPlayer is false.
    /// </summary>
    private RoleAttrData m_roleAttrData = null;
    /// <summary>
    /// Data for the other player being viewed, re-read on each Init; used only when IsOtherPlayer
    /// is true.
    /// </summary>
    private OtherPlayerData m_OtherRoleAttrData = null;
    /// <summary>
    /// Guards the list building in Init: the two filtered lists are built only while this is false.
    /// </summary>
    private bool m_bInited = false;
    /// <summary>
    /// Table rows whose Type equals EPropertyIntroType.Base, in table order; the other list holds
    /// the Advance rows the same way.
    /// </summary>
    private List<Tab_PropertyIntro> m_lstBaseProperty;
    private List<Tab_PropertyIntro> m_lstAdvanceProperty;
    /// <summary>
    /// Chooses the data source for every value cell. Set it before Init, because Init selects the
    /// first tab and draws rows at once.
    /// </summary>
    public bool IsOtherPlayer = false;
    /// <summary>
    /// Tab button currently shown as selected; kept so the next click can clear its highlight
    /// before setting a new one.
    /// </summary>
    PropTypeBtn m_currentSelectBtn = null;

    /// <summary>
    /// Runs SetAttributes from Awake so the widget references exist before any call to Init.
    /// </summary>
    public override void Awake() {
        SetAttributes();
    }

    /// <summary>
    /// Pulls the four widget references from the attribute list by fixed slot: 0 is the row
    /// template, 1 the left grid, 2 the right grid, 3 the scroll view. If the prefab's list order
    /// changes, the wrong objects get bound.
    /// </summary>
    private void SetAttributes() {
        AttributeList attrList = GetAttrList();

        // Slots 1 to 3 are read with GetComponent, which returns null if the object lacks that
        // component; later Reposition, ResetPosition or childCount calls would then throw.
        m_prfbPropDetailItem = attrList.m_lstGameObj[0];
        m_leftGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>(); m_leftGridTr = m_leftGrid.transform;
        m_rightGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_rightScrollView = attrList.m_lstGameObj[3].GetComponent<UIScrollView>();

        // Created only when it does not already exist, so a second call does not leave an extra
        // node behind.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        // Called on the template before any rows are made from it.
        CheckAndAddComp<PropertyDetailInfo>(m_prfbPropDetailItem, true);

        // 设置缓存数的组件
        for (int i = 0; i < m_leftGridTr.childCount; i++) {
            // The same call is repeated in InitTabBtns for every left child; that later call is
            // the one whose returned component is kept and wired.
            CheckAndAddComp<PropTypeBtn>(m_leftGridTr.GetChild(i).gameObject, true);
        }
    }

    /// <summary>
    /// Entry point after Awake. It refreshes both data references, builds the intro lists if
    /// needed, then rebuilds the tab buttons, which draws the first tab.
    /// </summary>
    public void Init() {
        // Both references are taken on every call, so calling Init again after the player data
        // changes shows current values.
        m_roleAttrData = GameManager.gameManager.PlayerDataPool.AttrData;
        m_OtherRoleAttrData = GameManager.gameManager.OtherPlayerData;

        // The lists depend only on the static table, not on player data, so skipping the rebuild
        // loses nothing once they exist.
        if (!m_bInited) {
            m_lstBaseProperty = GetPropertyListByType((int)Shark.EPropertyIntroType.Base);
            m_lstAdvanceProperty = GetPropertyListByType((int)Shark.EPropertyIntroType.Advance);
        }

        // Must come after the lists are assigned: InitTabBtns clicks tab 0 synchronously, and
        // TabBtnOnClick reads m_lstBaseProperty or m_lstAdvanceProperty.
        InitTabBtns();
    }

    /// <summary>
    /// Linear filter over all Tab_PropertyIntro rows that keeps those whose Type equals nType, in
    /// the table's order. It returns a new list each call, which is empty when no row matches; a
    /// matching intro type then just shows no rows.
    /// </summary>
    private List<Tab_PropertyIntro> GetPropertyListByType(int nType) {
        List<Tab_PropertyIntro> lstTabPropertyIntro = new List<Tab_PropertyIntro>();
        // The list is only read here; matching rows go into a separate list and the table list is
        // left unchanged.
        List<Tab_PropertyIntro> lstTemp = DataInstance<Tab_PropertyIntro>.Instance.ListData;
        for (int i = 0; i < lstTemp.Count; i++) {
            if (lstTemp[i].Type == nType) {
                lstTabPropertyIntro.Add(lstTemp[i]);
            }
        }
        return lstTabPropertyIntro;
    }

    /// <summary>
    /// Prepares every left child as a tab and then simulates a click on the first one. If the left
    /// grid has no children, nothing is selected and the right grid is left as it was.
    /// </summary>
    private void InitTabBtns() {
        int nCount = m_leftGridTr.childCount;
        PropTypeBtn tabBtn = null;
        // Tab indices follow sibling order, and TabBtnOnClick compares Index with
        // EPropertyIntroType.Base. The child whose index equals that enum value shows the base
        // list, and every other child shows the advance list.
        for (int i = 0; i < nCount; i++) {
            tabBtn = CheckAndAddComp<PropTypeBtn>(m_leftGridTr.GetChild(i).gameObject, true);
            // Assigns, rather than adds, the click handler, so running Init again does not stack
            // duplicate handlers.
            UIEventListener.Get(tabBtn.gameObject).onClick = TabBtnOnClick;
            // Index is set after the handler is attached but before the simulated click below, so
            // the click sees the correct index.
            tabBtn.Index = i;
            // This code path plays the button-click sound too, because TabBtnOnClick plays it
            // before any other check.
            if (i == 0)
                TabBtnOnClick(tabBtn.gameObject);
        }
    }

    /// <summary>
    /// Handles a tab click. It moves the selection highlight, hides the rows already shown, fetches
    /// one row per entry of the selected list and fills it, then re-lays out the grid and scrolls
    /// back to the start.
    /// </summary>
    private void TabBtnOnClick(GameObject vGo) {
        // Played before the null check, so a null sender still produces the click sound.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISoundEffect.BtnClick, 1f);
        if (vGo == null) return;

        // Null on the first click after the panel is created, so there is no previous highlight to
        // clear.
        if (m_currentSelectBtn != null) {
            m_currentSelectBtn.Selected = false;
        }
        // The clicked object is turned into its PropTypeBtn again instead of using a stored
        // reference, so any left child that carries the handler works.
        m_currentSelectBtn = CheckAndAddComp<PropTypeBtn>(vGo, true);
        m_currentSelectBtn.Selected = true;

        // Called before the loop so that rows from the previous tab, which may have held more
        // entries, do not stay visible.
        NGUITools.HideChildren(m_rightGrid, itemRoot01, 0);

        GameObject itemGO;
        PropertyDetailInfo propertyInfoItem;
        // Only the two list branches exist. With Base as 0, for example, tab 0 draws the base list
        // and tabs 1, 2 and so on all draw the advance list.
        if (m_currentSelectBtn.Index == (int)Shark.EPropertyIntroType.Base) {
            for (int i = 0; i < m_lstBaseProperty.Count; i++) {
                // Each call gets a row under the right grid from the shared root, using the
                // template; the row is activated explicitly on the next line.
                itemGO = NGUITools.GetChild(m_rightGrid.gameObject, itemRoot01, m_prfbPropDetailItem);
                itemGO.SetActive(true);

                // The detail component is fetched from each row before filling, so rows that come
                // out of the shared root get the same treatment as new ones.
                propertyInfoItem = CheckAndAddComp<PropertyDetailInfo>(itemGO, true);

                InitPropertyDetailInfo(propertyInfoItem, m_lstBaseProperty[i]);
            }
        } else {
            // Same steps as the base branch, but over the advance list.
            for (int i = 0; i < m_lstAdvanceProperty.Count; i++) {
                itemGO = NGUITools.GetChild(m_rightGrid.gameObject, itemRoot01, m_prfbPropDetailItem);
                itemGO.SetActive(true);

                propertyInfoItem = CheckAndAddComp<PropertyDetailInfo>(itemGO, true);

                InitPropertyDetailInfo(propertyInfoItem, m_lstAdvanceProperty[i]);
            }
        }

        // Runs after every row is active, so the grid lays out exactly the rows of this tab.
        m_rightGrid.Reposition();
        // Resets the scroll view after the layout so a long list opens at its start rather than at
        // the previous tab's scroll offset.
        m_rightScrollView.ResetPosition();
    }

    /// <summary>
    /// Fills one row. The name label is set inside the chosen value helper, the value label with
    /// that helper's result, and the description label with the table entry's Intro text.
    /// </summary>
    private void InitPropertyDetailInfo(PropertyDetailInfo vDetailInfo, Tab_PropertyIntro vPropertyInfo) {
        string sContent = string.Empty;
        // IsOtherPlayer is read for each row, so a change between clicks affects the next draw.
        if (!IsOtherPlayer) {
            sContent = GetMainPlayerValueTxt(vDetailInfo, vPropertyInfo);
        } else {
            sContent = GetOtherPlayerValueTxt(vDetailInfo, vPropertyInfo);
        }
        // An empty string here means the helper had no case for this property ID, so the value
        // cell is blank.
        vDetailInfo.m_valueLabel.text = sContent;
        vDetailInfo.m_descLabel.text = vPropertyInfo.Intro;
    }

    /// <summary>
    /// Turns one intro entry into display text for the local player. The entry's ID is treated
    /// directly as an EPropertyType, so table IDs must match the enum values. Every case formats a
    /// value through UIManager.GetAttrValueTxt with a property type, and unmatched IDs return
    /// string.Empty.
    /// </summary>
    private string GetMainPlayerValueTxt(PropertyDetailInfo vDetailInfo, Tab_PropertyIntro vPropertyInfo) {
        StringBuilder nameStringBuilder = new StringBuilder();
        // A cast, not a lookup: an ID with no enum member still passes and simply matches no case
        // below.
        EPropertyType typeEnum = (EPropertyType)vPropertyInfo.ID;
        // The two attack-label variants are excluded here because their switch cases choose the
        // name label themselves.
        if ((int)EPropertyType.PMAttackEx != (int)typeEnum && (int)EPropertyType.PMAttackIndentity != (int)typeEnum) {
            nameStringBuilder.Append("#{").Append((int)typeEnum).Append("}");
            vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)typeEnum);
        }

        // Stays empty when no case matches.
        string sContent = string.Empty;
        // Each case reads one field or getter of m_roleAttrData, so adding a property needs both a
        // table row and a case here.
        switch (typeEnum) {
            case EPropertyType.HpMax: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.MaxHP, EPropertyType.HpMax); break;
            case EPropertyType.PMAttackEx:
                // Reads the main player's base attribute row through RoleBaseID; if the row is
                // missing, the check below fails and the else branch is used.
                Tab_RoleBaseAttr baseAttrInfo = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(ObjManager.GetInstance().MainPlayer.BaseAttr.RoleBaseID);
                // Both branches display the same PMAttack number, but for a Magic attack type the
                // PMAttackEx name and format are used, and for anything else the PMAttackIndentity
                // name and format are used.
                if (baseAttrInfo != null && baseAttrInfo.AttackType == (int)Race.Magic) {
                    sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, EPropertyType.PMAttackEx);
                    nameStringBuilder.Remove(0, nameStringBuilder.Length);
                    nameStringBuilder.Append("#{").Append((int)typeEnum).Append("}");
                    vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)typeEnum);
                } else {
                    sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, EPropertyType.PMAttackIndentity);
                    nameStringBuilder.Remove(0, nameStringBuilder.Length);
                    nameStringBuilder.Append("#{").Append((int)EPropertyType.PMAttackIndentity).Append("}");
                    vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)EPropertyType.PMAttackIndentity);
                }
                break;
            // Always uses the PMAttackIndentity name and format, with no attack-type check.
            case EPropertyType.PMAttackIndentity:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, EPropertyType.PMAttackIndentity);
                nameStringBuilder.Remove(0, nameStringBuilder.Length);
                nameStringBuilder.Append("#{").Append((int)EPropertyType.PMAttackIndentity).Append("}");
                vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)EPropertyType.PMAttackIndentity);
                break;
            case EPropertyType.Hit: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.Hit, EPropertyType.Hit); break;
            case EPropertyType.Miss: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.Miss, EPropertyType.Miss); break;
            case EPropertyType.Critical: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.Critical, EPropertyType.Critical); break;
            case EPropertyType.Penetrate: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.Penetrate, EPropertyType.Penetrate); break; // 穿透
            case EPropertyType.Tenacity: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.Tenacity, EPropertyType.Tenacity); break;	 // 坚韧
            case EPropertyType.CritDamInc: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.CritDamInc, typeEnum); break;  // 暴击伤害加成
            case EPropertyType.CritDamDec: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.CritDamDec, typeEnum); break;  // 暴击伤害减免
            // The base move speed is scaled by 20 and truncated by the cast to long: for example
            // 5.27 becomes 105.4, which is shown as 105.
            case EPropertyType.MoveSpeed: sContent = UIManager.GetAttrValueTxt((long)(GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.MoveSpeed * 20f), typeEnum); break; // 移动速度
            case EPropertyType.HpMaxPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.HpMaxPercent, typeEnum); break;
            case EPropertyType.PAttackPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PAttackPercent, typeEnum); break;
            case EPropertyType.MAttackPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.MAttackPercent, typeEnum); break;
            // This value and the other getter-based cases use the computed method result rather
            // than a stored field.
            case EPropertyType.DamageIncPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GetDamageIncPercent(), typeEnum); break;  // 实际上是：PVE增伤
            case EPropertyType.PMAttack: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttack, typeEnum); break;
            case EPropertyType.PMDefence: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PMDefence, typeEnum); break;
            case EPropertyType.PMAttackPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PMAttackPercent, typeEnum); break;
            case EPropertyType.PMDefencePercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PMDefencePercent, typeEnum); break;
            case EPropertyType.PvPDamageIncPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamageIncPercent, typeEnum); break;	// PVP伤害加成%
            case EPropertyType.PvPDamageDecPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamageDecPercent, typeEnum); break;	// PVP伤害减免%	
            case EPropertyType.NormalBattleHealing: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.NormalBattleHealing, typeEnum); break;	// 非战斗状态下的回血，每秒
            case EPropertyType.MagicDamageDecPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GetPMDamageDecPercent(), typeEnum); break;//魔法减伤%
            case EPropertyType.MissIncPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.MissIncPercent, typeEnum); break;//闪避增加百分比
            // Cast to long before formatting, so any fractional part is dropped rather than
            // rounded.
            case EPropertyType.AttackSpeed: sContent = UIManager.GetAttrValueTxt((long)(m_roleAttrData.AttackSpeed), typeEnum); break;
            case EPropertyType.StarSoulAttack: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.StarSoulAttack, typeEnum); break;
            case EPropertyType.MoneyDropPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.MoneyDropPercent, typeEnum); break;
            case EPropertyType.EquipDropPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.EquipDropPercent, typeEnum); break;
            case EPropertyType.ElemAttack: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ElemAttack, typeEnum); break;  // 元素攻击
            case EPropertyType.ElemDefence: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ElemDefence, typeEnum); break;  // 元素防御
            case EPropertyType.HuiXinHitRate: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.HuiXinHitRate, typeEnum); break; // 会心一击概率
            case EPropertyType.HXDamageIncPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.HXDamageIncPercent, typeEnum); break; // 会心一击伤害加成
            case EPropertyType.DamageDec: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.DamageDec, typeEnum); break;  //战斗属性：DamageDec：最终伤害减免
            case EPropertyType.DamageInc: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.DamageInc, typeEnum); break;  // 战斗属性：DamageInc: 最终伤害增加
            case EPropertyType.ShanBiLv: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShanBiLv, typeEnum); break;    //战斗属性：ShanBiLv: 闪避率
            // Shows the result of GetDamageUpPercent for the DamageIncPercent7 type; the
            // other-player helper reads a field for the same type.
            case EPropertyType.DamageIncPercent7: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GetDamageUpPercent(), typeEnum); break;   // 伤害上浮百分比
            case EPropertyType.PMDamageDecPercent6: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GetPMDamageDownPercent(), typeEnum); break;  // 物魔伤害减免	 
            case EPropertyType.BlockPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.BlockPercent, typeEnum); break;  //格挡%: (格挡伤害)
            case EPropertyType.BlockIncPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.BlockIncPercent, typeEnum); break; //格挡%：增加百分比
            case EPropertyType.BlockDecPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.BlockDecPercent, typeEnum); break;
            case EPropertyType.PenetrationPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PenetrationPercent, typeEnum); break;   // 穿透率 
            // Its break sits on the following line, but the control flow is the same as in the
            // other cases.
            case EPropertyType.SkillDamageDelPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.SkillDamageDelPercent, typeEnum);  // PVP技能伤害减少
                break;
            case EPropertyType.DeCritical: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.DeCritical, typeEnum); break;
            case EPropertyType.AttackRecoverHp: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.AttackRecoverHp, typeEnum); break;   // 暴击或命中吸收伤害转换为等值的生命  
            case EPropertyType.SkillDamageIncPercent: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.SkillDamageIncPercent, typeEnum); break; // PVE技能伤害增加
            
                // 元素
            case EPropertyType.XuanMingAttack: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.XuanMingAttack, typeEnum); break;
            case EPropertyType.XuanMingDefence: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.XuanMingDefence, typeEnum); break;
            case EPropertyType.ChunYangAttack: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ChunYangAttack, typeEnum); break;
            case EPropertyType.ChunYangDefence: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ChunYangDefence, typeEnum); break;
            case EPropertyType.WuJiAttack: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.WuJiAttack, typeEnum); break;
            case EPropertyType.WuJiDefence: sContent = UIManager.GetAttrValueTxt(m_roleAttrData.WuJiDefence, typeEnum); break;

            // 镇压抵抗属性
            case EPropertyType.RealmSuppressPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.RealmSuppressPercent, typeEnum); break;
            case EPropertyType.RealmResistPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.RealmResistPercent, typeEnum); break;

            // 星魂的新属性
            case EPropertyType.XingHuoAttack:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuoAttack, typeEnum); break;
            case EPropertyType.XingHuoDefense:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuoDefense, typeEnum); break;
            case EPropertyType.XingHuiAttack:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuiAttack, typeEnum); break;
            case EPropertyType.XingHuiDefense:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.XingHuiDefense, typeEnum); break;
            case EPropertyType.XingHunAttack:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.XingHunAttack, typeEnum); break;
            case EPropertyType.XingHunDefense:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.XingHunDefense, typeEnum); break;
            // 神威战甲
            case EPropertyType.ShenWangZhanJiaAttack:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShenWangZhanJiaAttack, typeEnum); break;
            case EPropertyType.ShenWangZhanJiaDefence:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShenWangZhanJiaDefence, typeEnum); break;
            case EPropertyType.ShenWangZhanJiaDamInc:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShenWangZhanJiaDamInc, typeEnum); break;

            //元素属性
            case EPropertyType.GoldAttackElectric:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackElectric, typeEnum); break;
            case EPropertyType.GoldDefenceElectric:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceElectric, typeEnum); break;
            case EPropertyType.GoldAttackForst:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackForst, typeEnum); break;
            case EPropertyType.GoldDefenceForst:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceForst, typeEnum); break;
            case EPropertyType.GoldAttackSnow:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackSnow, typeEnum); break;
            case EPropertyType.GoldDefenceSnow:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceSnow, typeEnum); break;
            case EPropertyType.GoldAttackIce:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackIce, typeEnum); break;
            case EPropertyType.GoldDefenceIce:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceIce, typeEnum); break;
            case EPropertyType.GoldAttackFire:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackFire, typeEnum); break;
            case EPropertyType.GoldDefenceFire:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceFire, typeEnum); break;
            case EPropertyType.GoldAttackThunder:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldAttackThunder, typeEnum); break;
            case EPropertyType.GoldDefenceThunder:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GoldDefenceThunder, typeEnum); break;
            //免疫会心的属性
            case EPropertyType.HuiXinHitDecRate:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.HuiXinHitDecRate, typeEnum);
                break;
            case EPropertyType.HuiXinDamageDecPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.HuiXinDamageDecPercent, typeEnum);
                break;
            //另外写的2个战斗加伤减伤属性
            case EPropertyType.PVPDamIncPercent1:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamIncPercent1, typeEnum);
                break;
            case EPropertyType.PVPDamDelPercent1:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.PVPDamDelPercent1, typeEnum);
                break;
            //元神属性
            case EPropertyType.YuanShenAddExpRate:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.YuanShenAddExpRate, typeEnum);
                break;

            //神域属性
            case EPropertyType.ShenYuHitPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuHitPercent, typeEnum);
                break;
            case EPropertyType.ShenYuMissPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuMissPercent, typeEnum);
                break;
            case EPropertyType.ShenYuPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuPercent, typeEnum);
                break;
            case EPropertyType.ShenYuIncPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShenYuIncPercent, typeEnum);
                break;
            //神临、神灭属性
            case EPropertyType.ShenJiPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiPercent, typeEnum);
                break;
            case EPropertyType.ShenJiDelPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiDelPercent, typeEnum);
                break;
            case EPropertyType.ShenJiDamIncPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiDamIncPercent, typeEnum);
                break;
            case EPropertyType.ShenJiDamDelPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.ShenJiDamDelPercent, typeEnum);
                break;
            case EPropertyType.GodAttackAddPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GodAttackAddPercent, typeEnum);
                break;
            case EPropertyType.GodDefenceAddPercent:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GodDefenceAddPercent, typeEnum);
                break;
            case EPropertyType.GodAttackDamIncPercnet1:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GodAttackDamIncPercnet1, typeEnum);
                break;
            case EPropertyType.GodDefenceDamDelPercent1:
                sContent = UIManager.GetAttrValueTxt(m_roleAttrData.GodDefenceDamDelPercent1, typeEnum);
                break;
        }
        // string.Empty for unmatched IDs; the name label has still been set unless the ID was one
        // of the two attack-label variants.
        return sContent;
    }

    /// <summary>
    /// Other-player version of GetMainPlayerValueTxt. The name-label rule and the empty default are
    /// the same, but values come from m_OtherRoleAttrData and the set of handled IDs is different.
    /// </summary>
    private string GetOtherPlayerValueTxt(PropertyDetailInfo vDetailInfo, Tab_PropertyIntro vPropertyInfo) {
        StringBuilder nameStringBuilder = new StringBuilder();
        // The same ID-to-enum cast, so the same table rows have to match this switch.
        EPropertyType typeEnum = (EPropertyType)vPropertyInfo.ID;
        if ((int)EPropertyType.PMAttackEx != (int)typeEnum && (int)EPropertyType.PMAttackIndentity != (int)typeEnum) {
            nameStringBuilder.Append("#{").Append((int)typeEnum).Append("}");
            vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)typeEnum);
        }

        string sContent = string.Empty;
        // Some IDs that the main helper handles, such as HpMaxPercent, the drop percents and the
        // Gold elemental and ShenYu groups, have no case here and show a blank value. The ShenTong
        // cases, in turn, appear only here.
        switch (typeEnum) {
            case EPropertyType.HpMax: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.HpMax, EPropertyType.HpMax); break;
            // Shows the other player's PMAttack under either the PMAttackEx or the
            // PMAttackIndentity name and format, decided by the attack-type check on the next
            // line.
            case EPropertyType.PMAttackEx:
                Tab_RoleBaseAttr baseAttrInfo = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(ObjManager.GetInstance().MainPlayer.BaseAttr.RoleBaseID);
                if (baseAttrInfo != null && baseAttrInfo.AttackType == (int)Race.Magic) {
                    sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, EPropertyType.PMAttackEx);
                    nameStringBuilder.Remove(0, nameStringBuilder.Length);
                    nameStringBuilder.Append("#{").Append((int)typeEnum).Append("}");
                    vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)typeEnum);
                } else {
                    sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, EPropertyType.PMAttackIndentity);
                    nameStringBuilder.Remove(0, nameStringBuilder.Length);
                    nameStringBuilder.Append("#{").Append((int)EPropertyType.PMAttackIndentity).Append("}");
                    vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)EPropertyType.PMAttackIndentity);
                }
                break;
            case EPropertyType.PMAttackIndentity:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, EPropertyType.PMAttackIndentity);
                nameStringBuilder.Remove(0, nameStringBuilder.Length);
                nameStringBuilder.Append("#{").Append((int)EPropertyType.PMAttackIndentity).Append("}");
                vDetailInfo.m_nameLabel.text = StrDictionary.GetClientDictionaryString((int)EPropertyType.PMAttackIndentity);
                break;
            case EPropertyType.Hit: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Hit, EPropertyType.Hit); break;
            case EPropertyType.Miss: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Miss, EPropertyType.Miss); break;
            case EPropertyType.Critical: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Critical, EPropertyType.Critical); break;
            case EPropertyType.Penetrate: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Penetrate, EPropertyType.Penetrate); break; // 穿透
            case EPropertyType.Tenacity: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.Tenacity, EPropertyType.Tenacity); break;	 // 坚韧
            case EPropertyType.CritDamInc: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.CritDamInc, typeEnum); break;  // 暴击伤害加成
            case EPropertyType.NormalBattleHealing: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.NormalBattleHealing, typeEnum); break;   // 非战斗状态下的回血，每秒
            case EPropertyType.CritDamDec: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.CritDamDec, typeEnum); break;  // 暴击伤害减免
            // The other player's move speed is scaled the same way, times 20 and truncated, so
            // both views show the same units.
            case EPropertyType.MoveSpeed: sContent = UIManager.GetAttrValueTxt((long)(m_OtherRoleAttrData.MoveSpeed * 20f), typeEnum); break; // 移动速度
            case EPropertyType.DamageIncPercent: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.GetDamageIncPercent(), typeEnum); break;  // 实际上是：PVE增伤
            case EPropertyType.PMAttack: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMAttack, typeEnum); break;
            case EPropertyType.PMDefence: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMDefence, typeEnum); break;
            case EPropertyType.MagicDamageDecPercent: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.GetPMDamageDecPercent(), typeEnum); break;//魔法减伤%
            // Cast to long, so any fractional part is dropped, as in the main helper.
            case EPropertyType.AttackSpeed: sContent = UIManager.GetAttrValueTxt((long)(m_OtherRoleAttrData.AttackSpeed), typeEnum); break;
            case EPropertyType.ElemAttack: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ElemAttack, typeEnum); break;  // 元素攻击
            case EPropertyType.ElemDefence: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ElemDefence, typeEnum); break;  // 元素防御
            case EPropertyType.HuiXinHitRate: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.HuiXinHitRate, typeEnum); break; // 会心一击概率
            case EPropertyType.HXDamageIncPercent: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.HXDamageIncPercent, typeEnum); break; // 会心一击伤害加成
            case EPropertyType.DamageDec: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DamageDec, typeEnum); break;  //战斗属性：DamageDec：最终伤害减免
            case EPropertyType.DamageInc: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DamageInc, typeEnum); break;  // 战斗属性：DamageInc: 最终伤害增加
            case EPropertyType.ShanBiLv: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShanBiLv, typeEnum); break;    //战斗属性：ShanBiLv: 闪避率
            // Reads the stored DamageIncPercent7 value directly, where the main player uses a
            // getter.
            case EPropertyType.DamageIncPercent7: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DamageIncPercent7, typeEnum); break;   // 伤害上浮百分比
            case EPropertyType.PMDamageDecPercent6: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PMDamageDecPercent6, typeEnum); break;  // 物魔伤害减免	 
            case EPropertyType.BlockPercent: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.BlockPercent, typeEnum); break;  //格挡%: (格挡伤害)
            // Fed from the other-player field BlockIncPerent, which is spelled differently from
            // the main data's BlockIncPercent.
            case EPropertyType.BlockIncPercent: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.BlockIncPerent, typeEnum); break; //格挡%：增加百分比
            case EPropertyType.BlockDecPercent: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.BlockDecPercent, typeEnum); break;
            case EPropertyType.PenetrationPercent: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PenetrationPercent, typeEnum); break;   // 穿透率 
            case EPropertyType.SkillDamageDelPercent: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.SkillDamageDelPercent, typeEnum);  // PVP技能伤害减少
                break;
            case EPropertyType.DeCritical: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.DeCritical, typeEnum); break;
            case EPropertyType.AttackRecoverHp: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.AttackRecoverHp, typeEnum); break;   // 暴击或命中吸收伤害转换为等值的生命  
            case EPropertyType.SkillDamageIncPercent: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.SkillDamageIncPercent, typeEnum); break; // PVE技能伤害增加

                // 元素
            case EPropertyType.XuanMingAttack: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XuanMingAttack, typeEnum); break;
            case EPropertyType.XuanMingDefence: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XuanMingDefence, typeEnum); break;
            case EPropertyType.ChunYangAttack: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ChunYangAttack, typeEnum); break;
            case EPropertyType.ChunYangDefence: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ChunYangDefence, typeEnum); break;
            case EPropertyType.WuJiAttack: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.WuJiAttack, typeEnum); break;
            case EPropertyType.WuJiDefence: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.WuJiDefence, typeEnum); break;
            //神通之力
            case EPropertyType.ShenTongPVPDamageIncPercent:
                // The ShenTong cases exist only in the other-player switch; local-player rows with
                // these IDs get an empty value.
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenTongPVPDamageIncPercent, typeEnum); break;
            case EPropertyType.ShenTongPVEDamageIncPercent1:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenTongPVEDamageIncPercent1, typeEnum); break;
            case EPropertyType.ShenTongPVEDamageIncPercent2:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenTongPVEDamageIncPercent2, typeEnum); break;

            // Same PvP percent pair as in the main helper, placed after the ShenTong group; case
            // order has no effect on which case matches.
            case EPropertyType.PvPDamageIncPercent: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PVPDamageIncPercent, typeEnum); break;	// PVP伤害加成%
            case EPropertyType.PvPDamageDecPercent: sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.PVPDamageDecPercent, typeEnum); break;	// PVP伤害减免%
            // 镇压抵抗属性
            case EPropertyType.RealmSuppressPercent:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.RealmSuppressPercent, typeEnum); break;
            case EPropertyType.RealmResistPercent:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.RealmResistPercent, typeEnum); break;   

            // 星魂的新属性
            case EPropertyType.XingHuoAttack:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuoAttack, typeEnum); break;
            case EPropertyType.XingHuoDefense:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuoDefense, typeEnum); break;
            case EPropertyType.XingHuiAttack:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuiAttack, typeEnum); break;
            case EPropertyType.XingHuiDefense:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHuiDefense, typeEnum); break;
            case EPropertyType.XingHunAttack:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHunAttack, typeEnum); break;
            case EPropertyType.XingHunDefense:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.XingHunDefense, typeEnum); break;
            // 神威战甲
            case EPropertyType.ShenWangZhanJiaAttack:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenWangZhanJiaAttack, typeEnum); break;
            case EPropertyType.ShenWangZhanJiaDefence:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenWangZhanJiaDefence, typeEnum); break;
            case EPropertyType.ShenWangZhanJiaDamInc:
                sContent = UIManager.GetAttrValueTxt(m_OtherRoleAttrData.ShenWangZhanJiaDamInc, typeEnum); break;
        }
        // Empty when the ID has no case in this switch, which leaves that row's value cell blank.
        return sContent;
    }

}
