/*
 * Forwards a life skill make reply to LifeSkillData.Make, ignoring messages of any other type.
 */
namespace VRPG.Packets.Game
{
    using Shark;

    internal class GC_LifeSkillMake_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_LifeSkillMake_Ret rMsg = msg as GC_LifeSkillMake_Ret;
            if (rMsg == null)
                return;

            GameManager.gameManager.PlayerDataPool.LifeSkillData.Make(rMsg);
        }
    }
}
