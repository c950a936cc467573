/*
 * Casts the recharge reply and takes no action in either case.
 */
using Shark;

public class GC_Recharge_RetHandler
{
	public static void Execute(object msg)
	{
		GC_Recharge_Ret gC_Recharge_Ret = msg as GC_Recharge_Ret;
		if (gC_Recharge_Ret == null) { }
	}
}
