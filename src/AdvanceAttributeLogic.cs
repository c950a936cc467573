/*
 * Builds a scrolling list of the local player's advanced attributes. Awake fetches the attribute
 * list once. InitInspector then resolves the scroll view, grid, row prefab and an inactive holder
 * from it. SetLabelNum picks every Tab_PropertyIntro row whose intro type is Advance, asks for one
 * grid row per picked type and fills each through SetLabel. SetLabel reads the matching value from
 * the player's RoleAttrData, formats it with UIManager.GetAttrValueTxt and passes it to
 * SetPropertyIntroInfo, which looks up the table row and initialises the row's PropertyIntroItem.
 * Odd row positions get a background, so the rows alternate.
 */
using System;
using Shark;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 用于保存每个ItemLabel相关的数据
/// </summary>
public class ResItemData
{
    /// <summary>
    /// Attribute type the row will show; OnLoadPropertyItemrCallBack passes it to SetLabel to pick
    /// the switch branch.
    /// </summary>
    public Shark.EPropertyType type;
    /// <summary>
    /// Position of the row in the list; only its parity is used, so index 3 gives 3 % 2 == 1 and
    /// the row draws a background, while index 2 does not.
    /// </summary>
    public int index;
    public ResItemData(Shark.EPropertyType _type, int _index) { type = _type; index = _index; }
};

/// <summary>
/// UI component for the advanced attribute panel; its state is the widget references resolved in
/// InitInspector, and row contents are filled from the player's current attributes whenever
/// SetLabelNum runs.
/// </summary>
public class AdvanceAttributeLogic : ComponentBase
{
    /// <summary>
    /// Attribute list attached to this object; InitInspector reads the scroll view, grid and row
    /// prefab from its m_lstGameObj at indices 0, 1 and 2, so the prefab must keep that order.
    /// </summary>
    AttributeList mAttributeLst = null;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    /// <summary>
    /// Template row handed to NGUITools.GetChild each time a grid row is requested.
    /// </summary>
    GameObject PropertyItemPrefab;
    /// <summary>
    /// Holder created once under the grid's parent and passed to both NGUITools.HideChildren and
    /// NGUITools.GetChild; as a sibling rather than a child of the grid it is not among the
    /// children the UIGrid lays out.
    /// </summary>
    private GameObject m_ItemHideRoot;
    #region ui系统相关
    ///<summary>
    /// ui初始化
    ///</summary>
    public override void Awake()
    {
        // Without the attribute list no widget can be resolved, so the method logs the object name
        // and returns, leaving every field null and the list unbuilt.
        mAttributeLst = GetAttrList();
        if (mAttributeLst == null)
        {
            LogModule.ErrorLog("faild to get attribute list:" + gameObject.name);
            return;
        }

        // InitInspector must finish first because SetLabelNum uses the m_Grid, PropertyItemPrefab
        // and m_ItemHideRoot it sets; Start is called here directly so the list is built as part
        // of Awake.
        InitInspector();
        this.Start();
    }

    private void Start()
    {
        SetLabelNum();
    }
    #endregion

    /// <summary>
    /// 界面关闭
    /// </summary>
   public override void OnPreDestroy()
    {
        base.OnPreDestroy();
    }

    #region function method
    private void InitInspector()
    {
        // Index 0 must carry a UIScrollView and index 1 a UIGrid; if index 1 lacks one,
        // GetComponent yields null and m_Grid.gameObject on the next lines throws.
        m_ScrollView = mAttributeLst.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = mAttributeLst.m_lstGameObj[1].GetComponent<UIGrid>();
        PropertyItemPrefab = mAttributeLst.m_lstGameObj[2];

        // Ensures the grid object carries a WrapScrollViewContent component before any rows are
        // requested.
        CheckAndAddComp<WrapScrollViewContent>(m_Grid.gameObject, true);
        // The null check makes the holder a one-time creation even if InitInspector runs again.
        if (null == m_ItemHideRoot)
        {
            m_ItemHideRoot = new GameObject("ItemHideRoot");
            m_ItemHideRoot.transform.parent = m_Grid.transform.parent;
            // Deactivating the holder means any row parked under it is not drawn, since inactive
            // parents hide their children in Unity.
            UIChecker.SetActive(m_ItemHideRoot, false);
        }
    }

