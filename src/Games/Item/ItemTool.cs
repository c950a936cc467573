/*
 * Static helpers that work out an item's class from its numeric id, read its name, quality and
 * drop model from the config table for that class, and decide whether items may stack, be worn or
 * be taken off. They also order bag and warehouse lists. The id-based lookups branch on
 * GetItemClass to choose a table and fall back to Tab_CommonItem. Each sort entry point splits a
 * list into groups using IsCombatUp, sorts each group with one of the comparers below, and writes
 * the groups back into the same list. IsCombatUp calls CanEquipItem with tips off and compares the
 * item against the player's equip pack. Several methods read player state from
 * GameManager.gameManager.PlayerDataPool, so that state must already be loaded.
 */
using System; 
using Shark;
using System.Collections.Generic;

/// <summary>
/// 这里其实可以智能点按照物品id即可知道 物品的大类（装备，道具，宝石）
/// </summary>
namespace Games.Item
{
    class ItemTool
    {
        /// <summary>
        /// Width of one class band in the id space: ids with the same quotient by this value belong
        /// to the same item class.
        /// </summary>
        public static readonly int Mod_ItenClass = 10000000;
        
        public static EItemClass GetItemClass(int nItemId)
        {
            // Integer division truncates, so id 20000123 gives 2 and any id from 0 to 9999999
            // gives 0. The quotient is cast to EItemClass without checking that the enum defines
            // that value.
            return (EItemClass)(nItemId / Mod_ItenClass);
        }
        
        /// <summary>
        /// 获取物品掉落模型
        /// </summary>
        /// <param name="nItemId">物品ID</param>
        /// <returns></returns>
        public static string GetDropModel(int nItemId)
        {
            // The class picks the config table that holds the row; classes not listed below read
            // Tab_CommonItem.
            EItemClass vItemClass = GetItemClass(nItemId);
            // This check stands apart from the if/else chain that follows. A ShenshouEquip id with
            // no row in its own table continues into that chain, matches none of its classes, and
            // is looked up in Tab_CommonItem by the final else.
            if (vItemClass == EItemClass.ItemClass_ShenshouEquip)
            {
                var data = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.DropModle;
                }
            }

