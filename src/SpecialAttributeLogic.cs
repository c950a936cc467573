/*
 * Builds a scrolling list of the local player's special attributes. At wake it takes a scroll
 * view, a grid and a row prefab from an attribute list, then fills the grid with one row per
 * property-intro table entry of type 2. Each row gets its value text from the player's
 * RoleAttrData through SetLabel, which maps the property type to a field, formats it and hands it,
 * with the matching table row, to a PropertyIntroItem. A row comes from NGUITools.GetChild, from
 * an existing grid child at the same index, or from an asynchronous sub-panel load whose callback
 * finishes the same labelling. InitInspector must run before Start, because Start relies on the
 * grid, prefab and hidden root that InitInspector sets.
 */
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All state below is set once during Awake. Nothing is rebuilt afterwards unless Start runs again.
/// </summary>
public class SpecialAttributeLogic : ComponentBase
{
  /// <summary>
  /// Source of the three UI objects read by InitInspector. Slots 0, 1 and 2 must hold the scroll
  /// view, the grid and the row prefab, in that order.
  /// </summary>
  private AttributeList mAttLst;
  private UIScrollView m_ScrollView;
  /// <summary>
  /// Parent of every row. The async callback also treats a destroyed grid as a sign that the panel
  /// is gone.
  /// </summary>
  private UIGrid m_Grid;
  /// <summary>
  /// Template row handed to NGUITools.GetChild when a row is needed.
  /// </summary>
  private GameObject PropertyItemPrefab;
  /// <summary>
  /// Inactive holder created as a sibling of the grid and paired with the grid in HideChildren and
  /// GetChild. It is created at most once, since InitInspector checks it for null first.
  /// </summary>
  private GameObject m_ItemHideRoot;
  
  public override void Awake()
  {
    // GetAttrList is inherited. If it returns null, the failure is logged with the object name and
    // every field stays unset, so neither InitInspector nor Start runs.
    this.mAttLst = this.GetAttrList();
    if ((UnityEngine.Object) this.mAttLst == (UnityEngine.Object) null)
    {
      LogModule.ErrorLog("faild to get attribute list:" + this.gameObject.name);
    }
    else
    {
      this.InitInspector();
      // The list is populated right away in Awake, after InitInspector, because Start reads
      // m_Grid, m_ItemHideRoot and PropertyItemPrefab.
      this.Start();
    }
  }

  private void InitInspector()
  {
    // The indexes are fixed. With fewer than three entries in m_lstGameObj this throws, and a
    // wrong component on slot 0 or 1 leaves the field null.
    this.m_ScrollView = this.mAttLst.m_lstGameObj[0].GetComponent<UIScrollView>();
    this.m_Grid = this.mAttLst.m_lstGameObj[1].GetComponent<UIGrid>();
    this.PropertyItemPrefab = this.mAttLst.m_lstGameObj[2];
    // The grid object gets a WrapScrollViewContent if it lacks one, with the second argument
    // passed as true.
    this.CheckAndAddComp<WrapScrollViewContent>(this.m_Grid.gameObject, true);
    if ((UnityEngine.Object) null == (UnityEngine.Object) this.m_ItemHideRoot)
    {
      this.m_ItemHideRoot = new GameObject("ItemHideRoot");
      // The holder is parented beside the grid rather than under it, so it never counts toward the
      // grid's childCount used in Start. It is then made inactive through UIChecker.
      this.m_ItemHideRoot.transform.parent = this.m_Grid.transform.parent;
      UIChecker.SetActive(this.m_ItemHideRoot, false);
    }
  }

  public override void OnPreDestroy()
  {
    base.OnPreDestroy();
  }

