/*
 * Shows a tip only when a marry request reply carries eFunc_Ret_Other; success and every other
 * code pass silently.
 */
namespace Shark
{
    public class GC_RequestMarry_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_RequestMarry_Ret vMessage = msg as GC_RequestMarry_Ret;

            if (vMessage == null)
                return;

            // Unlike the MyMarry reply, no other failure codes get their own case here, so any
            // code besides Other shows nothing.
            switch (vMessage.Ret_Type)
            {
                case (int)FunctionRetType.eFunc_Ret_Sucess:
                    {                       
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Other:
                    {
                        MessageTipManager.ShowTips(34509);
                        break;
                    }                
                default:
                    {
                        break;
                    }
            }

        }   
    }
}