            if (vItemClass == EItemClass.ItemClass_ShenWangEquip)
            {
                var data = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.DropModle;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_Ban_Yuan_Item)
            {
                var data = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.DropModle;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_JieYuan_Item)
            {
                var data = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.DropModle;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_WarPetEquip)
            {
                var data = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.DropModle;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_OldGodItem)
            {
                var data = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.DropModel;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_OldGodDiamond)
            {
                var data = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.DropModle;
                }
            }
            else
            {
                var data = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.DropModle;
                }
            }
            // Null means no row was found in the table chosen for the id's class.
            return null;
        }

        /// <summary>
        /// 获取物品品质
        /// </summary>
        /// <param name="nItemId">物品ID</param>
        /// <returns></returns>
        public static int GetItemQuality(int nItemId)
        {
            // Table dispatch matches GetDropModel but returns Quality.
            EItemClass vItemClass = GetItemClass(nItemId);
            // As in GetDropModel, a ShenshouEquip id with no row falls through to the
            // Tab_CommonItem lookup in the final else.
            if (vItemClass == EItemClass.ItemClass_ShenshouEquip)
            {
                var data = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.Quality;
                }
            }

            if (vItemClass == EItemClass.ItemClass_ShenWangEquip)
            {
                var data = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.Quality;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_Ban_Yuan_Item)
            {
                var data = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.Quality;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_JieYuan_Item)
            {
                var data = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.Quality;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_OldGodItem)
            {
                var data = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.Quality;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_WarPetEquip)
            {
                var data = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.Quality;
                }
            }
            else if(vItemClass == EItemClass.ItemClass_OldGodDiamond)
            {
                var data = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.Quality;
                }
            }
            else
            {
                var data = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
                if (data != null)
                {
                    return data.Quality;
                }
            }
            // -1 marks an id with no row, so callers can tell it apart from a real quality value.
            return -1;
        }

        /// <summary>
        /// Decides whether two item instances may stack into one slot.
        /// </summary>
        public static bool CanMergeItem(CItem vSourceItem, CItem vTargetItem)
        {

            if (vSourceItem.ItemId == vTargetItem.ItemId)
            {
                // Two items with the same id that is listed in the player's BagSetUpData merge at
                // once, without comparing bind flag, deal cooldown or refinement level.
                if (GameManager.gameManager.PlayerDataPool.BagSetUpData.Contains(vTargetItem.ItemId))
                {
                    return true;
                }
            }

            // Gems also need an equal CuiLianLevel; two otherwise identical gems at levels 3 and 4
            // stay apart.
            if (vSourceItem.IsDiamond() && vTargetItem.IsDiamond())
            {
                if (vSourceItem.ItemId == vTargetItem.ItemId
                     && vSourceItem.BindFlag == vTargetItem.BindFlag
                     && vSourceItem.ItemDealCD == vTargetItem.ItemDealCD)
                {
                    if (vSourceItem.CuiLianLevel == vTargetItem.CuiLianLevel)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Any other items stack only when id, bind flag and ItemDealCD all match.
                return (vSourceItem.ItemId == vTargetItem.ItemId
                && vSourceItem.BindFlag == vTargetItem.BindFlag
                && vSourceItem.ItemDealCD == vTargetItem.ItemDealCD);
            }
        }

        /// <summary>
        /// 是否可以战力提升
        /// </summary>
        /// <param name="vItem"></param>
        /// <returns></returns>
        public static bool IsCombatUp(CItem vItem)
        {
            // Items without an equip attribute row are never reported as upgrades.
            if (vItem.GetEquipAttrTab == null)
            {
                return false;
            }
            else
            {
                // Passing false keeps the equip check silent, because this runs once for every
                // item during sorting.
                if (!CanEquipItem(vItem, false))
                {
                    return false;
                }

                // An ActiveTime of 0 or less means no expiry; a positive time already earlier than
                // the server clock means the item has expired.
                if (vItem.ActiveTime > 0)
                {
                    if (vItem.ActiveTime < ServerTimeHelper.CurServerTime)
                    {
                        return false;
                    }
                }
                long vItemCombat = vItem.GetCombatValue();
                // bLock records whether any worn item occupies the same Component slot as the
                // candidate.
                bool bLock = false;
                CItemContainer vEquip = GameManager.gameManager.PlayerDataPool.EquipPack;
                for (int i = 0; i < vEquip.GetList().Count; i++)
                {
                    CItem vSameTion = vEquip.GetList()[i];
                    if (vSameTion.GetEquipAttrTab == null)
                    {

                    }
                    else
                    {
                        // Only worn pieces in the same slot are compared, and the first one with a
                        // lower combat value makes the candidate an upgrade.
                        if (vItem.GetEquipAttrTab.Component == vSameTion.GetEquipAttrTab.Component)
                        {
                            bLock = true;
                            long vEquipCombat = vSameTion.GetCombatValue();
                            if (vItemCombat > vEquipCombat)
                            {
                                return true;
                            }
                        }

                    }
                }
                // Reaching here means the slot is empty, which counts as an upgrade, or every worn
                // piece in that slot has at least the candidate's combat value. A candidate of 500
                // against a worn 600 gives false; with nothing worn in that slot it gives true.
                return !bLock;
            }

        }

        /// <summary>
        /// The bag's all-items tab mixes non-upgrade equipment with ordinary items; every other tab
        /// keeps three separate groups.
        /// </summary>
        public static void ItemSortOfUIBag(List<CItem> list, bool bAllItemTab)
        {
            if (bAllItemTab)
            {
                AllItemSortNoSortId(list);
            } else
            {
                ItemSortNoSortId(list);
            }
            
        }

        /// <summary>
        /// Sorts the list in place into three groups: upgrade equipment, then non-equipment items,
        /// then the remaining equipment. The caller's list object is cleared and refilled rather
        /// than replaced.
        /// </summary>
        public static void ItemSort(List<CItem> list)
        {
            // Scratch lists come from MyListPool and are handed back at the end, so they must not
            // be kept after Recycle.
            List<CItem> needList = MyListPool<CItem>.Get();
            List<CItem> lockList = MyListPool<CItem>.Get();
            List<CItem> comItemList = MyListPool<CItem>.Get();

            for (int i = 0; i < list.Count; i++)
            {
                CItem vItem = list[i];
                if (vItem.IsEquipMent())
                {
                    if (IsCombatUp(list[i]))
                    {
                        needList.Add(vItem);
                    }
                    else
                    {
                        lockList.Add(vItem);
                    }
                }
                else
                {
                    comItemList.Add(vItem);
                }
            }
            
            // List.Sort is not stable, so items a comparer rates equal may swap places from one
            // sort to the next.
            needList.Sort(EquipCompare);
            comItemList.Sort(ComItemCompare);
            lockList.Sort(EquipCompare);

            // Clearing and re-adding writes the groups back in order while keeping the same list
            // instance the caller passed in.
            list.Clear();
            list.AddRange(needList);
            list.AddRange(comItemList);
            list.AddRange(lockList);

            MyListPool<CItem>.Recycle(needList);
            MyListPool<CItem>.Recycle(comItemList);
            MyListPool<CItem>.Recycle(lockList);
        }

        /// <summary>
        /// 和【ItemSort】的区别:就是排序新加了Id的比较，并且按照品质，阶数，星级，属性输出
        /// </summary>
        /// <param name="list"></param>
        public static void ItemSortNoSortId(List<CItem> list)
        {
            // Groups and output order match ItemSort; only the comparers differ, and they ignore
            // SortId.
            List<CItem> needList = MyListPool<CItem>.Get();
            List<CItem> lockList = MyListPool<CItem>.Get();
            List<CItem> comItemList = MyListPool<CItem>.Get();

            for (int i = 0; i < list.Count; i++)
            {
                CItem vItem = list[i];
                if (vItem.IsEquipMent())
                {
                    if (IsCombatUp(list[i]))
                    {
                        needList.Add(vItem);
                    }
                    else
                    {
                        lockList.Add(vItem);
                    }
                }
                else
                {
                    comItemList.Add(vItem);
                }
            }

            needList.Sort(EquipCompareNoSortId);
            lockList.Sort(EquipCompareNoSortId);
            comItemList.Sort(ComItemCompareNoSortId);

            list.Clear();
            list.AddRange(needList);
            list.AddRange(comItemList);
            list.AddRange(lockList);

            MyListPool<CItem>.Recycle(needList);
            MyListPool<CItem>.Recycle(comItemList);
            MyListPool<CItem>.Recycle(lockList);
        }

        /// <summary>
        /// 只有背包全部的物品进行排序，物品和装备统一排序
        /// </summary>
        /// <param name="list"></param>
        public static void AllItemSortNoSortId(List<CItem> list)
        {
            // Only two groups here: equipment that IsCombatUp marks as an upgrade goes first, and
            // everything else, equipment included, is sorted together after it.
            List<CItem> needList = MyListPool<CItem>.Get();       
            List<CItem> otherList = MyListPool<CItem>.Get();     

            for (int i = 0; i < list.Count; i++)
            {
                CItem vItem = list[i];
                // IsEquipMent is tested first, so IsCombatUp runs only for equipment.
                if (vItem.IsEquipMent() && IsCombatUp(list[i]))
                {
                    needList.Add(vItem);
                }
                else
                {
                    otherList.Add(vItem);
                }
            }

            needList.Sort(EquipCompareNoSortId);
            otherList.Sort(ComItemAndEquipCompareNoSortId);
            
            list.Clear();
            list.AddRange(needList);
            list.AddRange(otherList);

            MyListPool<CItem>.Recycle(needList);
            MyListPool<CItem>.Recycle(otherList);
        }


        /// <summary>
        /// 物品比较
        /// </summary>
        public static int ComItemCompare(CItem a, CItem b)
        {
            // Every numeric key below sorts higher first, so SortId 5 comes before SortId 3.
            if (a.SortId() != b.SortId())
            {
                return (a.SortId() > b.SortId()) ? -1 : 1;
            }

            if (a.BindFlag != b.BindFlag)
            {
                // When SortId ties, unbound items come before bound ones.
                return (!a.BindFlag) ? -1 : 1;
            }

            if (a.CuiLianLevel != b.CuiLianLevel)
            {
                // The subtraction is negative when a has the higher level, so higher refinement
                // sorts first; a=4 and b=2 give -2.
                return b.CuiLianLevel - a.CuiLianLevel;
            }

            if (a.ItemCount != b.ItemCount)
            {
                return (a.ItemCount > b.ItemCount) ? -1 : 1;
            }
            // 0 leaves fully equal items in whatever order the sort produces.
            return 0;
        }
        
        /// <summary>
        /// 装备比较
        /// </summary>
        public static int EquipCompare(CItem a, CItem b)
        {
            // Keys in priority order are SortId, quality, StartCount, equip step and then combat
            // value, each with the higher value first.
            if (a.SortId() != b.SortId())
            {
                return (a.SortId() > b.SortId()) ? -1 : 1;
            }

            if (a.GetQuality() != b.GetQuality())
            {
                return (a.GetQuality() > b.GetQuality()) ? -1 : 1;
            }

            if (a.StartCount != b.StartCount)
            {
                return (a.StartCount > b.StartCount) ? -1 : 1;
            }

            if (a.GetEquipStep() != b.GetEquipStep())
            {
                return (a.GetEquipStep() > b.GetEquipStep()) ? -1 : 1;
            }

            int vcomA = a.GetCombatValue();
            int vcomB = b.GetCombatValue();
            if (vcomA != vcomB)
            {
                return (vcomA > vcomB) ? -1 : 1;
            }

            return 0;
        }

        /// <summary>
        /// 装备比较
        /// </summary>
        public static int EquipCompareNoSortId(CItem a, CItem b)
        {
            // Keys in priority order are quality, equip step, StartCount, combat value and then
            // ItemId, each higher first. Equip step outranks StartCount here, while EquipCompare
            // checks StartCount first.
            if (a.GetQuality() != b.GetQuality())
            {
                return (a.GetQuality() > b.GetQuality()) ? -1 : 1;
            }

            if (a.GetEquipStep() != b.GetEquipStep())
            {
                return (a.GetEquipStep() > b.GetEquipStep()) ? -1 : 1;
            }

            if (a.StartCount != b.StartCount)
            {
                return (a.StartCount > b.StartCount) ? -1 : 1;
            }

            int vcomA = a.GetCombatValue();
            int vcomB = b.GetCombatValue();
            if (vcomA != vcomB)
            {
                return (vcomA > vcomB) ? -1 : 1;
            }

            // The ItemId tiebreak keeps pieces with the same id next to each other when all other
            // keys tie.
            if(a.ItemId != b.ItemId)
            {
                return (a.ItemId > b.ItemId) ? -1 : 1;
            }

            return 0;
        }

        /// <summary>
        /// 物品比较
        /// </summary>
        public static int ComItemCompareNoSortId(CItem a, CItem b)
        {
            // Keys in priority order are quality, ItemId, stack count, unbound before bound, and
            // then refinement level, with higher numeric values first.
            if (a.GetQuality() != b.GetQuality())
            {
                return (a.GetQuality() > b.GetQuality()) ? -1 : 1;
            }

            if(a.ItemId != b.ItemId)
            {
                return (a.ItemId > b.ItemId) ? -1 : 1;
            }

            if (a.ItemCount != b.ItemCount)
            {
                return (a.ItemCount > b.ItemCount) ? -1 : 1;
            }

            if (a.BindFlag != b.BindFlag)
            {
                return (!a.BindFlag) ? -1 : 1;
            }

            if (a.CuiLianLevel != b.CuiLianLevel)
            {
                return b.CuiLianLevel - a.CuiLianLevel;
            }
            
            return 0;
        }


        /// <summary>
        /// 物品装备一起进行比较
        /// </summary>
        public static int ComItemAndEquipCompareNoSortId(CItem a, CItem b)
        {
            // Quality decides first across both kinds. Within equal quality, non-equipment comes
            // before equipment, then higher ItemId and then larger count. A quality 4 piece of
            // equipment precedes a quality 3 item, but a quality 3 item precedes a quality 3 piece
            // of equipment.
            if (a.GetQuality() != b.GetQuality())
            {
                return (a.GetQuality() > b.GetQuality()) ? -1 : 1;
            }

            if (a.IsEquipMent() && !b.IsEquipMent())
            {
                return 1;
            }

            if (!a.IsEquipMent() && b.IsEquipMent())
            {
                return -1;
            }
 
            if (a.ItemId != b.ItemId)
            {
                return (a.ItemId > b.ItemId) ? -1 : 1;
            }

            if (a.ItemCount != b.ItemCount)
            {
                return (a.ItemCount > b.ItemCount) ? -1 : 1;
            }

            return 0;
        }

        //use tab item quality and sort id
        public static int CompareTab(int x, int y)
        {
            // Compares two item ids by their Tab_CommonItem rows, higher Quality first and then
            // higher SortId.
            var tabx = DataInstance<Tab_CommonItem>.Instance.GetDataById(x);
            var taby = DataInstance<Tab_CommonItem>.Instance.GetDataById(y);
            // If either id has no row the pair counts as equal, so ids without rows get no defined
            // place in the order.
            if(tabx == null || taby == null) return 0;
            if(tabx.Quality != taby.Quality)
            {
                return (tabx.Quality > taby.Quality) ? -1 : 1;
            }
            if(tabx.SortId != taby.SortId)
            {
                return(tabx.SortId > taby.SortId) ? -1 : 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns true only when the candidate's table quality is strictly lower than the equipped
        /// one's. A null equipped entry or a missing table row for either id returns false.
        /// </summary>
        public static bool IsShowZhanJia(SMDShenWangEquip vItem, SMDShenWangEquip vEquip)
        {
            if (vEquip == null)
            {
                return false;
            }
            var tabItem = Shark.DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem.TabId);
            var tabEquip = Shark.DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vEquip.TabId);
            if (tabItem == null)
                return false;
            if (tabEquip == null)
                return false;
            if (tabItem.Quality < tabEquip.Quality)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the candidate is worse than the equipped piece in any one of quality,
        /// StartCount or JieLvl. Each test is checked on its own, so a higher-quality candidate
        /// with fewer stars still returns true.
        /// </summary>
        public static bool IsShowEquip(CItem vItem, CItem vEquip)
        {
            if (vEquip == null)
            {
                return false;
            }
            if (vItem.GetQuality() < vEquip.GetQuality())
            {
                return true;
            }
            if (vItem.StartCount < vEquip.StartCount)
            {
                return true;
            }
            // If either item lacks an equip attribute row, the lifted comparison against null is
            // false and this test does not fire.
            if (vItem.GetEquipAttrTab?.JieLvl < vEquip.GetEquipAttrTab?.JieLvl)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// An item can be taken off only if it is in the equip pack and has both a Tab_CommonItem
        /// row and a Tab_EquipAttr row. No tips are shown for a refusal.
        /// </summary>
        public static bool CanUnEquipItem(CItem vItem)
        {
            if (!GameManager.gameManager.PlayerDataPool.EquipPack.GetList().Contains(vItem))
            {
                return false;
            }
            var tabMergeItem = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(vItem.ItemId);
            if (tabMergeItem == null)
            {
                return false;
            }
            var tabEquip = Shark.DataInstance<Tab_EquipAttr>.Instance.GetDataById(vItem.ItemId);
            if (tabEquip == null)
            {
                return false;
            }

            return true;
        }
        
        //穿戴物品
        public static bool CanEquipItem(CItem item, bool bShowTips = true)
        {
            // The item must already be in the backpack; any item elsewhere is refused without a
            // tip, whatever bShowTips says.
            if (!GameManager.gameManager.PlayerDataPool.BackPack.GetList().Contains(item))
            {
                return false;
            }

            var tabMergeItem = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
            if (tabMergeItem == null)
            {
                return false;
            }

            int vLv = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
            // Job ids are grouped by dividing by 10. Jobs 23 and 21 share group 2, so an item
            // requiring 21 passes the group check below for job 23 but fails it for job 31.
            int nSchoolId = GameManager.gameManager.PlayerDataPool.ChangeJobId;

            // A MenPaiRequire of 0 or less means the item has no school requirement.
            if (tabMergeItem.MenPaiRequire > 0 && nSchoolId / 10 != tabMergeItem.MenPaiRequire / 10)
            {
                if (bShowTips)
                {
                    MessageTipManager.ShowTips(11610);
                }
                return false;
            }
            

            // EquipUtils.IsFitMenPai can refuse even within the right group. With enough level and
            // a job id below the requirement in the same group, tip 11668 is shown. With too low a
            // level, tip 11662 is shown with the required level and the Tab_ChangeJobBase
            // AdvancedName. Every other case fails without a tip.
            if (!EquipUtils.IsFitMenPai(tabMergeItem.MenPaiRequire))
            {
                if (bShowTips)
                {
                    if (vLv >= tabMergeItem.MinLevelRequire)
                    {
                        if (nSchoolId / 10 == tabMergeItem.MenPaiRequire / 10 && nSchoolId < tabMergeItem.MenPaiRequire)
                        {
                            if (bShowTips) MessageTipManager.ShowTips(11668);
                        }
                    }
                    else
                    {
                        var tabChangeJob = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(tabMergeItem.MenPaiRequire);
                        if (tabChangeJob != null)
                        {
                            MessageTipManager.ShowTips(11662, tabMergeItem.MinLevelRequire, tabChangeJob.AdvancedName);
                        }
                    }
                }
                return false;
            }
            // Both level bounds are inclusive: with a minimum of 30 and a maximum of 60, levels 30
            // through 60 pass.
            if (vLv < tabMergeItem.MinLevelRequire || vLv > tabMergeItem.MaxLevelRequire)
            {
                if (bShowTips)
                {
                    MessageTipManager.ShowTips(11612);
                }
                return false;
            }

            // The equip attribute row is checked last, so a missing row fails without any tip.
            var tabEquip = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
            if (tabEquip == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 传入物品ID，根据不同类型的物品，根据不同的ID查询表
        /// </summary>
        public static void GetItemNameAndQuality(int nItemId, out string strName,out int nQuality)
        {
            // These defaults remain when no row is found, so callers get an empty name and quality
            // 0, unlike the -1 that GetItemQuality returns.
            strName = "";
            nQuality = 0;
            EItemClass vItemClass = GetItemClass(nItemId);
            // WarPetEquip and ShenshouEquip are checked by standalone ifs. For those classes the
            // final else below also runs, and if Tab_CommonItem has a row for the id, its name and
            // quality replace the values set here.
            if (vItemClass == EItemClass.ItemClass_WarPetEquip)
            {
                var vData = Shark.DataInstance<Tab_WarPetEquip>.Instance.GetDataById(nItemId);
                if (vData != null)
                {
                    nQuality = vData.Quality;
                    strName = vData.Name;
                }
            }
            if (vItemClass == EItemClass.ItemClass_ShenshouEquip)
            {
                var vData = Shark.DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(nItemId);
                if (vData != null)
                {
                    nQuality = vData.Quality;
                    strName = vData.Name;
                }
            }

            if (vItemClass == EItemClass.ItemClass_ShenWangEquip)
            {
                var vData = Shark.DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItemId);
                if (vData != null)
                {
                    nQuality = vData.Quality;
                    strName = vData.Name;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_Ban_Yuan_Item)
            {
                var vData = Shark.DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(nItemId);
                if (vData != null)
                {
                    nQuality = vData.Quality;
                    strName = vData.Name;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_JieYuan_Item)
            {
                var vData = Shark.DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nItemId);

                if (vData != null)
                {
                    Shark.Tab_JieYuanSuitInfo vSuitInfo = Shark.DataInstance<Shark.Tab_JieYuanSuitInfo>.Instance.GetDataById(vData.SuitId);
                    nQuality = vData.Quality;
                    if (vSuitInfo != null)
                    {
                        strName = vData.Name;
                    }
                    else
                    {
                        strName = vData.Name;
                    }
                }
                
            }
            else if (vItemClass == EItemClass.ItemClass_XingHunItem)
            {
                var vData = Shark.DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(nItemId);
                if (vData != null)
                {
                    nQuality = vData.Quality;
                    strName = vData.Name;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_OldGodItem)
            {
                var vData = Shark.DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);
                if (vData != null)
                {
                    nQuality = vData.Quality;
                    strName = vData.Name;
                }
            }
            else if (vItemClass == EItemClass.ItemClass_OldGodDiamond)
            {
                var vData = Shark.DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nItemId);
                if (vData != null)
                {
                    nQuality = vData.Quality;
                    strName = vData.Name;
                }
            }
            else
            {
                var vData = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
                if (vData != null)
                {
                    nQuality = vData.Quality;
                    strName = vData.Name;
                }
            }
        }

        /// <summary>
        /// Maps an equipment Component and a slot index to an EEquipZhuHunType. Index 0 gives the
        /// source selection and any other index gives the target selection. Weapon-type components
        /// and the five colour components use separate pairs of types, and any other component
        /// returns -1.
        /// </summary>
        public static int GetZhuHunType(int vComponent, int nIndex)
        {
            switch (vComponent)
            {
                case (int)EEquipComponent.Weapon:
                case (int)EEquipComponent.ChangQi:
                case (int)EEquipComponent.Stick:
                    if (nIndex == 0) { return (int)EEquipZhuHunType.SelectSour; };
                    return (int)EEquipZhuHunType.SelectTarget;
                case (int)EEquipComponent.Red:
                case (int)EEquipComponent.Blue:
                case (int)EEquipComponent.Yellow:
                case (int)EEquipComponent.Green:
                case (int)EEquipComponent.White:
                    if (nIndex == 0) { return (int)EEquipZhuHunType.SelectSour_Talisman; };
                    return (int)EEquipZhuHunType.SelectTarget_Talisman;
            }
            return -1;
        }

        /// <summary>
        /// Shared buffer that every call to GetZhuHunEquipList reuses for its result.
        /// </summary>
        static List<CItem> vList = null;

        public static List<CItem> GetZhuHunEquipList()
        {
            // The buffer is created on first use and cleared on each call, so a list returned
            // earlier is emptied and refilled by the next call. Callers that need to keep the
            // result should copy it.
            if (vList == null) vList = new List<CItem>();
            vList.Clear();

            var plist = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();

            for (int i =0; i < plist.Count; i++)
            {
                var item = plist[i];

                // Component is read without a null test, so every worn item needs an equip
                // attribute row. BaoWei, ChangQi and ZhenKuai pieces are left out of the list.
                if (item.GetEquipAttrTab.Component != (int)EEquipComponent.BaoWei &&
                   item.GetEquipAttrTab.Component != (int)EEquipComponent.ChangQi &&
                   item.GetEquipAttrTab.Component != (int)EEquipComponent.ZhenKuai)
                {
                    vList.Add(item);
                }
            }
            // Sorts ascending by Component value, so the list follows the order of the slot
            // enumeration.
            vList.Sort((left, right) =>
            {
                return left.GetEquipAttrTab.Component - right.GetEquipAttrTab.Component;
            });
            return vList;
        }
    }
}
