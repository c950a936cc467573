/*
 * Hands the whole push setting reply to the game setting manager, which initialises its push data
 * from it.
 */
using Shark;

public class GC_PushSet_Ret_Handler
{
	public static void Execute(object msg)
	{
		GC_PushSet_Ret vMsg = msg as GC_PushSet_Ret;
		if (vMsg == null) { }
		else
		{
			GameManager.gameManager.GameSettingManager.InitPushSetData(vMsg);
		}
	}
}