    ///<summary>
    /// 计算属性列表项目数量
    ///</summary>
    private void SetLabelNum()
    {
        // Collects, in table order, the IDs of every intro row whose Type equals the Advance intro
        // type; the order of uiTypes becomes the display order of the rows.
        List<Tab_PropertyIntro> propertyTypes = DataInstance<Tab_PropertyIntro>.Instance.ListData;
        List < EPropertyType > uiTypes= new List<EPropertyType>();

        for (int i = 0; i < propertyTypes.Count; i++)
        {
            if (propertyTypes[i].Type == (int)Shark.EPropertyIntroType.Advance)
            {
                // The table ID is cast straight to EPropertyType, so Advance rows need IDs equal
                // to enum values; an ID with no case in SetLabel leaves its text empty and
                // triggers SetLabel's error log.
                uiTypes.Add((EPropertyType)propertyTypes[i].ID);
            }
        }

        Transform gridObj = m_Grid.transform;
        // Existing grid children are passed to NGUITools.HideChildren together with the holder
        // before the loop requests one row per type through NGUITools.GetChild with that same
        // holder and the prefab.
        NGUITools.HideChildren(m_Grid, m_ItemHideRoot, 0);

        for (int i = 0; i < uiTypes.Count; i++)
        {
            // CheckAndAddComp makes sure the returned row carries a PropertyIntroItem;
            // SetPropertyIntroInfo fetches that component again through ComponentFactory to call
            // Init.
            PropertyIntroItem itemCtrl = CheckAndAddComp<PropertyIntroItem>(NGUITools.GetChild(m_Grid, m_ItemHideRoot, PropertyItemPrefab), true);
            GameObject resItem = itemCtrl.gameObject;
            // The background flag alternates by position: i = 0 gives false, i = 1 true, i = 2
            // false, so every second row is striped.
            if (null != resItem) 
                SetLabel(resItem, uiTypes[i], (i % 2 == 1));
            else
            {
                // 不存在，加载
                if (gridObj.childCount > i )
                {
                    resItem = m_Grid.GetChild(i).gameObject;
                    SetLabel(resItem, uiTypes[i], (i % 2 == 1));
                }
                else
                {
                    UIManager.LoadUISubPanel(EUIID.UI_AttributePropertyItem, OnLoadPropertyItemrCallBack, new ResItemData(uiTypes[i], i));
                }
            }
        }

        // Lays out the rows now under the grid once all of them have been labelled.
        m_Grid.Reposition();
    }

    /// <summary>
    /// Completion handler for UIManager.LoadUISubPanel; param1 must be the ResItemData given at
    /// load time, because it is cast without a type check.
    /// </summary>
    private void OnLoadPropertyItemrCallBack(GameObject resItem, object param1)
    {
        // A null grid (never set, or destroyed, since destroyed Unity objects compare equal to
        // null) leaves the loaded row with no parent, so it is handed back to the asset bundle
        // manager for recycling instead of staying in the scene.
        if (m_Grid == null)
        {
            //对象无效，释放
            GameManager.gameManager.ABManager.Recycle(resItem);
            return;
        }

        //内容已存在
        Transform cTran = resItem.transform;
        // Reparenting keeps the prefab's own local transform, so position, scale and rotation are
        // reset to place the row at the grid origin with unit size until the grid lays it out.
        cTran.parent = m_Grid.transform;
        cTran.localPosition = Vector3.zero;
        cTran.localScale = Vector3.one;
        cTran.localRotation = Quaternion.identity;
        ResItemData resData = (ResItemData)param1;
        // The stored index reapplies the same odd-position background rule used when rows are
        // labelled inside SetLabelNum.
        SetLabel(resItem, resData.type, (resData.index % 2 == 1));
    }


