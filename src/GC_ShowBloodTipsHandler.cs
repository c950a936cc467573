/*
 * Casts the blood tips message and takes no action in either case.
 */
using Shark;

public class GC_ShowBloodTipsHandler
{
	public static void Execute(object msg)
	{
		GC_ShowBloodTips gC_ShowBloodTips = msg as GC_ShowBloodTips;
		if (gC_ShowBloodTips == null)
		{
		}
	}
}
