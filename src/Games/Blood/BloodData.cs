/*
 * Client-side store of the player's blood progression: level, experience and the learned blood
 * mixes. InitBloodData clears and refills this state from server data and then fires the red-point
 * event. SetBloodLevelAndExp and AddNewBloodMix apply later changes. The red-point checks and
 * GetActiveBloodAwakenId read the Tab_BloodMix config table alongside this state and the backpack
 * item counts.
 */
using System.Collections.Generic;
using Shark;

namespace Games.Blood
{
    public class BloodData
    {
        /// <summary>
        /// Item data ids checked by JudgeLevelUpRedPoint; holding any one of them is enough to flag
        /// a level-up hint.
        /// </summary>
        private int[] ItemId = new int[] { 103000600, 103000601, 103000602 };
        private int MaxLevel = 200;
        private List<SMDBloodMixUnit> m_BloodMixList = new List<SMDBloodMixUnit>();
        private int m_nLevel = -1;
        private int m_nExp = 0;
        public int Level
        {
            // Clamps to MaxLevel, so a stored 230 reads as 200; values below the cap, including
            // the initial -1, pass through unchanged.
            get
            {
                if(m_nLevel >= MaxLevel)
                {
                    return MaxLevel;
                }
                else
                {
                    return m_nLevel;
                }
            }
        }

        public int Exp
        {
            get
            {
                return m_nExp;
            }
        }

        public List<SMDBloodMixUnit> BloodMixList
        {
            get
            {
                return m_BloodMixList;
            }
        }

        public void InitBloodData(SMDBloodData vData)
        {
            // Clearing first makes AddRange replace the learned mixes instead of appending to what
            // a previous call left.
            CleanUp();
            m_BloodMixList.AddRange(vData.BloodMixList);
            m_nLevel = vData.Level;
            m_nExp = vData.Exp;
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
        }

        public void CleanUp()
        {
            m_BloodMixList.Clear();
            m_nLevel = 0;
            m_nExp = 0;

        }

        public void SetBloodLevelAndExp(int nLevel, int nExp)
        {
            m_nLevel = nLevel;
            m_nExp = nExp;
        }

        public SMDBloodMixUnit GetBloodMixById(int nId)
        {
            for (int i = 0; i < m_BloodMixList.Count; i++)
            {
                if (m_BloodMixList[i].Id == nId)
                {
                    return m_BloodMixList[i];
                }
            }
            return null;
        }

        public void AddNewBloodMix(int nId)
        {
            // A known id is ignored, so this path never adds a second unit with the same id; new
            // units start at level 1.
            SMDBloodMixUnit mixUnit = GetBloodMixById(nId);
            if (mixUnit != null)
            {
                return;
            }

           mixUnit = new SMDBloodMixUnit();
            mixUnit.Id = nId;
            mixUnit.Level = 1;
            m_BloodMixList.Add(mixUnit);
        }

        public int GetActiveBloodAwakenId()
        {
            int nBloodAwakenId = 1;

            List<Tab_BloodMix> BloodMixList = DataInstance<Tab_BloodMix>.Instance.ListData;
            // Table order decides the result, because the last learned entry wins. If entries A, B
            // and C exist and A and B are learned, B's BloodPossessedId is returned; if none is
            // learned, the result stays 1.
            for (int i = 0; i < BloodMixList.Count; i++)
            {
                SMDBloodMixUnit m_NewMixUnit = GetBloodMixById(BloodMixList[i].ID);
                if (m_NewMixUnit != null)
                {
                    nBloodAwakenId = BloodMixList[i].BloodPossessedId;
                }
            }

            return nBloodAwakenId;
        }

        private List<Tab_BloodMix> GetBloodMixList()
        {
            // The list comes from a pool, so the caller must return it with Recycle, as
            // JudgeMixRedPoint does.
            List<Tab_BloodMix> bloodMixList = MyListPool<Tab_BloodMix>.Get();
            List<Tab_BloodMix> list = DataInstance<Tab_BloodMix>.Instance.ListData;
            for (int i = 0; i < list.Count; i++)
            {
                Tab_BloodMix data = list[i];
                bloodMixList.Add(data);
            }
            return bloodMixList;
        }

        public bool JudgeMixRedPoint()
        {
            List<Tab_BloodMix> dic = GetBloodMixList();
            // The level comes from the player data pool's BloodData, not from this instance's
            // field.
            int curBloodLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;
            bool result = false;
            if (dic.Count > 0)
            {
                for (int i = 0; i < dic.Count; i++)
                {
                    //如果已经学会了觉醒
                    SMDBloodMixUnit oldUnit = GetBloodMixById(dic[i].ID);
                    if (oldUnit != null)
                    {
                        continue;
                    }

                    // Condition slot 0 is a minimum blood level and slot 1 a prerequisite mix id,
                    // where -1 means none. With conditions [50, -1], a cost of 3 items, level 60
                    // and 3 items in the backpack, the loop returns true.
                    if (curBloodLevel < dic[i].LevelUpConditionValueList[0]) continue;
                    if (GetBloodMixById(dic[i].LevelUpConditionValueList[1]) == null && dic[i].LevelUpConditionValueList[1] != -1) continue;

                    int costCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dic[i].CostItemID);
                    if (costCount >= dic[i].CostItemCount)
                    {
                        result = true;
                        break;
                    }
                }
            }
            // This runs on every path, including the early break, so the pooled list is always
            // handed back.
            MyListPool<Tab_BloodMix>.Recycle(dic);
            return result;
        }

        public bool JudgeLevelUpRedPoint()
        {

            int curBloodLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;
            // At level 200 or above no level-up hint is shown, whatever items are held.
            if(curBloodLevel >= 200)
            {
                return false;
            }
            for (int i = 0; i < ItemId.Length; ++i)
            {
                int itemId = ItemId[i];

                int costCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
                if(costCount > 0)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsOpenedBloodAwaken()
        {
            return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EF_BloodAwaken);
        }
    }
}
