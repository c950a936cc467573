/*
 * Shows the tip whose id the message carries, with no format arguments.
 */
using System;

public class GC_HotFixTipsTest_Handler
{
	public static void Execute(object msg)
	{
		Shark.GC_HotFixTipsTest gc_HotFixTipsTest = msg as Shark.GC_HotFixTipsTest;
		MessageTipManager.ShowTips(gc_HotFixTipsTest.TipsID, Array.Empty<object>());
	}
}
