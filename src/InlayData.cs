/*
 * Keeps the client's gem inlay state for each equip point and applies the server's inlay,
 * take-off, compound and level-up results to it. m_Data is indexed by equip point; each unit's
 * SlotArray holds the gem id per slot (0 means empty) and CuiLianArray holds the refine level for
 * the same slot index. Each result handler shows a tip by indexing the result code into a pooled
 * message list, writes the slot on success, and then fires an event so the UI panels can refresh.
 * The red-point checks combine equipped items, the backpack and the gem tables. Gem ids are
 * treated as consecutive by level, so id + 1 is the next level, and a chain's ends are found by
 * probing the table until a lookup returns null.
 */
using System.Collections.Generic;
using Games;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;
using Object = UnityEngine.Object;

public class InlayData
{
    /// <summary>
    /// Handlers index this list directly by equip point and slot, so it must already hold a unit
    /// for every point they receive. CleanUp replaces it with an empty list.
    /// </summary>
    public List<SMDEquipInlayUnit> m_Data;

    public const int DEFAULT_COMPOUND_1STLVL_DIAMOND_ID = 109000001;

    /// <summary>
    /// Keys for the values stored in QCDataDict.
    /// </summary>
    public enum eQCDataIndex
    {
        DiamonId = 0,
        SourceType = 1,
        EquipPoint = 2,
        SlotIndex = 3
    }

    /// <summary>
    /// -1 means nothing selected; ClearSelections resets both indices.
    /// </summary>
    public int SelectedEquipIndex { get; set; }
    public int SelectedSlotIndex { get; set; }
    /// <summary>
    /// Starts at -1 and, unlike the other fields, is not reset by CleanUp.
    /// </summary>
    public int gongzhenIndex = -1;
    public int CurrentItemId;
    public bool IsGoToQuickCompound { get; set; }
    public bool IsGoToShopFromNormalCompound { get; set; }
    public bool IsGoToShopFromQuickCompound { get; set; }
    /// <summary>
    /// Null until CleanUp creates it.
    /// </summary>
    public Dictionary<eQCDataIndex, int> QCDataDict { get; set; }
    public bool PropsCompoundNoMoreWarningFlag { get; set; }

    /// <summary>
    /// Indexed by equip point in CanGongZhen and summed by GetGongZhenAllLevel. It is null until
    /// CleanUp or the setter assigns it.
    /// </summary>
    List<int> m_GongZhenLevelList;

    public List<int> GongZhenLevelList
    {
        get { return m_GongZhenLevelList; }

        set { m_GongZhenLevelList = value; }
    }


    public void ClearSelections()
    {
        SelectedEquipIndex = -1;
        SelectedSlotIndex = -1;
    }

    public int GetTattooLevel()
    {
        return GameManager.gameManager.PlayerDataPool.TattoolLvl;
    }

    /// <summary>
    /// Relies on the next level of a gem having the next id, so a gem with id n levels up into row
    /// n + 1. It returns null when that row does not exist.
    /// </summary>
    public Tab_DiamondBase GetLevelUpDiamondDataByCurrId(int diamondId)
    {
        return DataInstance<Tab_DiamondBase>.Instance.GetDataById((diamondId + 1));
    }

    /// <summary>
    /// Resets all per-session state. gongzhenIndex is left as it is.
    /// </summary>
    public void CleanUp()
    {
        m_Data = new List<SMDEquipInlayUnit>();
        IsGoToQuickCompound = false;
        IsGoToShopFromNormalCompound = false;
        IsGoToShopFromQuickCompound = false;
        CurrentItemId = -1;
        PropsCompoundNoMoreWarningFlag = false;
        QCDataDict = new Dictionary<eQCDataIndex, int>();
        m_GongZhenLevelList = new List<int>();
        ClearSelections();
    }