  private void Start()
  {
    // Only table rows with Type 2 are listed, in table order. Each ID is cast straight to
    // EPropertyType, so the ID must equal the value SetLabel switches on. For example, a row with
    // ID 501 and Type 2 becomes (EPropertyType)501 and is shown with ExHpMax.
    List<Tab_PropertyIntro> listData = DataInstance<Tab_PropertyIntro>.Instance.ListData;
    List<EPropertyType> epropertyTypeList = new List<EPropertyType>();
    for (int index = 0; index < listData.Count; ++index)
    {
      if (listData[index].Type == 2)
        epropertyTypeList.Add((EPropertyType) listData[index].ID);
    }
    // Called once before the loop with the grid and the hidden root. Each row is then fetched with
    // GetChild, using the same pair plus the prefab.
    NGUITools.HideChildren((Component) this.m_Grid, this.m_ItemHideRoot);
    for (int index = 0; index < epropertyTypeList.Count; ++index)
    {
      // The fetched row gets a PropertyIntroItem added if it has none. SetPropertyIntroInfo later
      // fills that component in.
      PropertyIntroItem propertyIntroItem = this.CheckAndAddComp<PropertyIntroItem>(NGUITools.GetChild((Component) this.m_Grid, this.m_ItemHideRoot, this.PropertyItemPrefab));
      GameObject gameObject1 = propertyIntroItem.gameObject;
      // Three sources are tried in order: the fetched row, the grid's existing child at the same
      // index, and finally an asynchronous load. bShowBg is true for odd indexes, so index 0 has
      // no background, 1 has one, 2 has none, and so on.
      if ((UnityEngine.Object) null != (UnityEngine.Object) gameObject1)
        this.SetLabel(gameObject1, epropertyTypeList[index], index % 2 == 1);
      else if (this.m_Grid.transform.childCount > index)
      {
        // This reuses the child already under the grid at this position. The childCount guard
        // keeps GetChild(index) in range.
        GameObject gameObject2 = ((Component) this.m_Grid.GetChild(index)).gameObject;
        this.SetLabel(gameObject2, epropertyTypeList[index], index % 2 == 1);
      }
      else
        UIManager.LoadUISubPanel(UIInfo.JLTianMingPanel, new UILoadTask.OnLoadUIItemDelegate(this.OnLoadPropertyItemrCallBack), (object) new ResItemData(epropertyTypeList[index], index));
    }
    // This lays out the rows placed synchronously in this pass. Rows from the async load are
    // parented later, in OnLoadPropertyItemrCallBack.
    this.m_Grid.Reposition();
  }

  /// <summary>
  /// Completion handler for the sub-panel load started in Start. param1 is the ResItemData built
  /// there, carrying the property type and the list index.
  /// </summary>
  private void OnLoadPropertyItemrCallBack(GameObject resItem, object param1)
  {
    // If the grid was destroyed before the load finished, the loaded object goes back to the
    // asset-bundle manager instead of being shown.
    if ((UnityEngine.Object) this.m_Grid == (UnityEngine.Object) null)
    {
      GameManager.gameManager.ABManager.Recycle(resItem);
    }
    else
    {
      Transform transform = resItem.transform;
      transform.parent = this.m_Grid.transform;
      // The local transform is reset after reparenting, so no position, scale or rotation from the
      // loaded asset carries into the grid.
      transform.localPosition = Vector3.zero;
      transform.localScale = Vector3.one;
      transform.localRotation = Quaternion.identity;
      // The cast assumes param1 is the ResItemData passed to LoadUISubPanel. Any other object
      // makes it throw.
      ResItemData resItemData = (ResItemData) param1;
      // The same odd-index rule as Start, so a row that arrives late still gets the stripe it
      // would have had.
      this.SetLabel(resItem, resItemData.type, resItemData.index % 2 == 1);
    }
  }

