/*
 * Forwards a life skill learn reply to LifeSkillData.Learn, ignoring messages of any other type.
 */
namespace VRPG.Packets.Game
{
    using Shark;

    internal class GC_LifeSkillLearn_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_LifeSkillLearn_Ret rMsg = msg as GC_LifeSkillLearn_Ret;
            if (rMsg == null)
                return;

            GameManager.gameManager.PlayerDataPool.LifeSkillData.Learn(rMsg);
        }
    }
}