    /// <summary>
    /// Talismans are skipped. For any other equipment, the first filled slot at its component shows
    /// the "has inlay" failure tip once, and the loop stops. It only warns and changes no state.
    /// </summary>
    public void CheckEquipAndUnEquipForInlayTips(CItem equipInfo)
    {
        if (equipInfo.GetEquipAttrTab.Component != (int) EEquipPoint.Talisman)
        {
            List<int> curEquipSlotArray = m_Data[equipInfo.GetEquipAttrTab.Component].SlotArray;
            for (int i = 0; i < curEquipSlotArray.Count; ++i)
            {
                if (curEquipSlotArray[i] != 0)
                {
                    MessageTipManager.ShowTips((int)EChineseWord.Failure_UnEquip_HasInlay);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The slot is written only under the condition in the existing comment. The equip point must
    /// be in 0..15, and slotIndex must be valid for that unit's SlotArray. The event is fired
    /// whatever the result.
    /// </summary>
    public void QuickCompound(GC_DiamondQuickCompound_Ret vMsg)
    {
        if ((vMsg.result == 0) && (vMsg.posit == 1))      //能成功且产生变化只有两个case， 1：能成功且是强制如背包（posit = 2时无变化） 2：能成功且无源镶嵌UI界面合成（posit = 1）
        {
            if ((vMsg.equipPoint > -1) && (vMsg.equipPoint < 16))
            {
                m_Data[vMsg.equipPoint].SlotArray[vMsg.slotIndex] = vMsg.targetDiamondId;
            }
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickCompoundByResult, vMsg);      //将合成反馈发送给镶嵌UI界面，无源合成UI界面不需要接收
    }

    /// <summary>
    /// The result code is a position in msgList, so the Add order must match the server's codes.
    /// For example, result 2 shows NotEnoughMaterial1. Result 0 is success: it shows no tip here
    /// because the check requires result &gt; 0, and it only fires the update event. Codes of 9 or
    /// more, and negative codes, show nothing.
    /// </summary>
    public void NormalCompound(GC_DiamondNormalCompound_Ret vMsg)
    {
        // The pooled list is returned with Recycle at the end, so no reference to it may be kept.
        List<int> msgList = MyListPool<int>.Get();
        msgList.Add((int)EChineseWord.Common_SucceedToCompound);
        msgList.Add((int)EChineseWord.Failure_Compound_NotEnoughGold);
        msgList.Add((int)EChineseWord.Failure_Compound_NotEnoughMaterial1);
        msgList.Add((int)EChineseWord.Failure_Compound_NotEnoughMaterial2);
        msgList.Add((int)EChineseWord.Failure_Compound_NotEnoughBottleInBag);
        msgList.Add((int)EChineseWord.Failure_NotOpen);
        msgList.Add((int)EChineseWord.Fail_NotEnough_HuoLingShi);
        msgList.Add((int)EChineseWord.Fail_NotEnough_RunAttor);
        msgList.Add((int)EChineseWord.Fail_NotEnough_NoneRunAttor);
        
        if ((vMsg.result < msgList.Count) && (vMsg.result > 0))
        {
            MessageTipManager.ShowTips(msgList[vMsg.result]);
        }
        
        if (vMsg.result == 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateNormalCompoundInfo, vMsg);
        }
        MyListPool<int>.Recycle(msgList);
    }

    /// <summary>
    /// Here result 0 shows the success tip as well, because the check is &gt;= 0. For example,
    /// result 6 shows the colour-mismatch tip. On success the slot takes diamondId, the panel event
    /// fires, and the equip red point is rechecked when the manager exists.
    /// </summary>
    public void Inlay(GC_DiamondInlay_Ret vMsg)
    {
        List<int> msgList = MyListPool<int>.Get();
        msgList.Add((int)EChineseWord.Inlay_Success);
        msgList.Add((int)EChineseWord.NotEnoughGold);
        msgList.Add((int)EChineseWord.Diamond_Equipment_ConditionNotReach);
        msgList.Add((int)EChineseWord.Diamond_Inlay_Requirement);
        msgList.Add((int)EChineseWord.Common_ItemLvlNotEnough);
        msgList.Add((int)EChineseWord.Diamond_JieSoul_NoEnough);
        msgList.Add((int)EChineseWord.Diamond_Colour_NotMatchedEquipPos);
        msgList.Add((int)EChineseWord.SucessTakeOffEquipBagNotEnough);

        if ((vMsg.result >= 0) && (vMsg.result < msgList.Count))
        {
            MessageTipManager.ShowTips(msgList[vMsg.result]);
        }

        if (vMsg.result == 0)
        {
            m_Data[vMsg.equipPoint].SlotArray[vMsg.slotIndex] = vMsg.diamondId;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateDiamondInlayInfo, vMsg);
            if (GameManager.gameManager.UpAndRedPointManager!=null)
                GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
        }
        MyListPool<int>.Recycle(msgList);
    }

    /// <summary>
    /// On success the tip is formatted with the gem's item name from Tab_CommonItem, and the slot
    /// is set to 0 (empty). Two separate events then refresh the inlay panel and the quick compound
    /// panel.
    /// </summary>
    public void TakeOff(GC_DiamondTakeOff_Ret vMsg)
    {
        List<int> msgList = MyListPool<int>.Get();
        msgList.Add((int)EChineseWord.UnInlay_Success);
        msgList.Add((int)EChineseWord.Common_ItemLvlNotEnough);
        msgList.Add((int)EChineseWord.Diamond_JieSoul_NoEnough);
        msgList.Add((int)EChineseWord.Failure_TakeOff_NotEnoughSpace);
        msgList.Add((int)EChineseWord.SucessTakeOffEquipBagNotEnough);
        msgList.Add((int)EChineseWord.Diamond_ToGetHoleTips);
        msgList.Add((int)EChineseWord.Failure_TakeOff_NotEnoughBottleInBag);
        if ((vMsg.result >= 0) && (vMsg.result < msgList.Count))
        {
            if (vMsg.result == 0)
            {
                // The name lookup happens only for result 0, where diamondId refers to the gem
                // just removed.
                var diamondItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.diamondId);
                MessageTipManager.ShowTips(msgList[vMsg.result], new object[] { diamondItemData.Name });
            }
            else
            {
                MessageTipManager.ShowTips(msgList[vMsg.result]);
            }
        }

        if (vMsg.result == 0)
        {
            m_Data[vMsg.equipPoint].SlotArray[vMsg.slotIndex] = 0;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateDiamondTakeOffInfoForInlayPanel, vMsg);
            CEventManager.Instance.FireEvent(
                EEventType.Event_UpdateDiamondTakeOffInfoForQuickCompoundPanel, vMsg);
            if (GameManager.gameManager.UpAndRedPointManager!=null)
                GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
        }

        MyListPool<int>.Recycle(msgList);
    }
    
