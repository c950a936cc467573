/*
 * Rebuilds the player's own skill list from a server refresh and marks which skills auto combat
 * should favour. The clearing happens before the occupation lookup, so an unknown MenPaiId leaves
 * the list empty. For each skill, the priority bit is read from the saved auto-combat preference,
 * at the skill's index in MenPaiSkills.
 */
using UnityEngine;
using Games.Scene;

namespace Shark
{
    public class GCRefreshSkillListHandler
    {
        public static void Execute(object msg)
        {
            GC_RefreshSkillList message = msg as GC_RefreshSkillList;

            if (null != message)
            {
                int priorityAutoCombatFlag = PlayerPreferenceData.AutoCombatSkillUseDrug;

                PlayerData playerData = GameManager.gameManager.PlayerDataPool;
                playerData.CleanUpOwnSkillInfo();

                Tab_OccupationBase occupationData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(message.MenPaiId);
                if (occupationData != null)
                {
                    // Slot i is written directly, so OwnSkillInfo must already hold at least
                    // OwnSkills.Count entries after the cleanup.
                    for(int i = 0; i < message.OwnSkills.Count; i++)
                    {
                        playerData.OwnSkillInfo[i].SkillId = message.OwnSkills[i].ExId;
                        playerData.OwnSkillInfo[i].SkillLevel = message.OwnSkills[i].Level;
                        playerData.OwnSkillInfo[i].PriorityAutoCombat = 0;

                        // The bit index is the skill's position in MenPaiSkills, not its slot. For
                        // example, with MenPaiSkills [A, B, C], skill B is found at j = 1, so bit
                        // 1 of the flag decides it. A skill that is not in MenPaiSkills keeps
                        // priority 0.
                        for(int j = 0; j < GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count; j++)
                        {
                            if (GameManager.gameManager.PlayerDataPool.MenPaiSkills[j] == playerData.OwnSkillInfo[i].SkillId)
                            {
                                bool on = false;
                                on = BitOperator.GetBitFlag(priorityAutoCombatFlag, j);
                                if(on)
                                {
                                    playerData.OwnSkillInfo[i].PriorityAutoCombat = 1;
                                }                                
                                break;
                            }
                        }
                        
                    }
                }
            }
        }
    }
}
