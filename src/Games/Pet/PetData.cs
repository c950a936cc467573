/*
 * Holds the client-side pet state and answers the red-point and eligibility questions the pet,
 * form, deity and soul-stone screens ask about it. The level, experience, form bit set, learned
 * skills and expiry entries are filled by one of the Init overloads and then changed by setter and
 * event methods such as SetLevel, SetPetMount, AddNewPetSkill and DelPetMount. The Can* and Is*
 * checks combine this state with static table rows from DataInstance and item counts from the
 * player's backpack. Deity units and their per-part animation cache are filled through
 * FillShengLingData. SendBatchUseItemMsg uses static fields to throttle repeated requests across
 * all instances.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using UnityEngine;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;

using UnityEngine.UI;

using Shark;

namespace Games.Pet
{
	/// <summary>
	/// One instance is reached through GameManager.gameManager.PlayerDataPool.PetData, and the
	/// static helpers read that instance rather than their own state.
	/// </summary>
	public class PetData
	{
		// 等级
		private int m_Level;
		// 小等级
		private int m_SmallLevel;
		// 小等级总数
		private int m_SmallTotalLevel;
		// 经验
		private int m_Exp;

		// 幻形
		private byte[] m_Mount = null;
		// 当前使用幻形id
		private int m_SelMountIdx;
		// 技能列表
		private List<SMDPetSkillData> m_SkillList;
		// 过期时间
		private List<SMDPetExpireData> m_ExpireData;

		// 幻化星级部分
		private Dictionary<int, SMDPetStarData> mPetStarDataDict = null;
		
		// 提示
		private bool m_bNotic;
		// 绑定操作提示
		private bool m_bindYNotic;
		// 新解锁技能列表
		private List<int> m_UnLockSkillList;
		// 是否已点过
		private bool m_bIsFirstClick;

		/// <summary>
		/// 神灵数据
		/// GameManager.gameManager.PlayerDataPool.PetData.GetShengLingItem(int) 获取指定神灵
		/// </summary>
		private List<SMDShengLingUnit> m_ShengLingList;

		/// <summary>
		/// 用于记录冲击时 之前的状态
		/// 防止播放相同的动画
		/// key是部位
		/// value 是部位对应的状态列表
		/// </summary>
		private Dictionary<int, List<int>> m_CacheCurSkillDict;

		/// <summary>
		/// These static fields track repeated single-use requests for one id within a time window.
		/// SendBatchUseItemMsg is their only user, and they are shared by every PetData instance.
		/// </summary>
		private static int m_UseItemId;
        private static long m_UseItemTime;
        private static int m_UseItemCount;

		/// <summary>
		/// Public cache of selected boss ids for the deity dungeon. The constructor empties it, and
		/// it is not read in this class.
		/// </summary>
		public List<int> CacheShengLingSelectBossList = new List<int>();

        /// <summary>
        /// The constructor leaves m_Mount null until an Init overload runs. Until then
        /// IsActiveMount returns false, but SetPetMount and DelPetMount pass the null array
        /// straight to BitOperator.
        /// </summary>
        public PetData()
		{
			// 等级
			m_Level = 1;
			// 小等级
			m_SmallLevel = 1;
			// 小等级总数
			m_SmallTotalLevel = 1;
			// 经验
			m_Exp = 0;
			// 幻化
			m_Mount = null;
			// 技能列表
			m_SkillList = new System.Collections.Generic.List<SMDPetSkillData>();
            // 时限
            m_ExpireData = new List<SMDPetExpireData>();

			// Both prompt flags start enabled. Each Init overload sets them again, so a
			// reinitialised pet shows its prompts again.
			m_bNotic = true;
			m_bindYNotic = true;
			m_UnLockSkillList = new List<int>();
			m_bIsFirstClick = true;
			m_ShengLingList = new List<SMDShengLingUnit>();
			this.CacheShengLingSelectBossList.Clear();
			// -1 means no cached difficulty, and GetDefaultLevel then falls back to scanning the
			// table.
			this.CacheShengLingCopySceneType = -1;
			m_CacheCurSkillDict = new Dictionary<int, List<int>>();

            mPetStarDataDict = new Dictionary<int, SMDPetStarData>();
        }

        // 初始化
        public void Init()
        {
            // 等级
            m_Level = 1;
            // 小等级
            m_SmallLevel = 1;
            // 小等级总数
            m_SmallTotalLevel = 1;
            // 经验
            m_Exp = 0;
            // 幻形
            m_Mount = new byte[30];
            // A fresh pet owns form 1. The bit at index 1 is set, and the loop below gives that
            // form's battle skills.
            BitOperator.SetBitFlag(m_Mount, 1, true);
            m_bNotic = true;
            m_bindYNotic = true;
            // Every list and the star dictionary are cleared, so Init() can reset a pet that was
            // already used.
            m_SkillList.Clear();
            m_ExpireData.Clear();
			m_UnLockSkillList.Clear();
			m_bIsFirstClick = true;
            mPetStarDataDict.Clear();

            // PetMount row 1 lists the starting battle skills. If the row is missing, the pet
            // starts with no skills.
            Tab_PetMount data = DataInstance<Tab_PetMount>.Instance.GetDataById(1);
            if (data != null)
            {
                for (int i = 0; i < data.BattleSkillList.Count; i++)
                {
                    int nId = data.BattleSkillList[i];
                    // Negative entries in BattleSkillList are treated as empty slots and skipped.
                    if (nId < 0)
                        continue;
                    SMDPetSkillData skillData = new SMDPetSkillData();
                    skillData.Id = nId;
                    // Starting skills begin at level 0. That level matters because CanLearnSkill
                    // adds it to the skill id to find the table row.
                    skillData.Level = 0;
                    m_SkillList.Add(skillData);

					// The starting skills are also recorded as newly unlocked so the UI can
					// highlight them.
					m_UnLockSkillList.Add(nId);
				}
            }
        }

		/// <summary>
		/// Fills the state from a server snapshot. Skills and expiry entries are appended to the
		/// current lists without clearing them first, while star entries are written by id and
		/// replace any entry with the same id.
		/// </summary>
		public void Init(SMDPetData data)
        {
            m_Level = data.Level;
            m_SmallLevel = data.SmallLevel;
            m_SmallTotalLevel = data.SmallTotalLevel;
            m_Exp = data.Exp;
            // The form bit array is taken from the snapshot as a reference, so later SetPetMount
            // and DelPetMount calls change that same array.
            m_Mount = data.PetMount;
            // This goes through the property, not the field, so the selected form is also pushed
            // to FittingManager.
            this.SelMountIdx = data.SelMountId;
            m_bNotic = true;
            m_bindYNotic = true;
            m_SkillList.AddRange(data.MountSkill);
            m_ExpireData.AddRange(data.ExpireData);
			m_UnLockSkillList.Clear();
			m_bIsFirstClick = true;
            for (int i = 0; i < data.PetStarData.Count; i++)
            {
                SMDPetStarData expendData = data.PetStarData[i];
                // Assigning by Id means a later entry in PetStarData with the same Id overwrites
                // an earlier one.
                mPetStarDataDict[expendData.Id] = expendData;
            }
        }

        /// <summary>
        /// 更新宠物幻形时限
        /// </summary>
        public void UdpateExpireData(int id, long expireTime)
        {
            // This always appends a new entry, even when the id already has one. GetExpireTime
            // returns the first match, so an earlier entry for the id is still the one it reports.
            SMDPetExpireData data = new SMDPetExpireData();
            data.Id = id;
            data.ExpireTime = expireTime;
            m_ExpireData.Add(data);
        }

        // 当前等级
        public int Level
        {
            get { return m_Level; }
        }

        /// <summary>
        /// 小等级
        /// </summary>
        public int SmallLevel
        {
            get { return m_SmallLevel; }
        }

        /// <summary>
        /// 小等级总数
        /// </summary>
        public int SmallTotalLevel
        {
            get { return m_SmallTotalLevel; }
        }

        // 当前经验
        public int Exp
        {
            get { return m_Exp; }
        }

        public int SelMountIdx
        {
            get
            {
                return m_SelMountIdx;
            }
            set
            {
                // Every assignment, including the one made in Init(SMDPetData), also calls
                // FittingManager with the mount slot and the new index.
                m_SelMountIdx = value;
                //幻形数据会在宠物状态栏（或面板）使用
                FittingManager.Instance.SetEquipId(EFittingType.EFT_Mount, m_SelMountIdx);
            }
        }

		// 提示
		public bool Notic
        {
            get { return m_bNotic; }
            set { m_bNotic = value; }
        }

		// 绑定提示
		public bool BindNotic
        {
            get { return m_bindYNotic; }
            set { m_bindYNotic = value; }
        }

        /// <summary>
        /// 技能
        /// </summary>
        public List<int> UnLockSkillList
        {
            get { return m_UnLockSkillList; }
        }

        /// <summary>
        /// 是否本次进入游戏已点过宠物按钮
        /// </summary>
        public bool IsFirstClick
        {
            get { return m_bIsFirstClick; }
            set { m_bIsFirstClick = value; }
        }

        /// <summary>
        /// 设置等级经验
        /// </summary>
        public void SetLevel(int nLevel, int nSmallLevel, int nSmallTotalLevel)
        {
            m_Level = nLevel;
            m_SmallLevel = nSmallLevel;
            m_SmallTotalLevel = nSmallTotalLevel;
        }

        /// <summary>
        /// Only replaces the stored experience value. No level is recalculated here.
        /// </summary>
        public void SetCurExp(int nExp)
        {
            m_Exp = nExp;
        }

        /// <summary>
        /// 设置当前使用幻形
        /// </summary>
        public void SetSelMountIndex(int nIndex)
        {
            // Goes through SelMountIdx, so the FittingManager update happens here too.
            this.SelMountIdx = nIndex;
        }

		/// <summary>
		/// Returns a fixed attribute id. Nothing in this class reads it.
		/// </summary>
		public int GetPetSpeedAttrId()
        {
            return 13;
        }

        public bool IsActiveMount(int nId)
        {
            if (m_Mount == null)
                return false;
            // A form counts as active when its bit, indexed directly by form id, is set in
            // m_Mount.
            return BitOperator.GetBitFlag(m_Mount, nId);
        }

        //得到幻化的倒计时
        public long GetExpireTime(int nId)
        {
            // -1 is returned both for an inactive form and for an active form with no expiry
            // entry, so callers cannot tell these two cases apart.
            if (!IsActiveMount(nId))
                return -1;
            for (int i = 0; i < m_ExpireData.Count; i++)
            {
                if (m_ExpireData[i].Id == nId)
                    return m_ExpireData[i].ExpireTime;
            }
            return -1;              
        }


        /// <summary>
        /// Removes a form. Its expiry entries are set to -1 rather than removed, one matching skill
        /// is removed for each id in SkillId, its star data is dropped, and its active bit is
        /// cleared.
        /// </summary>
        public void DelPetMount(int nId, List<int> SkillId)
        {
            for (int i = 0; i < m_ExpireData.Count; i++)
            {
                if (m_ExpireData[i].Id == nId)
                    m_ExpireData[i].ExpireTime = -1;
            }
            for (int i = 0; i < SkillId.Count; i++)
            {
                for (int j = 0; j < m_SkillList.Count; j++)
                {
                    if (m_SkillList[j].Id == SkillId[i])
                    {
                        // The break removes only the first skill with this id. A duplicate entry,
                        // for example one appended twice by Init(SMDPetData), would stay in the
                        // list.
                        m_SkillList.RemoveAt(j);
                        break;
                    }
                }
            }

            if (mPetStarDataDict.ContainsKey(nId))
            {
                mPetStarDataDict.Remove(nId);
            }
            BitOperator.SetBitFlag(m_Mount, nId, false);
        }

		/// <summary>
		/// Holds the id most recently passed to SetPetMount, or -1 if none. Nothing in this class
		/// clears it.
		/// </summary>
		public int m_NewMountId = -1;

        //设置宠物幻化
        public void SetPetMount(int nId)
        {
            // The id is recorded before the bit is set, so callers can see which form was just
            // gained.
            m_NewMountId = nId;
            BitOperator.SetBitFlag(m_Mount, nId, true);
        }

        //根据技能Id返回技能等级，-1为未学习此技能
        public int GetPetSkillLevel(int nSkillId)
        {
            // A linear search through the learned skills. -1 means the skill was never added,
            // which is different from a learned skill at level 0.
            for (int i = 0; i < m_SkillList.Count; i++)
            {
                if (m_SkillList[i].Id == nSkillId)
                {
                    return m_SkillList[i].Level;
                }
            }

            return -1;
        }

		private Dictionary<int, Tab_PetMount> petMountSkill = null;
        //根据技能Id返回拥有此技能的宠物幻化
        public Tab_PetMount GetPetMountBySkillId(int nSkillId)
        {
            // The reverse index is built lazily on the first call and never rebuilt, so table
            // changes after that call are not seen.
            if (petMountSkill == null)
            {
                petMountSkill = new Dictionary<int, Tab_PetMount>();
                var lsData = DataInstance<Tab_PetMount>.Instance.ListData;
                for(int i = 0; i < lsData.Count; i++)
				{
                    var subLs = lsData[i].BattleSkillList;
                    for(int j = 0; j < subLs.Count; j++)
					{
                        // When two forms list the same skill, the first form in table order keeps
                        // it.
                        if (!petMountSkill.ContainsKey(subLs[j]))
                        {
                            petMountSkill.Add(subLs[j], lsData[i]);
                        }
                    }
				}
            }
            Tab_PetMount value;
            if (petMountSkill.TryGetValue(nSkillId, out value))
                return value;
            return null;
        }

        //得到已经学习的技能数量
        public int GetSkillCount()
        {
            return m_SkillList.Count;
        }


        //学到新的技能
        public void AddNewPetSkill(List<int> list)
        {
            // Ids that are already learned are skipped, so repeating the same list changes nothing
            // but still raises the event.
            for (int i = 0; i < list.Count; i++)
            {

                int nId = list[i];
                int nLevel = GetPetSkillLevel(nId);

                if (nLevel < 0)
                {
                    SMDPetSkillData skillData = new SMDPetSkillData();
                    skillData.Id = nId;
                    skillData.Level = 0;
                    m_SkillList.Add(skillData);
                    m_UnLockSkillList.Add(nId);
                }
            }
            // The event fires once per call, even when no new skill was added.
            CEventManager.Instance.FireEvent(EEventType.Event_GetNewPetSkill);
        }

        //宠物技能升级
        public void PetSkillLevelUp(int nSkillId, int nLevel)
        {
            // Only the first matching entry is updated. An unlearned skill is ignored silently.
            for (int i = 0; i < m_SkillList.Count; i++)
            {
                if (m_SkillList[i].Id == nSkillId)
                {
                    m_SkillList[i].Level = nLevel;
                    return;
                }
            }
        }

        /// <summary>
        /// A skill can be upgraded only when its owning form is active, the skill is learned, rows
        /// exist for both the current and next level, and the backpack holds enough of the current
        /// row's item. Battle-skill rows are keyed as skill id plus level.
        /// </summary>
        public bool CanLearnSkill(int nSkillId)
        {
            Tab_PetMount tableData = GetPetMountBySkillId(nSkillId);

            if (tableData == null)
            {
                return false;
            }

            if (!IsActiveMount(tableData.Id))
            {
                return false;
            }

            int nCurLevel = GetPetSkillLevel(nSkillId);
            if (nCurLevel < 0)
            {
                return false;
            }

            // Example: skill 5000 at level 2 reads row 5002 for the cost and needs row 5003 to
            // exist as the next level.
            Tab_PetBattleSkill curSkillData = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(nSkillId + nCurLevel);
            if (curSkillData == null)
            {
                return false;
            }

            Tab_PetBattleSkill nextSkillData = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(nSkillId + nCurLevel + 1);
            if (nextSkillData == null)
            {
                return false;
            }

            // The cost used is the current level's ItemId and ItemCount, not the next level's.
            int nCurCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curSkillData.ItemId);
            if (nCurCount < curSkillData.ItemCount)
            {
                return false;
            }

            return true;
        }


		#region 宠物幻化，解锁红点
        //是否有未解锁的幻形，用于宠物按钮红点提示
        public bool CanUnlockAnyPetMount()
        {
            // Scans every form row and stops at the first one that can be unlocked now.
            List< Tab_PetMount > mountData = DataInstance<Tab_PetMount>.Instance.ListData;
            for (int i = 0; i < mountData.Count; i++)
            {
                if (!mountData[i].IsShowOnUI)
                {
                    continue;
                }

                //消耗道具解锁形象
                if (mountData[i].UnLockType == 2)
                {
                    if (this.IsActiveMount(mountData[i].Id))
                    {
                        continue;
                    }
                    int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mountData[i].UnLockParam);
                    if (nItemCount >= mountData[i].UnLockParamSec)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

		/// <summary>
		/// 是否显示培养自定义栏中全部的红点，提升 + 冲击红点
		/// </summary>
		public bool CanShowTrainRedPoint()
        {
			// The level check runs first, and the skill scan runs only when the level check is
			// false.
			return CanShowLevelUpRedPoint() || CanShowSkillLevelUpRedPoint();
		}

		/// <summary>
		/// True when the next level-up can use the items in the backpack. If the small level is
		/// full, the next level's row decides the cost, and that row must point to an existing form
		/// through its Step.
		/// </summary>
		public bool CanShowLevelUpRedPoint()
        {
			/// 小等级是否已满
			Tab_PetBase tableData = DataInstance<Tab_PetBase>.Instance.GetDataById(m_Level);
            if (tableData == null)
                return false;
            if (this.IsPetMountMaxLevel())
            {
                return false;
            }

			//提升不需要道具的状态感叹号检测
			Tab_CommonItem nowCommonItemData;
			int nItemCount;
			// When the small level has reached MaxLevel, the next upgrade is a step-up, so the
			// next level's row is used instead of the current one.
			if (m_SmallLevel >= tableData.MaxLevel)
            {
                tableData = DataInstance<Tab_PetBase>.Instance.GetDataById(m_Level + 1);
                if (tableData == null)
                    return false;

                Tab_PetMount mountData = DataInstance<Tab_PetMount>.Instance.GetDataById(tableData.Step);
                if (mountData == null)
                    return false;
            }
            
            nowCommonItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(tableData.ItemID);
            if (nowCommonItemData == null)
                return false;
            // This reads the backpack through m_oBackPack, while the rest of the class uses the
            // BackPack property.
            nItemCount = GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(tableData.ItemID);
            //需要消耗道具0阶不可大量提升
            if (tableData.Step < 4)
            {
                return nItemCount > 0;
            }
            else
            {
                //计算当前还需要经验
                int needExp = tableData.Exp - m_Exp;
                return nowCommonItemData.UseParam * nItemCount >= needExp;
            }
        }

		/// <summary>
		/// 是否显示冲击中包含的红点
		/// </summary>
		public bool CanShowSkillLevelUpRedPoint()
        {
           // Every battle-skill row id is tried. The scan stops at the first id that CanLearnSkill
           // accepts.
           var lsTableData = DataInstance<Tab_PetBattleSkill>.Instance.ListData;
            for (int i = 0; i < lsTableData.Count; i++)
            {
                if (this.CanLearnSkill(lsTableData[i].Id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否是此幻化最大等级
        /// </summary>
        public bool IsPetMountMaxLevel(int level = 0)
        {
            if (level <= 0)
            {
                // A level of 0 or below means the current level. The small level compared below is
                // always m_SmallLevel, even when a level is passed in.
                level = this.m_Level;
            }
            Tab_PetBase tabData = null;
            tabData = DataInstance<Tab_PetBase>.Instance.GetDataById(level);
            if (tabData == null)
                return false;

            if (m_SmallLevel >= tabData.MaxLevel)
            {
                tabData = DataInstance<Tab_PetBase>.Instance.GetDataById(level + 1);
                if (tabData == null)
                    return true;

                Tab_PetMount mountData = DataInstance<Tab_PetMount>.Instance.GetDataById(tabData.Step);
                if (mountData == null)
                    return true;
            }
            return false;
        }
		#endregion


		#region 神灵
		/// <summary>
		/// 神灵信息
		/// </summary>
		public List<SMDShengLingUnit> ShengLingList
        {
            get { return m_ShengLingList; }
        }

		/// <summary>
		/// 神灵全量信息
		/// </summary>
		public void FillShengLingData(List<SMDShengLingUnit> vList)
        {
            // Replaces the whole list, sorts it by ascending Id, and then rebuilds the part
            // animation cache from the new steps.
            this.m_ShengLingList.Clear();
            this.m_ShengLingList.AddRange(vList);
            // The comparison subtracts one Id from the other, which sorts in ascending order.
            this.m_ShengLingList.Sort((left, right) => left.Id - right.Id);
            InitSkillDict();
        }

        /// <summary>
        /// Rebuilds the part cache. Parts 8, 9 and 10 each get three zero slots, and each unit with
        /// Id above 7 then has its step row's IsActiveList copied in.
        /// </summary>
        private void InitSkillDict() {
            m_CacheCurSkillDict.Clear();
            List<int> list = new List<int>();
            list.Add(0);
            list.Add(0);
            list.Add(0);
            m_CacheCurSkillDict.Add(8, list);
            List<int> list1 = new List<int>();
            list1.Add(0);
            list1.Add(0);
            list1.Add(0);
            m_CacheCurSkillDict.Add(9, list1);
            List<int> list2 = new List<int>();
            list2.Add(0);
            list2.Add(0);
            list2.Add(0);
            m_CacheCurSkillDict.Add(10, list2);
            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                SMDShengLingUnit data = m_ShengLingList[i];
                if (data.Id > 7) {
                    // Step rows are keyed as 200000 + id*1000 + step. Example: unit 9 at step 3
                    // reads row 209003.
                    int id = 200000 + data.Id * 1000 + data.Step;
                    var component = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(id);
                    if (component != null) {
                        for(int k = 0, Length = component.IsActiveList.Count; k < Length; k++) {
                            // Index k of the row's IsActiveList is written into the three-slot
                            // list for this part.
                            m_CacheCurSkillDict[data.Id][k] = component.IsActiveList[k];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies a single slot of the row's state into the cache so the same change is not
        /// reported twice.
        /// </summary>
        private void UpdateSkill(Tab_ShengLingLevelUp vData, int nIndex) {
            int part = GetJieComponet(vData.Id);
            m_CacheCurSkillDict[part][nIndex] = vData.IsActiveList[nIndex];
        }

        /// <summary>
        /// Recovers the part from a level-up row id. Example: 209003 % 100000 = 9003, and 9003 /
        /// 1000 = 9.
        /// </summary>
        private int GetJieComponet(int nId) {
            return (nId % 100000) / 1000;
        }

        /// <summary>
        /// Returns true only when the slot's cached state differs from the row's. The cache is
        /// updated in the same call, so a second call with the same row returns false. A part
        /// missing from the cache returns false.
        /// </summary>
        public bool CanPlaySkillEffect(Tab_ShengLingLevelUp vData, int nIndex) {
            bool isActive = false;
            int part = GetJieComponet(vData.Id);
            List<int> list;
            if (!m_CacheCurSkillDict.TryGetValue(part, out list)) {
                return false;
            }
            else if (list[nIndex] != vData.IsActiveList[nIndex]) {
                isActive = true;
                UpdateSkill(vData, nIndex);
            }
            return isActive;
        }

		/// <summary>
		/// Replaces units whose Id matches. If none matches, the unit is not added; AddShengLing
		/// does that.
		/// </summary>
		public void UpdateShengLing(SMDShengLingUnit vUnit)
        {
            for (int i = 0; i < this.m_ShengLingList.Count; i++)
            {
                //检测是否是最新等级
                if (this.m_ShengLingList[i].Id == vUnit.Id)
                {
                    this.m_ShengLingList[i] = vUnit;
                }
            }
        }

		public void AddShengLing(SMDShengLingUnit vUnit)
        {
            // Here have means not yet present. It is set to false when a unit with the same Id is
            // found.
            bool have = true;
            for (int i = 0; i < this.m_ShengLingList.Count; i++)
            {
                if (this.m_ShengLingList[i].Id == vUnit.Id)
                {
                    have = false;
                    break;
                }
            }
            if (have)
            {
                this.m_ShengLingList.Add(vUnit);
                // Sorting again after the add keeps the list in ascending Id order, which
                // FillShengLingData also ensures.
                this.m_ShengLingList.Sort((left, right) => left.Id - right.Id);
            }
        }

		/// <summary>
		/// A linear search by unit Id that returns null when the unit is not owned.
		/// </summary>
		public SMDShengLingUnit GetShengLingItem(int nItemId)
        {
            for (int i = 0; i < this.m_ShengLingList.Count; i++)
            {
                if (this.m_ShengLingList[i].Id == nItemId)
                {
                    return this.m_ShengLingList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Gives the star count within the current group of five steps. Step 0 gives 0, step 7
        /// gives 2, and steps 5 and 10 give 5.
        /// </summary>
        public static int GetShengLingStarCount(SMDShengLingUnit vItem)
        {
            int num = 0;
            if (vItem.Step != 0)
            {
                if (vItem.Step % 5 == 0)
                {
                    num = 5;
                }
                else
                {
                    num = vItem.Step % 5;
                }
            }
            return num;
        }

		/// <summary>
		/// 根据神灵的阶数返回阶数组件
		/// </summary>
		public static int GetShengLingJieLvl(int Step)
        {
            int num = 0;
            if (Step / 5 > 0 && Step % 5 > 0)
            {
                num = Step / 5 + 1;
            }
            else if (Step / 5 > 0 && Step % 5 == 0)
            {
                // For multiples of five, step 5 falls in this branch, and it gives 1 as well.
                if (Step / 5 - 1 != 0)
                {
                    num = Step / 5;
                }
                else
                {
                    num = 1;
                }
            }
            else
            {
                num = 1;//默认神格的阶位是1
            }
            return num;
        }

		public bool CheckShengLingRedPoint()
        {
            // The whole deity red point is off until function bit 188 in FunctionOpen is set.
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 188))
            {
                return false;
            }
            bool flag = false;
            List<Tab_ShengLingBase> listData = DataInstance<Tab_ShengLingBase>.Instance.ListData;
            for (int i = 0; i < listData.Count; i++)
            {
                int id = listData[i].Id;
                // The checks run in order, activate, then upgrade, then step-up, and the first
                // true one ends the scan.
                if (this.CanShengLingJH(id))
                {
                    flag = true;
                    break;
                }
                if (this.CanShengLingQH(id))
                {
                    flag = true;
                    break;
                }
                if (this.CanShengLingJie(id))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

		/// <summary>
		/// 根据神灵的ID检测对应的神灵部件是否可激活
		/// </summary>
		public bool CanShengLingJH(int nItemId)
        {
            bool flag = false;
            Tab_ShengLingBase tab_ShengLingBase = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(nItemId);
            if (tab_ShengLingBase != null)
            {
                bool flag2 = true;
                for (int i = 0; i < this.m_ShengLingList.Count; i++)
                {
                    if (this.m_ShengLingList[i].Id == nItemId)
                    {
                        flag2 = false;
                        break;
                    }
                }
                if (flag2)
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= tab_ShengLingBase.UnlockLevel)
                    {
                        if (tab_ShengLingBase.ItemId != -1)
                        {
                            int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab_ShengLingBase.ItemId);
                            if (tab_ShengLingBase.ItemCount <= itemCountByDataId)
                            {
                                flag = true;
                            }
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                }
            }
            return flag;
        }

		/// <summary>
		/// 根据神灵的ID检测对应的神灵部件是否可升级
		/// </summary>
		public bool CanShengLingQH(int nItemId)
        {
            bool flag = false;
            SMDShengLingUnit shengLingItem = this.GetShengLingItem(nItemId);
            if (shengLingItem != null)
            {
                Tab_ShengLingLevelUp dataById = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(100000 + nItemId * 1000 + shengLingItem.Level);
                Tab_ShengLingLevelUp dataById2 = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(100000 + nItemId * 1000 + shengLingItem.Level + 1);
                if (dataById != null && dataById2 != null)
                {
                    int itemCountByDataId2 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.ItemId);
                    if (dataById.ItemCount <= itemCountByDataId2)
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }

		/// <summary>
		/// 根据神灵的ID检测对应的神灵部件是否可提阶
		/// </summary>
		public bool CanShengLingJie(int nItemId)
        {
            bool flag = false;
            SMDShengLingUnit shengLingItem = this.GetShengLingItem(nItemId);
            if (shengLingItem != null)
            {
                Tab_ShengLingLevelUp dataById = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + nItemId * 1000 + shengLingItem.Step);
                Tab_ShengLingLevelUp dataById2 = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(200000 + nItemId * 1000 + shengLingItem.Step + 1);
                if (dataById != null && dataById2 != null)
                {
                    int itemCountByDataId2 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.ItemId);
                    if (dataById.ItemCount <= itemCountByDataId2)
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// 神灵总等级
        /// </summary>
        public int GetAllShengLingEquipLvl() {
            int lvl = 0;
            for (int i = 0; i < this.m_ShengLingList.Count; i++)
            {
                lvl += m_ShengLingList[i].Level;
            }
            return lvl;
        }

		/// <summary>
		/// 返回神灵中间等级
		/// </summary>
		public int GetCenterShengLingLvl()
        {
            int lvl = 0;
            for (int i = 0; i < this.m_ShengLingList.Count; i++)
            {
                if (m_ShengLingList[i].Id > 7) {
                    lvl += m_ShengLingList[i].Level;
                }
            }
            return lvl;
        }
		#endregion

		#region 神灵之灵殿
        /// <summary>
        /// Returns BossCount from the last active limit row, in table order, whose conditions all
        /// pass before the first active row that fails. If function bit 189 is off or the first
        /// active row fails, it returns 0.
        /// </summary>
        public static int GetShengLingBossCount()
        {
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 189))
            {
                return 0;
            }
            int num = 0;
            Tab_ShengLingCopySceneLimit tab_ShengLingCopySceneLimit = null;
            List<Tab_ShengLingCopySceneLimit> listData = DataInstance<Tab_ShengLingCopySceneLimit>.Instance.ListData;

			//优先球优先判断所有解锁类型是否满足
			bool condictiTrue = false;
			for (int i = 0; i < listData.Count; i++)
			{
				Tab_ShengLingCopySceneLimit tab_ShengLingCopySceneLimit2 = listData[i];
				if (!tab_ShengLingCopySceneLimit2.IsActive)
					continue;
				// The flag is reset for each active row. Any single condition that fails sets it,
				// so a row needs all of its conditions to pass.
				condictiTrue = false;
				for (int j = 0; j < tab_ShengLingCopySceneLimit2.UnLockTypeList.Count; j++)
				{
					int unLockType = tab_ShengLingCopySceneLimit2.UnLockTypeList[j];
					// UnLockParamList is read at the same index as UnLockTypeList, so the two
					// lists are paired by position.
					int unLockParam = tab_ShengLingCopySceneLimit2.UnLockParamList[j];
					if (-1 == unLockType)
						continue;
					switch (unLockType)
					{
						case 0:
							if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, unLockParam))
							{
								condictiTrue = true;
							}
							break;
						case 1:
							if (GameManager.gameManager.PlayerDataPool.AttrData.Level < unLockParam)
							{
								condictiTrue = true;
							}
							break;
						case 2:
							// Example: ChangeJobId 12 gives 12 % 10 = 2, which is below 3, so the
							// row fails.
							if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 < 3)
							{
								condictiTrue = true;
							}
							break;
						default:
							break;
					}
				}
				//如果所有不满足,结束当前for循环
				if (condictiTrue)
				{
					break;
				}
				//如果当前项满足条件
                tab_ShengLingCopySceneLimit = tab_ShengLingCopySceneLimit2;
			}

            if (tab_ShengLingCopySceneLimit == null)
            {
                num = 0;
            }
            else
            {
                num = tab_ShengLingCopySceneLimit.BossCount;
            }
            return num;
        }

		/// <summary>
		/// 得到神灵之灵殿默认的难道等级
		/// </summary>
        public static Tab_ShengLingCopySceneType GetDefaultLevel()
        {
            Tab_ShengLingCopySceneType tab_ShengLingCopySceneType = null;
            // A cached difficulty, when set, is returned without checking unlock conditions.
            if (GameManager.gameManager.PlayerDataPool.PetData.CacheShengLingCopySceneType != -1)
            {
                return DataInstance<Tab_ShengLingCopySceneType>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.PetData.CacheShengLingCopySceneType);
            }
            List<Tab_ShengLingCopySceneType> listData = DataInstance<Tab_ShengLingCopySceneType>.Instance.ListData;

            //优先球优先判断所有解锁类型是否满足
            bool condictiTrue = false;
            // The same scan as GetShengLingBossCount, except that type 1 checks player level, type
            // 2 checks the total deity level and type 3 checks the level sum of units above id 7.
            for (int i = 0; i < listData.Count; i++)
            {
                Tab_ShengLingCopySceneType tab_ShengLingCopySceneLimit2 = listData[i];
                if (!tab_ShengLingCopySceneLimit2.IsActive)
                    continue;
				condictiTrue = false;
				for (int j = 0; j < tab_ShengLingCopySceneLimit2.UnLockTypeList.Count; j++)
				{
					int unLockType = tab_ShengLingCopySceneLimit2.UnLockTypeList[j];
					int unLockParam = tab_ShengLingCopySceneLimit2.UnLockParamList[j];
					if (-1 == unLockType)
						continue;
					switch (unLockType)
					{
						case 1:
							if (GameManager.gameManager.PlayerDataPool.AttrData.Level < unLockParam)
							{
								condictiTrue = true;
							}
							break;
						case 2:
							if (GameManager.gameManager.PlayerDataPool.PetData.GetAllShengLingEquipLvl() < unLockParam)
							{
								condictiTrue = true;
							}
							break;
						case 3:
							if (GameManager.gameManager.PlayerDataPool.PetData.GetCenterShengLingLvl() < unLockParam)
							{
								condictiTrue = true;
							}
							break;
						default:
							break;
					}
				}
				//如果所有不满足,结束当前for循环
				if (condictiTrue)
				{
					break;
				}
				//如果当前项满足条件
                tab_ShengLingCopySceneType = tab_ShengLingCopySceneLimit2;
			}

			if (tab_ShengLingCopySceneType == null)
            {
                //如果都不满足，返回数组第二个
                tab_ShengLingCopySceneType = listData[1];
            }
            return tab_ShengLingCopySceneType;
        }

		/// <summary>
		/// 缓存神灵之灵上次打到第几层
		/// </summary>
		public int CacheShengLingCopySceneType
		{
			// -1 means no cached value. The constructor sets it, and GetDefaultLevel reads it.
			get;
			set;
		}

		/// <summary>
		/// Sends a soul-stone request for a deity-part (ShenWen) or pet stone id. Players at or
		/// above the level threshold get bulk handling, and players below it get single requests,
		/// with a confirm box on the fourth use of the same id inside the window.
		/// </summary>
		public static void SendBatchUseItemMsg(int id, QuickUseSoulStoneType useType)
		{
			int lvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
			int condiction = 300;
			// Config row 50001 can override the default level threshold of 300.
			Tab_ClientConfig clientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(50001);
			if (clientConfig != null)
				condiction = clientConfig.Param;
			bool havaAll = lvl >= condiction;

			//回调
			MessageBoxLogic.OnOKClickParam okCb = delegate (object o)
			{
				if (useType == QuickUseSoulStoneType.ShenWen)
				{
					CG_AddJieSoulStone_Ask ask = new CG_AddJieSoulStone_Ask();
                    ask.Id = id;
					ask.IsAll = (bool)o;
					NetworkSystem.Instance.SendMessage(ask);
				}
				else
				{
					CG_AddPetSoulStone_Ask ask = new CG_AddPetSoulStone_Ask();
                    ask.Id = id;
					ask.IsAll = (bool)o;
					NetworkSystem.Instance.SendMessage(ask);
				}
			};

			if (havaAll)
			{
				int itemId = -1;
				//请求所有哦
				if (useType == QuickUseSoulStoneType.ShenWen)
				{
					Tab_JieSoulStone tab = DataInstance<Tab_JieSoulStone>.Instance.GetDataById(id);
					// The row is looked up by id with no null check before ItemID is read.
					itemId = tab.ItemID;
				}
				else
				{
					Tab_PetSoulStone tab = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(id);
					itemId = tab.ItemID;
				}
				// An ItemID of -1 ends the call without sending anything.
				if (-1 == itemId)
					return;
				int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
				var clientConfigData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1122);
				if(clientConfigData != null)
				{
					// With config 1122 set to 1, one item is enough to send a bulk request
					// straight away. With no items, a single request is sent instead.
					if (clientConfigData.Param == 1)
					{
						if (itemCount < 1)
						{
							okCb.Invoke(false);
						}
						else
						{
							//请求点击提升服务器将提升等级或升阶
							if (useType == QuickUseSoulStoneType.ShenWen)
							{
								CG_AddJieSoulStone_Ask ask = new CG_AddJieSoulStone_Ask();
								ask.Id = id;
								ask.IsAll = havaAll;
								NetworkSystem.Instance.SendMessage(ask);
							}
							else
							{
								CG_AddPetSoulStone_Ask ask = new CG_AddPetSoulStone_Ask();
								ask.Id = id;
								ask.IsAll = havaAll;
								NetworkSystem.Instance.SendMessage(ask);
							}
						}
					}
					else
					{
						// Otherwise fewer than six items sends a single request, and six or more
						// opens the confirm box, whose OK passes its result to okCb.
						if (itemCount < 6)
						{
							okCb.Invoke(false);
						}
						else
						{
							string tips = StrDictionary.GetClientDictionaryString(36025);
							MessageBoxLogic.OpenOKCancelBox(tips, null, okCb, null, true, null, NGUIText.Alignment.Left, -1, -1,
								StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
						}
					}
				}
				else
				{
					if (itemCount < 6)
					{
						okCb.Invoke(false);
					}
					else
					{
						string tips = StrDictionary.GetClientDictionaryString(36025);
						MessageBoxLogic.OpenOKCancelBox(tips, null, okCb, null, true, null, NGUIText.Alignment.Left, -1, -1,
							StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
					}
				}
			}
			else
			{
				// A new window starts when the id changes or when more than 2000 server-time units
				// have passed since the window started. The start time is not moved forward on
				// each tap.
				if (m_UseItemId != id || ServerTimeHelper.CurServerTime - m_UseItemTime > 2000)
				{
					m_UseItemTime = ServerTimeHelper.CurServerTime;
					m_UseItemCount = 0;
					m_UseItemId = id;
				}
				// Example for one id inside one window: taps one to three each send a single
				// request and raise the count to 3. The fourth tap resets the counters and opens
				// the confirm box.
				if (m_UseItemCount >= 3)
				{
					m_UseItemCount = 0;
					m_UseItemId = 0;
					m_UseItemTime = ServerTimeHelper.CurServerTime;
					string tips = StrDictionary.GetClientDictionaryString(36025);
					MessageBoxLogic.OpenOKCancelBox(tips, null, okCb, null, true, null, NGUIText.Alignment.Left, -1, -1,
						StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
				}
				else
				{
					okCb.Invoke(false);
					m_UseItemCount++;
				}
			}
		}

		#endregion
		#region 幻身

		/// <summary>
		/// 翅膀升级特殊信息，每个单位
		/// 设置幻形星级
		/// </summary>
		public void SetPetStarLevel(int nAvatarId, int nLevelID, int nSmallLevel, int nSmallTotalLevel)
		{
			// An existing entry is changed in place. Otherwise a new one is created, and the
			// dictionary write below then stores either one.
			SMDPetStarData expendData = this.GetPetUnit(nAvatarId);
			if (expendData != null)
			{
				expendData.LevelUpId = nLevelID;
				expendData.SmallLevel = nSmallLevel;
				expendData.SmallTotalLevel = nSmallTotalLevel;
			}
			else
			{
				expendData = new SMDPetStarData();
				expendData.Id = nAvatarId;
				expendData.LevelUpId = nLevelID;
				expendData.SmallLevel = nSmallLevel;
				expendData.SmallTotalLevel = nSmallTotalLevel;
			}

			if (mPetStarDataDict.ContainsKey(nAvatarId))
			{
				mPetStarDataDict[nAvatarId] = expendData;
			}
			else
			{
				mPetStarDataDict.Add(nAvatarId, expendData);
			}
		}

		/// <summary>
		/// 根据幻身ID获得幻身信息
		/// </summary>
		public SMDPetStarData GetPetUnit(int nId)
		{
			// Returns null when the form has no star data, and DelPetMount removes the entry
			// together with the form.
			if (mPetStarDataDict.ContainsKey(nId))
				return mPetStarDataDict[nId];
			return null;
		}

		/// <summary>
		/// 幻身等级的最大等级
		/// </summary>
		public int GetPetUnitLevelUpId(int nId)
		{
			// The getters below return 0 when there is no entry, so no data and a stored 0 look
			// the same.
			if (mPetStarDataDict.ContainsKey(nId))
				return mPetStarDataDict[nId].LevelUpId;
			return 0;
		}

		/// <summary>
		/// 幻身升级中每个单位保存的小等级
		/// </summary>
		public int GetWingUnitSmallLevel(int nId)
		{
			if (mPetStarDataDict.ContainsKey(nId))
				return mPetStarDataDict[nId].SmallLevel;
			return 0;
		}

		/// <summary>
		/// /幻身升级中每个单位保存的小等级总数
		/// </summary>
		public int GetWingUnitSmallTotalLevel(int nId)
		{
			if (mPetStarDataDict.ContainsKey(nId))
				return mPetStarDataDict[nId].SmallTotalLevel;
			return 0;
		}
		#endregion
	}

}