    /// <summary>
    /// Returns its input unchanged. As a result, IsBagHasThisTypeDiamond needs a gem whose
    /// MountType and SetType both equal the requested type.
    /// </summary>
    public int AdjustDiamondType(int diamondMountType)
    {
        return diamondMountType;
    }
    
    /// <summary>
    /// Scans the backpack for items flagged as gems and skips any that have no Tab_DiamondBase row.
    /// It returns true on the first match and false if none is found.
    /// </summary>
    public bool IsBagHasThisTypeDiamond(int diamondMountType)
    {
        Tab_DiamondBase diamond = null;
        int adjustedType;
        List<CItem> itemList = GameManager.gameManager.PlayerDataPool.m_oBackPack.m_Items;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].m_bIsDiamond)
            {
                diamond = DataInstance<Tab_DiamondBase>.Instance.GetDataById(itemList[i].ItemId);
                if (diamond == null)
                {
                    continue;
                }

                if (diamond.MountType == diamondMountType)
                {
                    adjustedType = AdjustDiamondType(diamondMountType);
                    if (diamond.SetType == adjustedType)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Two passes. The first walks up from curDiamondId + 1 until a lookup misses, which leaves i
    /// at the highest id in the chain. The second walks back down to curDiamondId + 1 and returns
    /// the first id the backpack holds, so the highest owned level wins. Example: cur 5, rows 6 and
    /// 7 exist, row 8 is missing. i ends at 7, then 7 and 6 are checked in that order. If cur is
    /// already the top of its chain, i ends at cur and the second loop does not run.
    /// </summary>
    public bool IsHasMoreHighLvlToReplace(int curDiamondId, out int moreHighDiamondId)
    {
        Tab_DiamondBase curDiamondTab = DataInstance<Tab_DiamondBase>.Instance.GetDataById(curDiamondId);
        int i = curDiamondId + 1;
        moreHighDiamondId = -1;
        while (true)
        {
            Tab_DiamondBase tempDiamondTab = DataInstance<Tab_DiamondBase>.Instance.GetDataById(i);
            if (tempDiamondTab == null)
            {
                i--;
                break;
            }

            ++i;
        }

        for (; i > curDiamondId; i--)
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(i ) > 0)
            {
                moreHighDiamondId = i;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns false when the equip point has no Tab_DiamondSet row. The two god slots are gated by
    /// VIP level. The player's own VIP level is used unless another player's tips are being shown
    /// for an item that is not the player's; in that case the ShowItem's VIP level is used, or
    /// nVipLvl_Other when no ShowItem is passed.
    /// </summary>
    public static bool IsSlotUnLock(CItem vEquipItem, int nEquipPoint, int nSlotIndex, ShowItem vShowItem = null,int nVipLvl_Other =0 )
    {
        Tab_DiamondSet nTab_DiamondSet = DataInstance<Tab_DiamondSet>.Instance.GetDataById(nEquipPoint);

        if (nTab_DiamondSet == null) return false;

        if (nSlotIndex == (int) EInlaySlot.GOD || nSlotIndex == (int) EInlaySlot.GOD_SEVEN)
        {
            int nVipLevel = 0;
            if (nSlotIndex == (int) EInlaySlot.GOD)
            {
                nVipLevel = nTab_DiamondSet.UnlockGodVIPLevel;
            }
            else if (nSlotIndex == (int) EInlaySlot.GOD_SEVEN)
            {
                nVipLevel = nTab_DiamondSet.UnlockGodVIP7Level;
            }

            if (!GameManager.gameManager.m_OtherPlayerData.IsOtherTips)
            {
                return GameManager.gameManager.PlayerDataPool.m_VipLvl >= nVipLevel;
            }
            else
            {
                if (vEquipItem.IsMyEquip())
                {
                    return GameManager.gameManager.PlayerDataPool.m_VipLvl >= nVipLevel;
                }
                else
                {
                    if (vShowItem != null)
                    {
                        return vShowItem.m_VipLvl >= nVipLevel;
                    }
                    else { return  nVipLvl_Other >= nVipLevel; }
                }
            }
        }
        else
        {
            // With the gem privilege bought, the first two gem slots are open regardless of tier
            // level.
            if ((nSlotIndex == (int) EInlaySlot.BAOSHI_1 || nSlotIndex == (int) EInlaySlot.BAOSHI_2)
                && Utils.IsTeQuanBought(EPrivilegeTagType.BaoShi))
            {
                return true;
            }

            // All other slots compare a tier level with a per-slot threshold list indexed by
            // nSlotIndex, so the index must be within that list. Shenzhuang items use their own
            // threshold list and the table's JieLvl. Other items prefer the instance's JieLvl and
            // fall back to the table's JieLvl.
            Tab_EquipAttr equipAttrTab = vEquipItem.GetEquipAttrTab;
            
            if (equipAttrTab.IsShenZhuang)
            {
                return vEquipItem.GetEquipAttrTab.JieLvl >= nTab_DiamondSet.ShenZhuangUnLockLevelList[nSlotIndex];
            }
            else if(vEquipItem.m_vEquipInfo != null)
            {
                return vEquipItem.m_vEquipInfo.JieLvl >= nTab_DiamondSet.UnlockGodWordLevelList[nSlotIndex];
            }
            else
            {
                return vEquipItem.GetEquipAttrTab.JieLvl >= nTab_DiamondSet.UnlockGodWordLevelList[nSlotIndex];
            }
        }
    }

    public bool IsEnoughDiamondForLevelUp(Tab_DiamondBase nextLvlData, int equipPoint, int slotIndex)
    {
		return false;
    }


    /// <summary>
    /// Returns false without firing any event while the Init function flag is off. Otherwise it
    /// walks the equipped items, using AdjustEquipPoint so that the two rings map to separate
    /// points. A slot raises the red point when it is unlocked and either empty with a matching gem
    /// in the bag, or filled with a higher gem of the same chain available in the bag. The first
    /// hit fires the event with true and stops both loops. If nothing is found, the event fires
    /// with false. In both cases the result is passed to the red point manager.
    /// </summary>
    public bool CheckShowHints()
    {
        if (!GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int) FunctionType.Init))
        {
            return false;
        }

        var itemList = GameManager.gameManager.PlayerDataPool.m_oEquipPack;
        int nEquipPoint;
        Tab_DiamondSet nTab_DiamondSet = null;
        bool canShow = false;
        for (int j = 0; j < itemList.m_Items.Count; j++)
        {
            nEquipPoint = AdjustEquipPoint(itemList.m_Items[j]);

            // Talismans hold no gems here, so they are skipped before the set row is looked up.
            if (nEquipPoint == (int) EEquipPoint.Talisman) continue;
            nTab_DiamondSet = DataInstance<Tab_DiamondSet>.Instance.GetDataById(nEquipPoint);

            if (nTab_DiamondSet == null) continue;

            // Slot count comes from m_Data, while the slot type comes from the set row's
            // SlotTypeList at the same index.
            for (int i = 0; i < m_Data[nEquipPoint].SlotArray.Count; i++)
            {
                if (IsSlotUnLock(itemList.m_Items[j], nEquipPoint, i))
                {
                    int curDiamondId = m_Data[nEquipPoint].SlotArray[i];
                    if (curDiamondId == 0)
                    {
                        if (IsBagHasThisTypeDiamond(nTab_DiamondSet.SlotTypeList[i]))
                        {
                            canShow = true;
                            CEventManager.Instance.FireEvent(EEventType.Event_InlayTabShowRedPoint, true);
                            // This only leaves the slot loop. The canShow check after the loop
                            // ends the equipment loop.
                            break;
                        }
                    }
                    else
                    {
                        int moreHighDiamondId = -1;
                        if (IsHasMoreHighLvlToReplace(curDiamondId, out moreHighDiamondId))
                        {
                            canShow = true;
                            CEventManager.Instance.FireEvent(EEventType.Event_InlayTabShowRedPoint, true);
                            break;
                        }
                    }
                }
            }

            if (canShow) break;
        }

        if (!canShow)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InlayTabShowRedPoint, false);
        }
        
        GameManager.gameManager.m_UpAndRedPointManager.AddOrDelDiamondRedPoint(canShow);

        return canShow;
    }

    /// <summary>
    /// Walks down from tgtDiamondId - 1 until a lookup misses, then steps back up one. The result
    /// is the lowest id of the chain. Example: rows 4..9 exist and tgt is 7. Ids 6, 5, 4 and 3 are
    /// checked, 3 is missing, and 4 is returned. If tgt - 1 has no row, tgt itself is returned.
    /// This assumes that neighbouring chains are separated by a gap in ids.
    /// </summary>
    public int Get1stLvlDiamondId(int tgtDiamondId)
    {
        int i = tgtDiamondId - 1;
        Tab_DiamondBase tempDiamondTab = null;
        while (true)
        {
            tempDiamondTab = DataInstance<Tab_DiamondBase>.Instance.GetDataById(i);
            if (tempDiamondTab == null)
            {
                i++;
                break;
            }

            --i;
        }

        return i;
    }

    /// <summary>
    /// Uses the same 0..15 equip point guard as QuickCompound and fires the event even when the
    /// point is out of range.
    /// </summary>
    public void DiamondLevelUp(GC_DiamondLevelUp_Ret vMsg)
    {
        if ((vMsg.equipPoint > -1) && (vMsg.equipPoint < 16))
        {
            m_Data[vMsg.equipPoint].SlotArray[vMsg.slotIndex] = vMsg.curDiamondId;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_DiamondLevelUp, vMsg);
    }

    /// <summary>
    /// Shows one attribute line on an NGUI label as a coloured name followed by "+value". The value
    /// first goes through the gem-privilege adjustment and is then formatted for its property type.
    /// The transform must carry a UILabel, and the GameObject is activated before it is filled.
    /// </summary>
    public void InitOnePropertyLine(Transform vTransform, int nPropertyId, int nValue, bool bIsNew)
    {
        if (!vTransform.gameObject.activeSelf)
        {
            vTransform.gameObject.SetActive(true);
        }

        UILabel nPropertyLabel = vTransform.GetComponent<UILabel>();
        var str = MyStrBuilder.Get();
        str.Append("#{").Append(nPropertyId).Append("}");

        string nLabelString = StrDictionary.GetClientDictionaryString(nPropertyId);

        // Empties the pooled builder before the visible text is built, so only the text appended
        // below reaches the label.
        str.Remove(0, str.Length);
        string nPropertyValue =
            UIManager.GetAttrValueTxt(
                Utils.GetTeQuanAttrValue((EPropertyType) nPropertyId, nValue, EPrivilegeTagType.BaoShi),
                (EPropertyType) nPropertyId);

        // [RRGGBB] ... [-] are NGUI colour tags; the name and the value are coloured separately.
        str.Append("[B8D7FF]").Append(nLabelString).Append(" [-]")
            .Append("[FBFFFF]").Append("+").Append(nPropertyValue).Append("[-]");

        // The optional "New" child is switched on or off to match bIsNew. SetActive is only called
        // when the state actually changes.
        Transform nNewAttrFlag = vTransform.Find("New");
        if (bIsNew)
        {
            if (nNewAttrFlag != null && !nNewAttrFlag.gameObject.activeSelf)
            {
                nNewAttrFlag.gameObject.SetActive(true);
            }
        }
        else
        {
            if (nNewAttrFlag != null && nNewAttrFlag.gameObject.activeSelf)
            {
                nNewAttrFlag.gameObject.SetActive(false);
            }
        }


        nPropertyLabel.text = str.ToString();

        // The builder is recycled after ToString, so the label keeps an independent string.
        MyStrBuilder.Recycle(str);
    }

    /// <summary>
    /// Counts attribute slots that are in use; -1 marks an unused entry. A null row gives 0.
    /// </summary>
    public int GetPropertyCount(Tab_DiamondBase vDiamondBase)
    {
        if (vDiamondBase == null) return 0;

        int nLength = vDiamondBase.AttributeIDList.Count;
        int count = 0;
        for (int i = 0; i < nLength; i++)
        {
            if (vDiamondBase.AttributeIDList[i] != -1) count++;
        }

        return count;
    }

    /// <summary>
    /// Returns Armor when there is no item or no attribute data at all. If m_vEquipInfo is null but
    /// the attribute table exists, the component is taken from the attribute table.
    /// </summary>
    public int AdjustEquipPoint(CItem vEquip)
    {
        // Both guards fall back to Armor, so a missing item or a missing attribute table never
        // throws here.
        if (vEquip == null)
        {
            return (int) EEquipPoint.Armor;
        }

        if (vEquip.m_vEquipInfo == null)
        {
            if (vEquip.GetEquipAttrTab == null)
            {
                return (int) EEquipPoint.Armor;
            }
        }

        int nEquipPointAdjusted = (int) EEquipPoint.Armor;
        // The instance's component takes precedence, and the table's component is the fallback.
        int nComponent = vEquip.m_vEquipInfo != null ? vEquip.m_vEquipInfo.Component : vEquip.GetEquipAttrTab.Component;

        // Both ring components add the ring index from the equip pack, so two equipped rings
        // resolve to different equip points.
        if (nComponent == (int) EEquipPoint.CommonRingOne ||
            nComponent == (int) EEquipPoint.CommonRingTwo)
        {
            return nComponent + GameManager.gameManager.PlayerDataPool.m_oEquipPack.GetEquipRingIdx(vEquip);
        }
        else
        {
            return nComponent;
        }
    }

	/// <summary>
	/// This handler and the next two only forward the message to their UI event; no state in this
	/// class changes.
	/// </summary>
	public void MenPiao_Compound(GC_NewCompound_Ret vMsg)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMenPiaoCompoundResult, vMsg);
    }

    public void Diamond_Compound(GC_NewCompound_Ret vMsg)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateNormalCompoundInfo, vMsg);
    }

    public void PeiShi_Compound(GC_NewCompound_Ret vMsg)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePeiShiCompoundInfo, vMsg);
    }

    /// <summary>
    /// A gem is at max level when the row id + 1 does not exist or is not open. A null argument
    /// returns false.
    /// </summary>
    public static bool IsDiamondMaxLevel(Tab_DiamondBase vDiamondBase)
    {
        if (vDiamondBase == null) return false;

        Tab_DiamondBase next = DataInstance<Tab_DiamondBase>.Instance.GetDataById(vDiamondBase.Id + 1);

        if (vDiamondBase != null && (next == null || !next.IsOpen))
            return true;

        return false;
    }
    
    /// <summary>
    /// Maps slot index to gem id for filled slots whose gem has DiamondLevel 4 or higher. Empty
    /// slots and ids with no row are skipped, and a null m_Data gives an empty dictionary.
    /// </summary>
    public Dictionary<int, int> GetDiamondList(int point)
    {
        Dictionary<int, int> dict = new Dictionary<int,int>();

        if (this.m_Data != null)
        {
            if (m_Data[point] != null)
            {
                List<int> SlotArray = m_Data[point].SlotArray;

                for (int i = 0; i < SlotArray.Count; i++)
                {
                    if (SlotArray[i] > 0)
                    {
                        Tab_DiamondBase tab_DiamondBase = DataInstance<Tab_DiamondBase>.Instance.GetDataById(SlotArray[i]);

                        if (tab_DiamondBase != null)
                        {
                            if (tab_DiamondBase.DiamondLevel < 4) continue;
                            dict.Add(i, SlotArray[i]);
                        }
                    }
                }
            }
        }
        return dict;
    }

    /// <summary>
    /// Returns the stored refine list itself, so changes to it change this class's state. It
    /// returns null when m_Data or the unit is null.
    /// </summary>
    public List<int> GetCuiLianList(int point)
    {
        if (this.m_Data != null)
        {
            if (m_Data[point] != null)
            {
                return this.m_Data[point].CuiLianArray;
            }
        }

        return null;
    }

    /// <summary>
    /// Builds the refine table key from the slot's gem and refine count: SetType * 100000 +
    /// DiamondLevel * 1000 + count. Example: SetType 3, level 5 and count 2 give 305002. The parts
    /// stay distinct only while count is below 1000 and level below 100. It returns -1 when the gem
    /// has no row.
    /// </summary>
    public int GetCuiLianID(int point , int index)
    {
        int iD = -1;
        if (this.m_Data != null)
        {
            if (m_Data[point] != null)
            {
                int diamondID = this.m_Data[point].SlotArray[index];
                int cuiLianCount = this.m_Data[point].CuiLianArray[index];

                Tab_DiamondBase tab_Diamond = DataInstance<Tab_DiamondBase>.Instance.GetDataById(diamondID);

                if (tab_Diamond != null)
                {
                    iD = tab_Diamond.SetType * 100000 + tab_Diamond.DiamondLevel * 1000 + cuiLianCount;
                }
            }
        }

        return iD;
    }

    /// <summary>
    /// Totals the cost of every refine step up to the current one. Starting from the current key,
    /// it walks down while Tab_DiamondCuiLian rows exist and sums CostItemNum for each CostItemId.
    /// Example: rows 305002 and 305001 exist and 305000 does not, so the costs of those two rows
    /// are added together. If no row exists at the start, the dictionary is empty.
    /// </summary>
    public Dictionary<int, int> ChaiJieGetItem(int point, int index)
    {
        Dictionary<int, int> nDictionary = new Dictionary<int,int>();
        int iD = GetCuiLianID(point, index);
        List<int> nList = MyListPool<int>.Get();
        while (true)
        {
            Tab_DiamondCuiLian cuiLianTab =DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(iD);

            if (cuiLianTab != null)
            {
                nList.Add(iD);
                iD--;
                continue;
            }
            else
            {
                break;
            }
        }
        for (int i = 0; i < nList.Count; i++)
        {
            Tab_DiamondCuiLian cuiLianTab =DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(nList[i]);

            if (!nDictionary.ContainsKey(cuiLianTab.CostItemId))
            {
                nDictionary.Add(cuiLianTab.CostItemId, cuiLianTab.CostItemNum);
            }
            else
            {
                nDictionary[cuiLianTab.CostItemId] += cuiLianTab.CostItemNum;
            }
        }
        MyListPool<int>.Recycle(nList);
        return nDictionary;
    }

    /// <summary>
    /// Sums the Rate of the refine rows for every slot of the point whose refine level is above 0.
    /// Keys with no row add nothing.
    /// </summary>
    public int GetGongZhenXiShu(int point)
    {
        int result = 0;
        if (this.m_Data != null)
        {
            if (m_Data[point] != null)
            {
                for (int i = 0; i < GetCuiLianIdList(point).Count; i++)
                {
                    Tab_DiamondCuiLian tab = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(GetCuiLianIdList(point)[i]);
                    if (tab != null)
                    {
                        result += tab.Rate;
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Collects the refine keys, using the same formula as GetCuiLianID, only for slots with a
    /// refine level above 0 and a gem row.
    /// </summary>
    List<int> GetCuiLianIdList(int point)
    {
        List<int> ids = MyListPool<int>.Get();
        if (this.m_Data != null)
        {
            if (m_Data[point] != null)
            {
                for (int i = 0; i < m_Data[point].CuiLianArray.Count; i++)
                {
                    if (m_Data[point].CuiLianArray[i] > 0)
                    {
                        int diamondID = m_Data[point].SlotArray[i];
                        Tab_DiamondBase tab_Diamond = DataInstance<Tab_DiamondBase>.Instance.GetDataById(diamondID);

                        if (tab_Diamond != null)
                        {
                            int iD = tab_Diamond.SetType * 100000 + tab_Diamond.DiamondLevel * 1000 + m_Data[point].CuiLianArray[i];
                            ids.Add(iD);
                        }
                    }
                }
            }
        }
        MyListPool<int>.Recycle(ids);
        return ids;
    }

    /// <summary>
    /// Total resonance level over all points. GongZhenLevelList must be set first.
    /// </summary>
    public int GetGongZhenAllLevel()
    {
        int result = 0;
        for (int i = 0; i < GongZhenLevelList.Count; i++)
        {
            result += GongZhenLevelList[i];
        }

        return result;
    }

    /// <summary>
    /// Returns false while the refine function is closed. Otherwise the next refine step is the row
    /// at key + 1, and refining is possible when the backpack holds at least that row's CostItemNum
    /// of its CostItemId. Example: key 305002 checks the cost of 305003. When there is no next row,
    /// the slot is fully refined.
    /// </summary>
    public bool CanCuiLian(int point ,int index)
    {
        if (!GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)FunctionType.hun_shi_cui_lian)) return false;
        int iD = GetCuiLianID(point, index);
        Tab_DiamondCuiLian next = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(iD + 1);
        if (next != null)
        {
            int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(next.CostItemId);
            return count >= next.CostItemNum;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// True when any slot of the point can be refined. Slot count comes from SlotArray and is
    /// checked per index through the overload above.
    /// </summary>
    public bool CanCuiLian(int point)
    {
        if (!GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)FunctionType.hun_shi_cui_lian)) return false;
        List<int> cuiLianList = null;
        if (this.m_Data != null)
        {
            if (m_Data[point] != null)
            {
                cuiLianList = m_Data[point].SlotArray;
            }
        }
        if (cuiLianList != null && cuiLianList.Count <= 0) return false;
        for (int i = 0; i < cuiLianList.Count; i++)
        {
            if (CanCuiLian(point, i))
            {
                return CanCuiLian(point, i);
            }
        }
        return false;
    }

    /// <summary>
    /// Gathers the equip component of each equipped item by guid and keeps only points 0..9. It
    /// returns true as soon as one of them can be refined, and it returns the pooled list before
    /// returning.
    /// </summary>
    public bool CheckCuiLianRedPoint()
    {
        if (!GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)FunctionType.hun_shi_cui_lian)) return false;
        List<EEquipPoint> nPointList = MyListPool<EEquipPoint>.Get();
        List<Games.Item.CItem> nEquipList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < nEquipList.Count; i++)
        {
            int point = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(nEquipList[i].ItemGuid);
            if (point >= 0 && point <= 9)
                nPointList.Add((EEquipPoint)point);
        }

        bool canShow = false;
        for (int i = 0; i < nPointList.Count; i++)
        {
            if (CanCuiLian((int)nPointList[i]))
            {
                canShow = true;
                break;
            }
        }
        MyListPool<EEquipPoint>.Recycle(nPointList);

        return canShow;
    }

    /// <summary>
    /// The point is turned into a string and cached in mEquipDict so that it can be matched against
    /// each row's Components. Among the rows for the point's current resonance level, the last row
    /// that contains the string becomes current. The result is false when no row matches or when
    /// row current.Id + 1 does not exist. Otherwise it compares the backpack count of current's
    /// CostItemId with current's CostItemNum.
    /// </summary>
    public bool CanGongZhen(int equiped)
    {
        if (!GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)FunctionType.hun_shi_cui_lian)) return false;
        if (this.mEquipDict == null) this.mEquipDict = new Dictionary<int, string>();

        string cId_str = string.Empty;
        this.mEquipDict.TryGetValue(equiped, out cId_str);

        if (string.IsNullOrEmpty(cId_str))
        {
            cId_str = equiped.ToString();
            this.mEquipDict[equiped] = cId_str;
        }

        // GongZhenLevelList must have an entry at this point index.
        int equipGongZhenLvl = GongZhenLevelList[equiped];
        Tab_DiamondGongZhen current = null;
        List<Shark.Tab_DiamondGongZhen> nGongZhenLevelDataList;
        if (DataOpt.DiamondGZLvlToDataDict.TryGetValue(equipGongZhenLvl,out nGongZhenLevelDataList))
        {
            for (int i = 0; i < nGongZhenLevelDataList.Count; i++)
            {
                if (nGongZhenLevelDataList[i].Components.Contains(cId_str))
                {
                    current = nGongZhenLevelDataList[i];
                }
            }
        }

        if (current == null) return false;

        Tab_DiamondGongZhen next = DataInstance<Tab_DiamondGongZhen>.Instance.GetDataById(current.Id + 1);
        if (next != null)
        {
            int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(current.CostItemId);
            return count >= current.CostItemNum;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// True when any slot of the point has refine level 2 or higher. It returns false while the
    /// refine function is closed.
    /// </summary>
    public bool CanGongZhenByInlay(int equiped)
    {
        if (!GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)FunctionType.hun_shi_cui_lian)) return false;
        List<int> levelList = GetCuiLianList(equiped);
        bool canShow = false;
        for (int i = 0; i < levelList.Count; i++)
        {
            if (levelList[i] >= 2)
            {
                canShow = true;
                break;
            }
        }

        return canShow;
    }

    /// <summary>
    /// Unlike CheckCuiLianRedPoint, the points come from each equipped item's
    /// m_vEquipInfo.Component, with talismans left out. A point raises the red point only when it
    /// can resonate and has a slot refined to 2 or higher.
    /// </summary>
    public bool CheckGongZhenRedPoint()
    {
        if (!GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)FunctionType.hun_shi_cui_lian)) return false;
        List<EEquipPoint> nPointList = MyListPool<EEquipPoint>.Get();
        List<Games.Item.CItem> nEquipList = GameManager.gameManager.PlayerDataPool.EquipPack.ItemList;
        for (int i = 0; i < nEquipList.Count; i++)
        {
            if(nEquipList[i].m_vEquipInfo.Component != (int)EEquipPoint.Talisman)
            nPointList.Add((EEquipPoint)GameManager.gameManager.PlayerDataPool.EquipPack.ItemList[i].m_vEquipInfo.Component);
        }

        bool canShow = false;
        for (int i = 0; i < nPointList.Count; i++)
        {
            if (CanGongZhen((int)nPointList[i])&& CanGongZhenByInlay((int)nPointList[i]))
            {
                canShow = true;
                break;
            }
        }
        MyListPool<EEquipPoint>.Recycle(nPointList);

        return canShow;
    }

    /// <summary>
    /// Lazily created cache from equip point to its string form, used by CanGongZhen.
    /// </summary>
    Dictionary<int, string> mEquipDict = null;

    /// <summary>
    /// Expects listDiamond sorted by descending refine level. The head is removed and returned when
    /// it meets the entry's ConditionCuilianLv. Otherwise null is returned and the list is left
    /// unchanged. Because the list is sorted, a failing head means no remaining gem qualifies.
    /// </summary>
    public GC_DiamondObj SelectDiamondForPosGongZhen(Tab_DiamondGongZhenEnum tabEnum ,List<GC_DiamondObj> listDiamond )
    {
        if (listDiamond.Count > 0)
        {
            if (listDiamond[0].level >= tabEnum.ConditionCuilianLv)
            {
                GC_DiamondObj ret = listDiamond[0];

                listDiamond.RemoveAt(0);

                return ret;
            }
            else
                return null;

        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 当前装备可供工匠镶嵌的宝石
    /// </summary>
    /// <param name="equipPoint">装备部位</param>
    /// <returns></returns>
    public List<GC_DiamondObj> GetDiamondGongZhenSortArray(Games.Item.CItem equiped , int equipPoint)
    {
        // Returns null when there is no data for the point. It returns an empty list when no
        // unlocked slot has both a gem and a refine level above 0.
        if (this.m_Data == null) return null;
        if (m_Data[equipPoint] == null) return null;

        List<GC_DiamondObj> list = new List<GC_DiamondObj>();

        List<GC_DiamondObj> outList = new List<GC_DiamondObj>();

        for (int j = 0; j < m_Data[equipPoint].CuiLianArray.Count; j++)
        {
            //装备开槽检查
            if (!IsSlotUnLock(equiped, equipPoint, j))continue;

            int diamondId = m_Data[equipPoint].SlotArray[j];
            int cuiLianLv = m_Data[equipPoint].CuiLianArray[j];

            if (diamondId > 0 && cuiLianLv > 0)
            {
                GC_DiamondObj go = new GC_DiamondObj();

                go.idDamond = diamondId;
                go.level = cuiLianLv;
                go.indexBase = j;
                go.equipPoint = equipPoint;

                list.Add(go);
            }
        }

        if(list.Count <= 0)
        {
            return outList;
        }
       
        // Sorts by refine level, highest first. Ties compare equal, and List.Sort is not stable,
        // so the order of gems with the same level is not fixed.
        list.Sort(delegate (GC_DiamondObj a, GC_DiamondObj b)
        {
            if (a.level != b.level)
            {
                return b.level - a.level;
            }

            return 0;
        });

        Tab_DiamondGongZhenEnum diamondGongZhenEnumInfo = null;
        // Walks the resonance entry table from last to first and adds one pick per entry, which
        // may be null. The output therefore has one element per table entry. Example: levels [5,
        // 3] against conditions 4, 4, 2 give 5, null, 3.
        for (int i = DataInstance<Tab_DiamondGongZhenEnum>.Instance.ListData.Count - 1; i >= 0; --i)
        {
            diamondGongZhenEnumInfo = DataInstance<Tab_DiamondGongZhenEnum>.Instance.ListData[i];

            outList.Add(SelectDiamondForPosGongZhen(diamondGongZhenEnumInfo,list));
        }

        return outList;
    }
}
