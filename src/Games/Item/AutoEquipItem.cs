/*
 * Queues candidates for the auto-equip popup, stored as GUIDs or table ids. These cover equipment
 * and ZhanJia that beat what is worn, look-only variants chosen by ItemTool, quick-use items, and
 * special item ids paired with callbacks. Each Add method filters a candidate, enqueues it and, if
 * nothing is showing, fires Event_ShowAutoEquipUI once and sets m_IsShowing. A consumer reads each
 * queue head with the GetNow methods and pops it with the matching End or Delete method. Nothing
 * here clears m_IsShowing except the IsShowing setter. GUIDs are resolved against the backpack or
 * ZhanJiaData only when read, so a head can resolve to null.
 */
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Games.Item
{
    //自动装备队列数据
    //需要装备的队列
    //需要自动使用的物品队列
    public class AutoEquipItem
    {
        //装备持续时间  4.9秒播放完毕
        public const float AUTOEQUIP_DURATION = 4.99f;
        public const float AUTOITEM_DURATION = 4.99f;

        //auto equip
        private Queue<long> m_Equip = null;
        //Look equip
        private Queue<long> m_LookEquip = null;
        //auto zhanJia
        private Queue<long> m_ZhanJia = null;
        //Look zhanJia   
        private Queue<long> m_LookZhanJia = null;
        //auto use
        private Queue<long> m_Item = null;
        //auto use special
        private Queue<int> m_SpecialId = null;
        //auto use special
        private Queue<Action> m_SpecialAction = null;

        //正在显示中
        private bool m_IsShowing = false;

        //构造
        public AutoEquipItem()
        {
            // Every queue field starts null, so all seven must be created here before any Add,
            // GetNow or IsAny method touches them.
            m_Equip = new Queue<long>();
            m_Item = new Queue<long>();
            m_LookEquip = new Queue<long>();
            // m_SpecialId and m_SpecialAction are parallel queues: every method here that
            // enqueues, dequeues or filters one does the same to the other, so the head id and
            // head action stay paired.
            m_SpecialId = new Queue<int>();
            m_SpecialAction = new Queue<Action>();
            m_ZhanJia = new Queue<long>();
            m_LookZhanJia = new Queue<long>();
            m_IsShowing = false;
        }

        //是否正在播放物品自动使用
        public bool IsShowing
        {
            get { return m_IsShowing; }
            // This setter is the only way the flag goes back to false. While it stays true, Add
            // methods still enqueue but do not fire the show event again.
            set { m_IsShowing = value; }
        }

        private void AddZhanJia( long lGuid )
        {
            // Negative GUIDs are dropped, while a GUID of zero is accepted.
            if (lGuid < 0)
                return;
            //add
            m_ZhanJia.Enqueue( lGuid );

            //if no show, start
            if (m_IsShowing == false)
            {
                // The event fires only when the flag changes from false to true, so a burst of
                // adds opens the UI once.
                CEventManager.Instance.FireEvent( EEventType.Event_ShowAutoEquipUI );
                m_IsShowing = true;
            }
        }
        
        private void AddShowZhanJia( long lGuid )
        {
            if (lGuid < 0)
                return;
            //add
            m_LookZhanJia.Enqueue( lGuid );

            //if no show, start
            if (m_IsShowing == false)
            {
                CEventManager.Instance.FireEvent( EEventType.Event_ShowAutoEquipUI );
                m_IsShowing = true;
            }
        }

        /// <summary>
        /// Routes a ZhanJia to the auto queue or the look queue. It is ignored if its config row or
        /// season data is missing, if it belongs to another season, or if it does not beat the
        /// piece worn in its component.
        /// </summary>
        public void AddZhanJia(SMDShenWangEquip vItem)
        {
            if (vItem == null)
                return;

            //queue has this item
            if (m_ZhanJia.Contains( vItem.Guid ) == true)
                return;

            //get config
            Tab_ShenWangZhanJiaEquip tabItem = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById( vItem.TabId );

            //get data zhanji
            SMDSeasonData data = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetSMDSeasonDataByGuid( 1, vItem.Guid );

            // Duplicates are checked against m_ZhanJia only, before this lookup; the same GUID can
            // still be enqueued in m_LookZhanJia more than once.
            int currSeasonId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;

            if (tabItem != null && data != null)
            {
                //other season no use
                if ( data.SeasonId != currSeasonId)
                    return;
                //get dress
                SMDShenWangEquip itemTemp = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetEquipedZhanJiaByComponent(
                    currSeasonId, vItem.Component );
                //dress is null
                if (itemTemp == null)
                {
                    //is has high zhanjia in queue
                    if (CheckZhanJiaCombatInQueue(vItem)==false)
                    {
                        // The component slot is empty, so it is queued unless m_ZhanJia already
                        // holds a same-component piece with strictly higher combat.
                        AddZhanJia( vItem.Guid );
                    }
                }
                else
                {
                    //compare combat
                    if(GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetEquipCombat(itemTemp) < GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetEquipCombat(vItem))
                    {
                        // Reached only when the candidate's combat is strictly above the worn
                        // piece. When IsShowZhanJia is true, the look queue takes it without the
                        // queue-combat check.
                        if (ItemTool.IsShowZhanJia( vItem, itemTemp ))
                        {
                            AddShowZhanJia( vItem.Guid );
                        }
                        else
                        {
                            //is has high zhanjia in queue
                            if (CheckZhanJiaCombatInQueue(vItem) == false)
                            {
                                AddZhanJia( vItem.Guid );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared enqueue step for the automatic equipment queue, using the same negative-GUID rule
        /// and first-add event as the ZhanJia version.
        /// </summary>
        private void AddEquip( long lGuid )
        {
            if (lGuid < 0)
                return;
            //add
            m_Equip.Enqueue( lGuid );

            //if no show, start
            if (m_IsShowing == false)
            {
                CEventManager.Instance.FireEvent( EEventType.Event_ShowAutoEquipUI );
                m_IsShowing = true;
            }
        }

        //add auto use equip
        private void AddShowEquip(long lGuid)
        {
            // Look-only counterpart of AddEquip(long), filling the queue read by GetNowLookEquip.
            if (lGuid < 0)
                return;
            //add
            m_LookEquip.Enqueue( lGuid );

            //if no show, start
            if (m_IsShowing == false)
            {
                CEventManager.Instance.FireEvent( EEventType.Event_ShowAutoEquipUI );
                m_IsShowing = true;
            }
        }

        /// <summary>
        /// Offers every backpack item that has an equip attribute row and is not a mount to
        /// AddEquip(CItem, ...), which applies all remaining filters.
        /// </summary>
        public void AddBackPackEquip(int nMenPai, int nLevel, int nAdvLevel)
        {
            CItemContainer vEquipPack = GameManager.gameManager.PlayerDataPool.EquipPack;
            List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;

            for (int i = 0; i < items.Count; i++)
            {
                CItem item = items[i];
                if (item.GetEquipAttrTab == null)
                    continue;
                if (item.GetEquipAttrTab.Component == (int)ItemConstant.BodyType.BODY_RIDE)    //mount
                    continue;
                
                AddEquip(items[i], nMenPai, nLevel, nAdvLevel);
            }
        }

        /// <summary>
        /// Resolves GUIDs sent as SMDEquipItem entries against the backpack before filtering each
        /// one like a backpack scan.
        /// </summary>
        public void AddEquip(List<Shark.SMDEquipItem> items, int nMenPai, int nLevel, int nAdvLevel)
        {
            CItemContainer vEquipPack = GameManager.gameManager.PlayerDataPool.EquipPack;
            CItemContainer vEquipPack2 = GameManager.gameManager.PlayerDataPool.BackPack;

            for (int i = 0; i < items.Count; i++)
            {
                CItem item = vEquipPack2.GetItemByGuid(items[i].ItemGuid);

                // Skips only this entry: a GUID missing from the backpack does not stop the
                // rest of the list from being offered.
                if (item == null)
                    continue;

                AddEquip(item, nMenPai, nLevel, nAdvLevel);
            }
        }

        //apply an equip
        public void AddEquip(CItem vItem, int nMenPai, int nLevel, int nAdvLevel)
        {
            // Gate order: null, already in m_Equip, missing common or equip tables, class
            // requirement, level range, advance range, gift-box limit, expiry. Any failing gate
            // drops the item silently.
            if (vItem == null)
                return;

            if (m_Equip.Contains( vItem.ItemGuid ) == true)
                return;

            CItemContainer vEquipPack = GameManager.gameManager.PlayerDataPool.EquipPack;

            if (vItem.GetCommonItemTab == null)
                return;

            if (vItem.GetEquipAttrTab == null)
                return;

            // Level and advance ranges are inclusive. With MinLevelRequire 30 and MaxLevelRequire
            // 60, levels 30 through 60 pass and 61 fails.
            Tab_CommonItem tabItem = vItem.GetCommonItemTab;

            //menpai is not fit 
            if (tabItem.MenPaiRequire > 0 && EquipUtils.IsFitMenPai( tabItem.MenPaiRequire ) == false)
                return;

            //level
            if (nLevel < tabItem.MinLevelRequire || nLevel > tabItem.MaxLevelRequire)
                return;

            //advced
            if (nAdvLevel < tabItem.MinAdvRequire || nAdvLevel > tabItem.MaxAdvRequire)
                return;

            // Gift boxes whose opening conditions the player does not meet are held back, as they
            // are in AddItem.
            if(GiftBoxOpenLimit(vItem.ItemId))
                return;

            if (vItem.GetEquipAttrTab != null)
            {
                // A positive ActiveTime already earlier than server time is treated as expired. An
                // ActiveTime of 0 or less skips this check.
                if (vItem.ActiveTime > 0 && vItem.ActiveTime < ServerTimeHelper.CurServerTime)
                    return;
                //find dress has this component
                List<CItem> items = vEquipPack.GetEquipedListByComponent( vItem.GetEquipAttrTab.Component );
                // No equipped item in this component, so the only competition is equipment already
                // in m_Equip.
                if (items.Count <= 0)
                {
                    if(ChackCombatInQueue( vItem )==false)
                    {
                        AddEquip( vItem.ItemGuid );
                    }
                }
                else
                {
                    //compare combat
                    for (int i = 0; i < items.Count; i++)
                    {
                        // The first worn item the candidate beats decides its route, and break
                        // stops after an enqueue. When the queue check blocks it, the loop goes
                        // on, and a later worn item can still send it to m_LookEquip through
                        // IsShowEquip.
                        CItem item = items[i];
                        if (item.GetCombatValue() < vItem.GetCombatValue())
                        {
                            if (ItemTool.IsShowEquip( vItem, items[i] ))
                            {
                                AddShowEquip( vItem.ItemGuid );
                                break;
                            }
                            else
                            {
                                if(ChackCombatInQueue( vItem )==false)
                                {
                                    AddEquip( vItem.ItemGuid );
                                    break;
                                }
                            }
                        }
                    }
                }

                // The list comes from a pool and is returned here on every path through this
                // block, so it must not be kept or used after this line.
                MyListPool<CItem>.Recycle( items );
            }
        }

        //礼盒开启条件 1为等级 2VIP
        private bool GiftBoxOpenLimit(int nItemId)
        {
            // Returns true when the item must be held back. Item ids with no Tab_BagTreasure row
            // are never held back. LimitType 1 blocks only while the last main mission id is 0 or
            // less and the level is below LevelLimit. Any other type blocks only when both level
            // and VIP are below their limits. With LevelLimit 40 and VipLimit 3, level 35 at VIP 4
            // is not blocked.
            Tab_BagTreasure vTab = DataInstance<Tab_BagTreasure>.Instance.GetDataById(nItemId);

            if (vTab == null)
                return false;

            int pLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            if (vTab.LimitType == 1)
            {
                //1次元礼盒指定等级（新玩家）
                int mainMissionId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_LastMainMission);
                if(mainMissionId <= 0 && pLevel < vTab.LevelLimit)
                {
                    return true;
                }
            }
            else
            {
                //2玩家等级差（普通）
                int pVip = GameManager.gameManager.PlayerDataPool.VipLvl;
                if(pLevel < vTab.LevelLimit && pVip < vTab.VipLimit)
                {
                    //等级和 vip不达标
                    return true;
                }
            }

            return false;
        }

        //离线物品断线重连时 机器人判断
        private bool OffLineOpenLimit(int nItemId)
        {
            // Only the three OC ids can be blocked here. OCMinutes / 60 is integer division, so
            // 1199 minutes gives 19 and passes, while 1200 gives 20 and is held back.
            switch (nItemId)
            {
                case (int)EItemId.OC:
                case (int)EItemId.OC_2:
                case (int)EItemId.OC_3:
                    {
                        if((GameManager.Instance.PlayerDataPool.OCMinutes / 60) >= 20)
                        {
                            return true;
                        }
                    }
                    break;
                default:
                    break;
            }

            
            return false;
        }

        /// <summary>
        /// Queues a consumable for auto use. It must be flagged IsQuickUse, have a UseLogicId of 0
        /// or more, and pass the class, level, advance, gift-box and offline checks, like AddEquip.
        /// </summary>
        public void AddItem(CItem item, int nMenPai, int nLevel, int nAdvLevel)
        {
            if (item == null)
                return;

            if (item.GetCommonItemTab == null)
                return;

            Tab_CommonItem vTab = item.GetCommonItemTab;

            if (vTab.IsQuickUse == false)
                return;

            if (vTab.UseLogicId < 0)
                return;

            //menpai is not fit 
            if (vTab.MenPaiRequire > 0 && EquipUtils.IsFitMenPai( vTab.MenPaiRequire ) == false)
                return;

            //level
            if (nLevel < vTab.MinLevelRequire || nLevel > vTab.MaxLevelRequire)
                return;

            //advced
            if (nAdvLevel < vTab.MinAdvRequire || nAdvLevel > vTab.MaxAdvRequire)
                return;

            //礼盒开启条件
            if(GiftBoxOpenLimit(item.ItemId))
                return;

            //离线物品开启条件
            if(OffLineOpenLimit(item.ItemId))
                return;

            //has this item
            if (m_Item.Contains( item.ItemGuid ) == true)
                return;

            //is equal item
            CItemContainer vBackPack = GameManager.gameManager.PlayerDataPool.BackPack;
            // Queued GUIDs no longer in the backpack are ignored. Another stack with the same
            // ItemId already queued blocks this one only when the item allows batch use. Items
            // without batch use get one entry per GUID.
            foreach (var id in m_Item)
            {
                CItem vitem = vBackPack.GetItemByGuid( id );
                if (vitem == null)
                    continue;
                if (vitem.ItemId == item.ItemId)
                {
                    //is can  batch use
                    if (vTab.IsCanBatchUse == true)
                    {
                        return;
                    }
                }
            }

            //add
            m_Item.Enqueue( item.ItemGuid );
            //if no show, start
            if (m_IsShowing == false)
            {
                if (vTab.IsQuickUse == true)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoEquipUI);
                    m_IsShowing = true;
                }
            }
        }

        /// <summary>
        /// Scans the backpack for the probation card id and, only at VIP level 0, queues the last
        /// matching stack. It runs none of AddItem's filters or its Contains check.
        /// </summary>
        public void AddVipProbationItem()
        {
            List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
            CItem probationItem = null;
            for (int j = 0; j < items.Count; j++)
            {
                if (items[j].ItemId == 103100001)//trial card of vip node
                {
                    int nVip = GameManager.gameManager.PlayerDataPool.VipLvl;
                    if (nVip == 0)
                    {
                        probationItem = items[j];
                    }
                }
            }

            if (probationItem != null)
            {
                m_Item.Enqueue( probationItem.ItemGuid );
                if (m_IsShowing == false)
                {
                    CEventManager.Instance.FireEvent( EEventType.Event_ShowAutoEquipUI );
                    m_IsShowing = true;
                }
            }
        }

        /// <summary>
        /// Special entries are keyed by item table id rather than GUID, so one id can be queued
        /// only once, together with the callback GetNowSpecialAction will return.
        /// </summary>
        public void AddSpecialId(int itemID, Action action)
        {
            Tab_CommonItem vTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemID);

            if (vTab == null)
                return;

            if (vTab.IsQuickUse == false)
                return;

            if (vTab.UseLogicId < 0)
                return;

            //menpai is not fit 
            if (vTab.MenPaiRequire > 0 && EquipUtils.IsFitMenPai( vTab.MenPaiRequire ) == false)
                return;
            
            // This rejects a repeated id; the new action is not queued in that case, so the first
            // callback stays.
            if (m_SpecialId.Contains( itemID ) == true)
                return;
            
            m_SpecialId.Enqueue( itemID );
            m_SpecialAction.Enqueue( action );
            //if no show, start
            if (m_IsShowing == false)
            {
                if (vTab.IsQuickUse == true)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoEquipUI);
                    m_IsShowing = true;
                }
            }
        }

        /// <summary>
        /// Unlike AddSpecialId, it does not reject items that are not quick-use or have a negative
        /// UseLogicId. Such entries are still queued but fire no show event, so they wait until
        /// another add or the consumer shows the UI.
        /// </summary>
        public void AddOtherSpecialId(int itemID, Action action)
        {
            Tab_CommonItem vTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemID);
            if (vTab.MenPaiRequire > 0 && EquipUtils.IsFitMenPai( vTab.MenPaiRequire ) == false)
                return;
            if (m_SpecialId.Contains( itemID ) == true)
                return;
            m_SpecialId.Enqueue( itemID );
            m_SpecialAction.Enqueue( action );
            //if no show, start
            if (m_IsShowing == false)
            {
                if (vTab.IsQuickUse == true)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoEquipUI);
                    m_IsShowing = true;
                }
            }
        }

        //remove  specail item
        public void DelOtherSpecialId(int itemID)
        {
            // Removes every entry with this id from both parallel queues, keeping the order of the
            // rest. Ids [5,7,5] with actions [a,b,c], after deleting 5, become [7] and [b].
            if (this.m_SpecialId != null && this.m_SpecialId.Count > 0)
            {
                if (this.m_SpecialId.Contains(itemID))
                {
                    int[] array = this.m_SpecialId.ToArray();
                    Action[] actions = this.m_SpecialAction.ToArray();
                    Queue<int> queue = new Queue<int>();
                    Queue<Action> actionQueue = new Queue<Action>();
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (array[i] != itemID)
                        {
                            queue.Enqueue(array[i]);
                            // Index i pairs each id with its action. The bound check keeps a
                            // shorter action array from throwing.
                            if (i < actions.Length)
                                actionQueue.Enqueue(actions[i]);
                        }
                    }
                    this.m_SpecialId = queue;
                    this.m_SpecialAction = actionQueue;
                }
            }
        }

        //拥有战甲
        private bool CheckZhanJiaCombatInQueue(SMDShenWangEquip item)
        {
            // Returns true when m_ZhanJia already holds a same-component piece with strictly
            // higher combat. A tie returns false, so a candidate at 800 still queues behind a
            // queued 800.
            bool rel = false;
            IEnumerator<long> et = m_ZhanJia.GetEnumerator();

            int currSeasonId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;
            while (et.MoveNext())
            {
                SMDShenWangEquip itemTemp = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetZhanJiaByGuid( currSeasonId, 1, et.Current );
                if (itemTemp == null)
                    continue;
                // Queued entries with component -1 or 100 never block a candidate.
                if (itemTemp.Component == -1 || itemTemp.Component == 100)
                    continue;
                //compare component
                if (itemTemp.Component == item.Component)
                {
                    if (GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetEquipCombat(item)<GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetEquipCombat(itemTemp))
                    {
                        rel = true;
                        break;
                    }
                }
            }
            // The enumerator is disposed by hand because it is walked with MoveNext instead of
            // foreach.
            et.Dispose();
            return rel;
        }

        //has combat high in queue
        private bool ChackCombatInQueue(CItem item)
        {
            // Returns true when m_Equip holds a same-component item whose combat is equal to or
            // above the candidate's. A candidate at 500 is blocked by a queued 500, which is
            // stricter than the ZhanJia check. Queued mounts and entries missing from the backpack
            // are skipped.
            bool rel = false;
            IEnumerator<long> et = m_Equip.GetEnumerator();
            while (et.MoveNext())
            {
                CItem itemTemp = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid( et.Current );
                if (itemTemp == null)
                    continue;
                if (item.GetEquipAttrTab == null)
                    continue;
                if (itemTemp.GetEquipAttrTab == null)
                    continue;
                if (itemTemp.GetEquipAttrTab.Component == (int)ItemConstant.BodyType.BODY_RIDE)
                    continue;
                //compare component
                if (itemTemp.GetEquipAttrTab.Component == item.GetEquipAttrTab.Component)
                {
                    //compare combat
                    if (!(item.GetCombatValue() > itemTemp.GetCombatValue()))
                    {
                        rel = true;
                        break;
                    }
                }
            }
            et.Dispose();
            return rel;
        }

        /// <summary>
        /// 该战甲是否比已穿的要高
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool CombatIsHighWithEquipedZhanJia(SMDShenWangEquip item)
        {
            // Public check with no queue involved. It returns false if the current season has no
            // ZhanJia list, and true if the component slot is empty or the worn piece has strictly
            // lower combat.
            bool isHigh = false;
            int seasonId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;
            List<SMDShenWangEquip> smdZhanJiaEquip = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetSMDShenWangEquip(seasonId, 1);
            if (null == smdZhanJiaEquip)
                return isHigh;
            SMDShenWangEquip smdZhanJiaEquipItem = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetEquipedZhanJiaByComponent(seasonId, item.Component);

            //dress is null
            if (smdZhanJiaEquipItem == null)
            {
                isHigh = true;
            }
            else
            {
                //compare combat
                if (GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetEquipCombat(smdZhanJiaEquipItem) < GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetEquipCombat(item))
                {
                    isHigh = true;
                }
            }
            return isHigh;
        }

        /// <summary>
        /// 该物品是否比已穿的要高
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool CombatIsHeighInEquipedItem(CItem item)
        {
            // Compares against a single equipped item from GetEquipedItemByComponent, not the full
            // list AddEquip walks. Items without an equip attribute row are never reported as
            // higher.
            bool isHigh = false;
            CItemContainer vEquipPack = GameManager.gameManager.PlayerDataPool.EquipPack;
            if (item.GetEquipAttrTab == null)
                return isHigh;
            CItem itemTemp = vEquipPack.GetEquipedItemByComponent(item.GetEquipAttrTab.Component);
            if (itemTemp == null)
            {
                isHigh = true;
            }
            else
            {
                //compare combat
                if (item.GetCombatValue() > itemTemp.GetCombatValue())
                {
                    isHigh = true;
                }
            }
            return isHigh;
        }

        //dequeue top item
        public void DeleteLookEquip()
        {
            // Pops only the head, so GetNowLookEquip moves to the next look entry; RemoveLookEquip
            // below drops them all.
            if (m_LookEquip.Count > 0)
            {
                m_LookEquip.Dequeue();
            }
        }

        /// <summary>
        /// 移除显示
        /// </summary>
        public void RemoveLookEquip()
        {
            m_LookEquip.Clear();
        }

        //dequeue top item    show only one time
        public void EndAutoEquip()
        {
            // The consumer must call this after handling GetNowEquip's item, or the same head
            // keeps being returned. An empty queue is a no-op.
            if (m_Equip.Count > 0)
            {
                m_Equip.Dequeue();
            }
        }

        //战甲删除
        public void DeleteLookZhanJia()
        {
            // Pops the look ZhanJia head; the clear below empties the whole look queue at once.
            if (m_LookZhanJia.Count > 0)
            {
                m_LookZhanJia.Dequeue();
            }
        }
        /// <summary>
        /// 移除显示
        /// </summary>
        public void RemoveLookZhanJia()
        {
            m_LookZhanJia.Clear();
        }
        //战甲删除    show only one time
        public void EndAutoZhanJia()
        {
            // Pops the automatic ZhanJia head once it has been shown, moving GetNowZhanJia on.
            if (m_ZhanJia.Count > 0)
            {
                m_ZhanJia.Dequeue();
            }
        }

        //dequeue top item
        public void EndAutoUseItem()
        {
            // An empty queue is a no-op, matching the other End methods.
            if (m_Item.Count <= 0)
                return;
            m_Item.Dequeue();
        }

        //dequeue top item
        public void EndAutoUseSpecial()
        {
            // Both parallel queues are popped together so the next id still lines up with its
            // action.
            if (m_SpecialId.Count <= 0)
                return;
            m_SpecialId.Dequeue();
            m_SpecialAction.Dequeue();
        }

        //get nowEquip item
        public CItem GetNowEquip()
        {
            // Returns null both when the queue is empty and when the head GUID is no longer in the
            // backpack, so callers cannot tell the two apart.
            if (m_Equip.Count <= 0)
                return null;

            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid( m_Equip.Peek() );
            return item;
        }

        //get nowLookEquip item
        public CItem GetNowLookEquip()
        {
            if (m_LookEquip.Count <= 0)
                return null;

            // Same resolution as GetNowEquip, reading the look-only queue.
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid( m_LookEquip.Peek() );
            return item;
        }
        
        public SMDShenWangEquip GetNowZhanJia()
        {
            if (m_ZhanJia.Count <= 0)
                return null;
            // Resolves the head against the current season, so it can return null even while the
            // queue is not empty.
            int seasonId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;
            SMDShenWangEquip item = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetZhanJiaByGuid(seasonId, 1, m_ZhanJia.Peek() );
            return item;
        }

        public SMDShenWangEquip GetNowLookZhanJia()
        {
            if (m_LookZhanJia.Count <= 0)
                return null;
            // Same season-based resolution as GetNowZhanJia, for the look queue.
            int seasonId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;
            SMDShenWangEquip item = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetZhanJiaByGuid(seasonId, 1, m_LookZhanJia.Peek() );
            return item;
        }

        //get nowItem item
        public CItem GetNowItem()
        {
            if (m_Item.Count <= 0)
                return null;

            // Looks the head GUID up in the backpack, so a stack used or moved since queueing
            // yields null.
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid( m_Item.Peek() );
            return item;
        }

        //get SpecailID
        public int GetNowSpecial()
        {
            // 0 is returned when no special id is queued.
            if (m_SpecialId.Count <= 0)
                return 0;

            return m_SpecialId.Peek();
        }

        //get action
        public Action GetNowSpecialAction()
        {
            if (m_SpecialAction.Count <= 0)
                return null;

            // Returns the callback paired with GetNowSpecial's id, or null when none is queued.
            return m_SpecialAction.Peek();
        }

        public bool IsAnyEquip()
        {
            // These checks count raw queue entries, including GUIDs that GetNow would resolve to
            // null.
            return m_Equip.Count > 0;
        }

        //战甲
        public bool IsAnyZhanJia()
        {
            return m_ZhanJia.Count > 0;
        }

        public bool IsAnyItem()
        {
            return m_Item.Count > 0;
        }

        public bool IsAnyLookEquip()
        {
            return m_LookEquip.Count > 0;
        }

        public bool IsAnyLookZhanJia()
        {
            return m_LookZhanJia.Count > 0;
        }

        public bool IsAnySpecial()
        {
            return m_SpecialId.Count > 0;
        }
    }
}
