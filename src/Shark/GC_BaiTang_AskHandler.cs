/*
 * Starts the BaiTang step through the marry manager when the server asks for it, but only if the
 * player has a partner.
 */
namespace Shark
{
    public class GC_BaiTang_AskHandler
    {
        public static void Execute(object msg)
        {
            GC_BaiTang_Ask vMessage = msg as GC_BaiTang_Ask;

            if (vMessage == null)
                return;

            // The divorce handler sets PartnerGuid to -1, so that value and zero both skip the
            // call.
            if (GameManager.gameManager.PlayerDataPool.PartnerGuid > 0)
            {
                GameManager.gameManager.MarryManager.BaiTang();
            }



        }
    }
}