    ///<summary>
    ///	根据属性类型配置相应属性内容，并重设显示背景。
    ///	bShowBg： 是否显示背景
    ///</summary>
    private void SetLabel(GameObject obj, Shark.EPropertyType type, bool bShowBg)
    {
        string sValue = string.Empty;
        // The attribute data is fetched again on every call, so each row shows the value current
        // at the moment it is labelled.
        RoleAttrData attrData = GameManager.gameManager.PlayerDataPool.AttrData;
        switch (type)
        {
			// Most cases follow one pattern: read the matching field, format it under its own
			// type, and fill the row with the text and background flag.
			case EPropertyType.DeCritical: // 降低暴击率
				{
					sValue = UIManager.GetAttrValueTxt(attrData.DeCritical, EPropertyType.DeCritical);
					SetPropertyIntroInfo(EPropertyType.DeCritical, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.Critical: // 暴击
				{
					sValue = UIManager.GetAttrValueTxt(attrData.Critical, EPropertyType.Critical);
					SetPropertyIntroInfo(EPropertyType.Critical, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.CritDamDec: // 暴击伤害降低
				{
					sValue = UIManager.GetAttrValueTxt(attrData.CritDamDec, EPropertyType.CritDamDec);
					SetPropertyIntroInfo(EPropertyType.CritDamDec, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.AttackSpeed: // 攻击速度
				{
					// Values strictly between 0 and 1 are multiplied by 10 before truncation to
					// long, so 0.35 becomes 3.5 and is passed as 3; 1.5 is left alone and passed
					// as 1, and 0 or negative values pass through unscaled.
					float attSpd = attrData.AttackSpeed;
					if (attSpd < 1.0f && attSpd > 0.0f)
						attSpd *= 10;
					sValue = UIManager.GetAttrValueTxt((long)attSpd, EPropertyType.AttackSpeed);
					SetPropertyIntroInfo(EPropertyType.AttackSpeed, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.DamageInc: // 防御力提高比例
				{
					sValue = UIManager.GetAttrValueTxt(attrData.DamageInc, EPropertyType.DamageInc);
					SetPropertyIntroInfo(EPropertyType.DamageInc, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.DamageDec: // 防御力降低比例
				{
					sValue = UIManager.GetAttrValueTxt(attrData.DamageDec, EPropertyType.DamageDec);
					SetPropertyIntroInfo(EPropertyType.DamageDec, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.Penetrate: // 穿透
				{
					sValue = UIManager.GetAttrValueTxt(attrData.Penetrate, EPropertyType.Penetrate);
					SetPropertyIntroInfo(EPropertyType.Penetrate, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.Tenacity: // 坚韧
				{
					sValue = UIManager.GetAttrValueTxt(attrData.Tenacity, EPropertyType.Tenacity);
					SetPropertyIntroInfo(EPropertyType.Tenacity, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ElemAttack:
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ElemAttack, EPropertyType.ElemAttack);
					SetPropertyIntroInfo(EPropertyType.ElemAttack, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ElemDefence:
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ElemDefence, EPropertyType.ElemDefence);
					SetPropertyIntroInfo(EPropertyType.ElemDefence, obj, false, sValue, bShowBg);
					break;
				}
			// This case and DamageIncPercentAnti, DamageIncPercentAdd and DamageDecPercent take a
			// value computed by a RoleAttrData method instead of reading a stored field.
			case EPropertyType.DamageIncPercent: // 伤害加成
				{
					sValue = UIManager.GetAttrValueTxt(attrData.GetDamageIncPercent(), EPropertyType.DamageIncPercent);
					SetPropertyIntroInfo(EPropertyType.DamageIncPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.DamageIncPercentAnti: // 全伤害减免
				{
					sValue = UIManager.GetAttrValueTxt(attrData.GetPMDamageDecPercent(), EPropertyType.DamageIncPercentAnti);
					SetPropertyIntroInfo(EPropertyType.DamageIncPercentAnti, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.DamageIncPercent1: // 静态伤害加成
				{
					sValue = UIManager.GetAttrValueTxt(attrData.DamageIncPercent1, EPropertyType.DamageIncPercent1);
					SetPropertyIntroInfo(EPropertyType.DamageIncPercent1, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.HuiXinHitRate: // 爆伤
				{
					sValue = UIManager.GetAttrValueTxt(attrData.HuiXinHitRate, EPropertyType.HuiXinHitRate);
					SetPropertyIntroInfo(EPropertyType.HuiXinHitRate, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.HXDamageIncPercent: // 辉星爆伤害提升
				{
					sValue = UIManager.GetAttrValueTxt(attrData.HXDamageIncPercent, EPropertyType.HXDamageIncPercent);
					SetPropertyIntroInfo(EPropertyType.HXDamageIncPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ShanBiLv: // 闪避概率
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ShanBiLv, EPropertyType.ShanBiLv);
					SetPropertyIntroInfo(EPropertyType.ShanBiLv, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.MoveSpeed: // 移动速度
				{
					// Move speed is multiplied by 20 and then truncated toward zero to a long, so
					// 0.25 becomes 5.0 and is passed as 5.
					var moveSpp = attrData.MoveSpeed;
					moveSpp *= 20f;
					sValue = UIManager.GetAttrValueTxt((long)moveSpp, EPropertyType.MoveSpeed);
					SetPropertyIntroInfo(EPropertyType.MoveSpeed, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.BlockPercent:
				{
					sValue = UIManager.GetAttrValueTxt(attrData.BlockPercent, EPropertyType.BlockPercent);
					SetPropertyIntroInfo(EPropertyType.BlockPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.BlockIncPercent:
				{
					sValue = UIManager.GetAttrValueTxt(attrData.BlockIncPercent, EPropertyType.BlockIncPercent);
					SetPropertyIntroInfo(EPropertyType.BlockIncPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.BlockDecPercent:
				{
					sValue = UIManager.GetAttrValueTxt(attrData.BlockDecPercent, EPropertyType.BlockDecPercent);
					SetPropertyIntroInfo(EPropertyType.BlockDecPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.NormalBattleHealing: // 战后回复
				{
					sValue = UIManager.GetAttrValueTxt(attrData.NormalBattleHealing, EPropertyType.NormalBattleHealing);
					SetPropertyIntroInfo(EPropertyType.NormalBattleHealing, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.AttackRecoverHp: // 攻击恢复HP
				{
					sValue = UIManager.GetAttrValueTxt(attrData.AttackRecoverHp, EPropertyType.AttackRecoverHp);
					SetPropertyIntroInfo(EPropertyType.AttackRecoverHp, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.SkillDamageDel: // 技能伤害降低
				{
					// The type SkillDamageDel reads the field SkillDamageDelPercent rather than a
					// field of the same name.
					sValue = UIManager.GetAttrValueTxt(attrData.SkillDamageDelPercent, EPropertyType.SkillDamageDel);
					SetPropertyIntroInfo(EPropertyType.SkillDamageDel, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.SkillDamageIncPercent: // 技能伤害提升(新的对需要)
				{
					sValue = UIManager.GetAttrValueTxt(attrData.SkillDamageIncPercent, EPropertyType.SkillDamageIncPercent);
					SetPropertyIntroInfo(EPropertyType.SkillDamageIncPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.PenetrationPercent: // 真实伤害
				{
					sValue = UIManager.GetAttrValueTxt(attrData.PenetrationPercent, EPropertyType.PenetrationPercent);
					SetPropertyIntroInfo(EPropertyType.PenetrationPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.CritDamInc: // 暴击伤害提高
				{
					sValue = UIManager.GetAttrValueTxt(attrData.CritDamInc, EPropertyType.CritDamInc);
					SetPropertyIntroInfo(EPropertyType.CritDamInc, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.DamageIncPercentAdd: // 全伤害提升
				{
					sValue = UIManager.GetAttrValueTxt(attrData.GetDamageUpPercent(), EPropertyType.DamageIncPercentAdd);
					SetPropertyIntroInfo(EPropertyType.DamageIncPercentAdd, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.DamageDecPercent: // 全伤害降低
				{
					sValue = UIManager.GetAttrValueTxt(attrData.GetPMDamageDownPercent(), EPropertyType.DamageDecPercent);
					SetPropertyIntroInfo(EPropertyType.DamageDecPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.HuiXinHitDecRate: // 爆伤减少
				{
					sValue = UIManager.GetAttrValueTxt(attrData.HuiXinHitDecRate, EPropertyType.HuiXinHitDecRate);
					SetPropertyIntroInfo(EPropertyType.HuiXinHitDecRate, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.HuiXinDamageDecPercent: // 辉星爆伤伤害降低
				{
					sValue = UIManager.GetAttrValueTxt(attrData.HuiXinDamageDecPercent, EPropertyType.HuiXinDamageDecPercent);
					SetPropertyIntroInfo(EPropertyType.HuiXinDamageDecPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ShenTongPVPDamageIncPercent: // 深瞳pvp伤害提升
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ShenTongPVPDamageIncPercent, EPropertyType.ShenTongPVPDamageIncPercent);
					SetPropertyIntroInfo(EPropertyType.ShenTongPVPDamageIncPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ShenTongPVEDamageIncPercent1: // 深瞳pve伤害提升
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ShenTongPVEDamageIncPercent1, EPropertyType.ShenTongPVEDamageIncPercent1);
					SetPropertyIntroInfo(EPropertyType.ShenTongPVEDamageIncPercent1, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ShenTongPVEDamageIncPercent2: // 深瞳pve伤害提升
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ShenTongPVEDamageIncPercent2, EPropertyType.ShenTongPVEDamageIncPercent2);
					SetPropertyIntroInfo(EPropertyType.ShenTongPVEDamageIncPercent2, obj, false, sValue, bShowBg);
					break;
				}

            // From here the cases pass the switch variable type instead of naming the enum member
            // again; inside each case both are the same value.
            case EPropertyType.PVPDamageIncPercent://PVP伤害加成
                sValue = UIManager.GetAttrValueTxt(attrData.PVPDamageIncPercent, type);
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.PVPDamageDecPercent://PVP伤害降低不低于1%
                sValue = UIManager.GetAttrValueTxt(attrData.PVPDamageDecPercent, type);
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.RealmSuppressPercent://欺-格斗大赛额外伤害
                sValue = UIManager.GetAttrValueTxt(attrData.RealmSuppressPercent, type);
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.RealmResistPercent://伏-格斗大赛
                sValue = UIManager.GetAttrValueTxt(attrData.RealmResistPercent, type);
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.XingHuoAttack://星火-攻
                sValue = UIManager.GetAttrValueTxt(attrData.XingHuoAttack, type);
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.XingHuoDefense://星火-防
                sValue = UIManager.GetAttrValueTxt(attrData.XingHuoDefense, type);
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.XingHuiAttack://星晖-攻
                sValue = UIManager.GetAttrValueTxt(attrData.XingHuiAttack, type);
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.XingHuiDefense://星晖-防
                sValue = UIManager.GetAttrValueTxt(attrData.XingHuiDefense, type);
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.XingHunAttack://星魂-攻
                sValue = UIManager.GetAttrValueTxt(attrData.XingHunAttack, type);
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;
            case EPropertyType.XingHunDefense://星魂-防
                sValue = UIManager.GetAttrValueTxt(attrData.XingHunDefense, type);
                SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
                break;

			// Each Ex-prefixed type reads the RoleAttrData field of the same name and formats it
			// under that type.
			case EPropertyType.ExHpMax:// 最终最大血量
                {
                    sValue = UIManager.GetAttrValueTxt(attrData.ExHpMax, EPropertyType.ExHpMax);
                    SetPropertyIntroInfo(EPropertyType.ExHpMax, obj, false, sValue, bShowBg);
                    break;
                }
            case EPropertyType.ExPMAttack:// 最终攻击
                {
                    sValue = UIManager.GetAttrValueTxt(attrData.ExPMAttack, EPropertyType.ExPMAttack);
                    SetPropertyIntroInfo(EPropertyType.ExPMAttack, obj, false, sValue, bShowBg);
                    break;
                }
            case EPropertyType.ExPMDefence:// 最终防御
                {
                    sValue = UIManager.GetAttrValueTxt(attrData.ExPMDefence, EPropertyType.ExPMDefence);
                    SetPropertyIntroInfo(EPropertyType.ExPMDefence, obj, false, sValue, bShowBg);
                    break;
                }
			case EPropertyType.ExHit:// 最终命中
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExHit, EPropertyType.ExHit);
					SetPropertyIntroInfo(EPropertyType.ExHit, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExAbsoluteHitPercent:// 绝对命中
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExAbsoluteHitPercent, EPropertyType.ExAbsoluteHitPercent);
					SetPropertyIntroInfo(EPropertyType.ExAbsoluteHitPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExMiss:// 最终闪避
                {
                    sValue = UIManager.GetAttrValueTxt(attrData.ExMiss, EPropertyType.ExMiss);
                    SetPropertyIntroInfo(EPropertyType.ExMiss, obj, false, sValue, bShowBg);
                    break;
                }
			case EPropertyType.ExAbsoluteMissPercent:// 绝对闪避
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExAbsoluteMissPercent, EPropertyType.ExAbsoluteMissPercent);
					SetPropertyIntroInfo(EPropertyType.ExAbsoluteMissPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExCritical:// 最终暴击
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExCritical, EPropertyType.ExCritical);
					SetPropertyIntroInfo(EPropertyType.ExCritical, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExDeCritical:// 最终防爆
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExDeCritical, EPropertyType.ExDeCritical);
					SetPropertyIntroInfo(EPropertyType.ExDeCritical, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExCritDamInc:// 最终增伤比
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExCritDamInc, EPropertyType.ExCritDamInc);
					SetPropertyIntroInfo(EPropertyType.ExCritDamInc, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExCritDamDec:// 最终减伤比
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExCritDamDec, EPropertyType.ExCritDamDec);
					SetPropertyIntroInfo(EPropertyType.ExCritDamDec, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExHuiXinHitRate:// 最终爆伤
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExHuiXinHitRate, EPropertyType.ExHuiXinHitRate);
					SetPropertyIntroInfo(EPropertyType.ExHuiXinHitRate, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExHuiXinHitDecRate:// 最终爆减
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExHuiXinHitDecRate, EPropertyType.ExHuiXinHitDecRate);
					SetPropertyIntroInfo(EPropertyType.ExHuiXinHitDecRate, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExHXDamageIncPercent:// 辉星爆伤害提升
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExHXDamageIncPercent, EPropertyType.ExHXDamageIncPercent);
					SetPropertyIntroInfo(EPropertyType.ExHXDamageIncPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExHuiXinDamageDecPrecent:// 辉星爆伤伤害降低
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExHuiXinDamageDecPrecent, EPropertyType.ExHuiXinDamageDecPrecent);
					SetPropertyIntroInfo(EPropertyType.ExHuiXinDamageDecPrecent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExPenetrationPercent:// 最终穿透
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExPenetrationPercent, EPropertyType.ExPenetrationPercent);
					SetPropertyIntroInfo(EPropertyType.ExPenetrationPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExBlockPercent:// 最终格挡
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExBlockPercent, EPropertyType.ExBlockPercent);
					SetPropertyIntroInfo(EPropertyType.ExBlockPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExBlockIncPercent:// 最终格挡伤害增加百分比
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExBlockIncPercent, EPropertyType.ExBlockIncPercent);
					SetPropertyIntroInfo(EPropertyType.ExBlockIncPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExBlockDecPercent:// 最终格挡伤害减少百分比
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExBlockDecPercent, EPropertyType.ExBlockDecPercent);
					SetPropertyIntroInfo(EPropertyType.ExBlockDecPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExSkillDamageIncPercent:// 最终技能伤害
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExSkillDamageIncPercent, EPropertyType.ExSkillDamageIncPercent);
					SetPropertyIntroInfo(EPropertyType.ExSkillDamageIncPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExSkillDamageDelPercent:// 最终技能减伤
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExSkillDamageDelPercent, EPropertyType.ExSkillDamageDelPercent);
					SetPropertyIntroInfo(EPropertyType.ExSkillDamageDelPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExSkillIncPercent:// 技能增伤比率
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExSkillIncPercent, EPropertyType.ExSkillIncPercent);
					SetPropertyIntroInfo(EPropertyType.ExSkillIncPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExSkillDecPercent:// 技能减伤比率
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExSkillDecPercent, EPropertyType.ExSkillDecPercent);
					SetPropertyIntroInfo(EPropertyType.ExSkillDecPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExDefenceDecPercent:// 最终防御降低比例
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExDefenceDecPercent, EPropertyType.ExDefenceDecPercent);
					SetPropertyIntroInfo(EPropertyType.ExDefenceDecPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExDefenceDecAntiPercent:// 最终防御降低比例反制
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExDefenceDecAntiPercent, EPropertyType.ExDefenceDecAntiPercent);
					SetPropertyIntroInfo(EPropertyType.ExDefenceDecAntiPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExDamageInc:// 最终增加伤害
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExDamageInc, EPropertyType.ExDamageInc);
					SetPropertyIntroInfo(EPropertyType.ExDamageInc, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExDamageDec:// 最终减少伤害
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExDamageDec, EPropertyType.ExDamageDec);
					SetPropertyIntroInfo(EPropertyType.ExDamageDec, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExHpDecMaxPercent:// 最终生命值减少比例
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExHpDecMaxPercent, EPropertyType.ExHpDecMaxPercent);
					SetPropertyIntroInfo(EPropertyType.ExHpDecMaxPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExHpDecAntiMaxPercent:// 最终生命值减少比例反制
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExHpDecAntiMaxPercent, EPropertyType.ExHpDecAntiMaxPercent);
					SetPropertyIntroInfo(EPropertyType.ExHpDecAntiMaxPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExDamageIncPercent:// 最终增加伤害比例
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExDamageIncPercent, EPropertyType.ExDamageIncPercent);
					SetPropertyIntroInfo(EPropertyType.ExDamageIncPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExDamageDecPercent:// 最终减少伤害伤害比例
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExDamageDecPercent, EPropertyType.ExDamageDecPercent);
					SetPropertyIntroInfo(EPropertyType.ExDamageDecPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExDamageIncBuffPercent:// 最终增加伤害伤害比例非战前
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExDamageIncBuffPercent, EPropertyType.ExDamageIncBuffPercent);
					SetPropertyIntroInfo(EPropertyType.ExDamageIncBuffPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExDamageDecBuffPercent:// 最终减少伤害伤害比例非战前
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExDamageDecBuffPercent, EPropertyType.ExDamageDecBuffPercent);
					SetPropertyIntroInfo(EPropertyType.ExDamageDecBuffPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExPVPDamageIncPercent:// 最终PVP增益增加比例
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExPVPDamageIncPercent, EPropertyType.ExPVPDamageIncPercent);
					SetPropertyIntroInfo(EPropertyType.ExPVPDamageIncPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExPVPDamageDecPercent:// 最终PVP增益减少比例
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExPVPDamageDecPercent, EPropertyType.ExPVPDamageDecPercent);
					SetPropertyIntroInfo(EPropertyType.ExPVPDamageDecPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExPVPDamageIncBuffPercent:// 最终PVP增益增加比例（非战前加成）
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExPVPDamageIncBuffPercent, EPropertyType.ExPVPDamageIncBuffPercent);
					SetPropertyIntroInfo(EPropertyType.ExPVPDamageIncBuffPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExPVPDamageDecBuffPercent:// 最终PVP增益减少比例（非战前加成）
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExPVPDamageDecBuffPercent, EPropertyType.ExPVPDamageDecBuffPercent);
					SetPropertyIntroInfo(EPropertyType.ExPVPDamageDecBuffPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExIgnoreDefPercent:// 无视防御百分比
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExIgnoreDefPercent, EPropertyType.ExIgnoreDefPercent);
					SetPropertyIntroInfo(EPropertyType.ExIgnoreDefPercent, obj, false, sValue, bShowBg);
					break;
				}
			case EPropertyType.ExIgnoreDefAntiPercent:// 防御无效的百分比
				{
					sValue = UIManager.GetAttrValueTxt(attrData.ExIgnoreDefAntiPercent, EPropertyType.ExIgnoreDefAntiPercent);
					SetPropertyIntroInfo(EPropertyType.ExIgnoreDefAntiPercent, obj, false, sValue, bShowBg);
					break;
				}
			// Types without a case leave sValue empty and the row is never passed to
			// SetPropertyIntroInfo, which the check below reports.
			default:
				break;
        }


        // Fires for any empty text, whether from an unhandled type or an empty formatted value,
        // and logs the type so the missing mapping can be found.
        if (string.IsNullOrEmpty(sValue))
        LogModule.ErrorLog("failt to get player attribute,check AdvanceAttributeLogic.cs:" + type);
    }

    /// <summary>
    /// 生成item属性信息
    /// </summary>
    private void SetPropertyIntroInfo(EPropertyType id, GameObject obj,bool isOtherPlayer, string sValue, bool bShowBg)
    {
        // Looks up the intro row by the enum's integer value; when there is none the method
        // returns without touching the row object.
        Tab_PropertyIntro info = DataInstance<Tab_PropertyIntro>.Instance.GetDataById((int)id);
        if (info != null)
        {
            // Ensures the row has a PropertyIntroItem before Init receives the table row, the
            // player flag, the formatted text and the background flag.
            PropertyIntroItem itemObj = ComponentFactory.Inst.CheckAndCreateComponent<PropertyIntroItem>(obj, true);
            itemObj.Init(info, isOtherPlayer, sValue,bShowBg);
        }
    }

	#endregion
}
