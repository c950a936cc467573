/*
 * Accepts any message and does nothing with it.
 */
namespace Shark
{
    public class GC_OpenYaoQingBinKePanel_RetHandler
    {
        public static void Execute(object msg)
        {
        }
    }
}