  /// <summary>
  /// Formats one attribute of the local player and initialises the row with it. Every matched case
  /// reads one RoleAttrData field, formats it with UIManager.GetAttrValueTxt(value, type, 0) and
  /// passes isOtherPlayer as false. The named cases pass a constant equal to type and the numeric
  /// ones pass type itself, so both forms behave alike.
  /// </summary>
  private void SetLabel(GameObject obj, EPropertyType type, bool bShowBg)
  {
    // Stays empty when type matches no case, which is what sets off the error log at the end.
    string sValue = string.Empty;
    // Values are read from the local player's data pool when the row is labelled. A row loaded
    // later through the callback therefore shows the value current at that moment.
    RoleAttrData attrData = GameManager.gameManager.PlayerDataPool.AttrData;
    switch (type)
    {
      case EPropertyType.SPAttributeLabelType_XuanMingATK:
        sValue = UIManager.GetAttrValueTxt(attrData.XuanMingAttack, EPropertyType.SPAttributeLabelType_XuanMingATK, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_XuanMingATK, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_XuanMingDef:
        sValue = UIManager.GetAttrValueTxt(attrData.XuanMingDefence, EPropertyType.SPAttributeLabelType_XuanMingDef, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_XuanMingDef, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ChunYangATK:
        sValue = UIManager.GetAttrValueTxt(attrData.ChunYangAttack, EPropertyType.SPAttributeLabelType_ChunYangATK, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ChunYangATK, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ChunYangDEF:
        sValue = UIManager.GetAttrValueTxt(attrData.ChunYangDefence, EPropertyType.SPAttributeLabelType_ChunYangDEF, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ChunYangDEF, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_WuJiATK:
        sValue = UIManager.GetAttrValueTxt(attrData.WuJiAttack, EPropertyType.SPAttributeLabelType_WuJiATK, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_WuJiATK, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_WuJiDEF:
        sValue = UIManager.GetAttrValueTxt(attrData.WuJiDefence, EPropertyType.SPAttributeLabelType_WuJiDEF, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_WuJiDEF, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ShenWangZhanJiaAttack:
        sValue = UIManager.GetAttrValueTxt(attrData.ShenWangZhanJiaAttack, EPropertyType.SPAttributeLabelType_ShenWangZhanJiaAttack, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ShenWangZhanJiaAttack, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ShenWangZhanJiaDefence:
        sValue = UIManager.GetAttrValueTxt(attrData.ShenWangZhanJiaDefence, EPropertyType.SPAttributeLabelType_ShenWangZhanJiaDefence, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ShenWangZhanJiaDefence, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ShenWangZhanJiaDamInc:
        sValue = UIManager.GetAttrValueTxt(attrData.ShenWangZhanJiaDamInc, EPropertyType.SPAttributeLabelType_ShenWangZhanJiaDamInc, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ShenWangZhanJiaDamInc, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_SoulRingAttack:
        sValue = UIManager.GetAttrValueTxt(attrData.SoulRingAttack, EPropertyType.SPAttributeLabelType_SoulRingAttack, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_SoulRingAttack, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_SoulRingDamInc:
        sValue = UIManager.GetAttrValueTxt(attrData.SoulRingDamInc, EPropertyType.SPAttributeLabelType_SoulRingDamInc, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_SoulRingDamInc, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ShenYuHitPercent:
        sValue = UIManager.GetAttrValueTxt(attrData.ShenYuHitPercent, EPropertyType.SPAttributeLabelType_ShenYuHitPercent, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ShenYuHitPercent, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ShenYuMissPercent:
        sValue = UIManager.GetAttrValueTxt(attrData.ShenYuMissPercent, EPropertyType.SPAttributeLabelType_ShenYuMissPercent, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ShenYuMissPercent, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ShenYuPercent:
        sValue = UIManager.GetAttrValueTxt(attrData.ShenYuPercent, EPropertyType.SPAttributeLabelType_ShenYuPercent, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ShenYuPercent, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ShenYuIncPercent:
        sValue = UIManager.GetAttrValueTxt(attrData.ShenYuIncPercent, EPropertyType.SPAttributeLabelType_ShenYuIncPercent, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ShenYuIncPercent, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ShenJiPercent:
        sValue = UIManager.GetAttrValueTxt(attrData.ShenJiPercent, EPropertyType.SPAttributeLabelType_ShenJiPercent, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ShenJiPercent, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ShenJiDelPercent:
        sValue = UIManager.GetAttrValueTxt(attrData.ShenJiDelPercent, EPropertyType.SPAttributeLabelType_ShenJiDelPercent, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ShenJiDelPercent, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ShenJiDamIncPercent:
        sValue = UIManager.GetAttrValueTxt(attrData.ShenJiDamIncPercent, EPropertyType.SPAttributeLabelType_ShenJiDamIncPercent, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ShenJiDamIncPercent, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_ShenJiDamDelPercent:
        sValue = UIManager.GetAttrValueTxt(attrData.ShenJiDamDelPercent, EPropertyType.SPAttributeLabelType_ShenJiDamDelPercent, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_ShenJiDamDelPercent, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_PVPDamIncPercent1:
        sValue = UIManager.GetAttrValueTxt(attrData.PVPDamIncPercent1, EPropertyType.SPAttributeLabelType_PVPDamIncPercent1, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_PVPDamIncPercent1, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_PVPDamDelPercent1:
        sValue = UIManager.GetAttrValueTxt(attrData.PVPDamDelPercent1, EPropertyType.SPAttributeLabelType_PVPDamDelPercent1, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_PVPDamDelPercent1, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldAttackElectric:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldAttackElectric, EPropertyType.SPAttributeLabelType_GoldAttackElectric, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldAttackElectric, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldDefenceElectric:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldDefenceElectric, EPropertyType.SPAttributeLabelType_GoldDefenceElectric, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldDefenceElectric, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldAttackForst:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldAttackForst, EPropertyType.SPAttributeLabelType_GoldAttackForst, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldAttackForst, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldDefenceForst:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldDefenceForst, EPropertyType.SPAttributeLabelType_GoldDefenceForst, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldDefenceForst, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldAttackSnow:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldAttackSnow, EPropertyType.SPAttributeLabelType_GoldAttackSnow, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldAttackSnow, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldDefenceSnow:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldDefenceSnow, EPropertyType.SPAttributeLabelType_GoldDefenceSnow, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldDefenceSnow, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldAttackIce:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldAttackIce, EPropertyType.SPAttributeLabelType_GoldAttackIce, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldAttackIce, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldDefenceIce:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldDefenceIce, EPropertyType.SPAttributeLabelType_GoldDefenceIce, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldDefenceIce, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldAttackFire:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldAttackFire, EPropertyType.SPAttributeLabelType_GoldAttackFire, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldAttackFire, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldDefenceFire:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldDefenceFire, EPropertyType.SPAttributeLabelType_GoldDefenceFire, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldDefenceFire, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldAttackThunder:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldAttackThunder, EPropertyType.SPAttributeLabelType_GoldAttackThunder, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldAttackThunder, obj, false, sValue, bShowBg);
        break;
      case EPropertyType.SPAttributeLabelType_GoldDefenceThunder:
        sValue = UIManager.GetAttrValueTxt(attrData.GoldDefenceThunder, EPropertyType.SPAttributeLabelType_GoldDefenceThunder, 0);
        this.SetPropertyIntroInfo(EPropertyType.SPAttributeLabelType_GoldDefenceThunder, obj, false, sValue, bShowBg);
        break;
      // Types without a named member are matched by number, each mapped to the Ex-prefixed field
      // in its case. A number not listed, such as 502, matches no case and ends at the error log.
      case (EPropertyType) 501:
        sValue = UIManager.GetAttrValueTxt(attrData.ExHpMax, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 503:
        sValue = UIManager.GetAttrValueTxt(attrData.ExPMAttack, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 505:
        sValue = UIManager.GetAttrValueTxt(attrData.ExPMDefence, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 507:
        sValue = UIManager.GetAttrValueTxt(attrData.ExHit, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 509:
        sValue = UIManager.GetAttrValueTxt(attrData.ExAbsoluteHitPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 510:
        sValue = UIManager.GetAttrValueTxt(attrData.ExMiss, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 512:
        sValue = UIManager.GetAttrValueTxt(attrData.ExAbsoluteMissPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 513:
        sValue = UIManager.GetAttrValueTxt(attrData.ExCritical, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 514:
        sValue = UIManager.GetAttrValueTxt(attrData.ExDeCritical, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 515:
        sValue = UIManager.GetAttrValueTxt(attrData.ExCritDamInc, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 516:
        sValue = UIManager.GetAttrValueTxt(attrData.ExCritDamDec, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 517:
        sValue = UIManager.GetAttrValueTxt(attrData.ExHuiXinHitRate, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 518:
        sValue = UIManager.GetAttrValueTxt(attrData.ExHuiXinHitDecRate, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 519:
        sValue = UIManager.GetAttrValueTxt(attrData.ExHXDamageIncPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 520:
        sValue = UIManager.GetAttrValueTxt(attrData.ExHuiXinDamageDecPrecent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 521:
        sValue = UIManager.GetAttrValueTxt(attrData.ExPenetrationPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 522:
        sValue = UIManager.GetAttrValueTxt(attrData.ExBlockPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 523:
        sValue = UIManager.GetAttrValueTxt(attrData.ExBlockIncPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 524:
        sValue = UIManager.GetAttrValueTxt(attrData.ExBlockDecPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 525:
        sValue = UIManager.GetAttrValueTxt(attrData.ExSkillDamageIncPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 526:
        sValue = UIManager.GetAttrValueTxt(attrData.ExSkillDamageDelPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 527:
        sValue = UIManager.GetAttrValueTxt(attrData.ExSkillIncPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 528:
        sValue = UIManager.GetAttrValueTxt(attrData.ExSkillDecPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 529:
        sValue = UIManager.GetAttrValueTxt(attrData.ExDefenceDecPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 530:
        sValue = UIManager.GetAttrValueTxt(attrData.ExDefenceDecAntiPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 531:
        sValue = UIManager.GetAttrValueTxt(attrData.ExDamageInc, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 532:
        sValue = UIManager.GetAttrValueTxt(attrData.ExDamageDec, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 533:
        sValue = UIManager.GetAttrValueTxt(attrData.ExHpDecMaxPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 534:
        sValue = UIManager.GetAttrValueTxt(attrData.ExHpDecAntiMaxPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 535:
        sValue = UIManager.GetAttrValueTxt(attrData.ExDamageIncPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 536:
        sValue = UIManager.GetAttrValueTxt(attrData.ExDamageDecPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 537:
        sValue = UIManager.GetAttrValueTxt(attrData.ExDamageIncBuffPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 538:
        sValue = UIManager.GetAttrValueTxt(attrData.ExDamageDecBuffPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 539:
        sValue = UIManager.GetAttrValueTxt(attrData.ExPVPDamageIncPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 540:
        sValue = UIManager.GetAttrValueTxt(attrData.ExPVPDamageDecPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 541:
        sValue = UIManager.GetAttrValueTxt(attrData.ExPVPDamageIncBuffPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 542:
        sValue = UIManager.GetAttrValueTxt(attrData.ExPVPDamageDecBuffPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 543:
        sValue = UIManager.GetAttrValueTxt(attrData.ExIgnoreDefPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
      case (EPropertyType) 544:
        sValue = UIManager.GetAttrValueTxt(attrData.ExIgnoreDefAntiPercent, type, 0);
        this.SetPropertyIntroInfo(type, obj, false, sValue, bShowBg);
        break;
    }
    // An empty result is logged whether the type matched no case or GetAttrValueTxt returned empty
    // text. In the second case the row has already been initialised with that empty value.
    if (!string.IsNullOrEmpty(sValue))
      return;
    LogModule.ErrorLog("failt to get player attribute,check SpecialAttributeLogic.cs:" + (object) type);
  }

  /// <summary>
  /// Looks up the property-intro table row for id and initialises the PropertyIntroItem on obj with
  /// it, creating the component if needed.
  /// </summary>
  private void SetPropertyIntroInfo(
    EPropertyType id,
    GameObject obj,
    bool isOtherPlayer,
    string sValue,
    bool bShowBg)
  {
    Tab_PropertyIntro dataById = DataInstance<Tab_PropertyIntro>.Instance.GetDataById((int) id);
    // With no table row for id, the item is left as it was and nothing is logged here. SetLabel
    // still holds a non-empty value, so it logs nothing either.
    if (dataById == null)
      return;
    ComponentFactory.Inst.CheckAndCreateComponent<PropertyIntroItem>(obj, true).Init(dataById, isOtherPlayer, sValue, bShowBg);
  }

  private enum SPAttributeLabelType
  {
    XuanMingATK = 1,
    XuanMingDef = 2,
    ChunYangATK = 3,
    ChunYangDEF = 4,
    WuJiATK = 5,
    WuJiDEF = 6,
    MoQiATK = 7,
    MoQiDEF = 8,
    MoQiReg = 9,
  }
}
