/*
 * Sequencer event that holds a story at a breakpoint. Each time it fires before the player
 * continues, it jumps the timeline back to loopStartTime, which makes a loop. OnStoryContinueClick
 * sets a flag that ends the looping, skips ahead to StoryEndTime and raises
 * Gfx_USStoryPurseControl.
 */
using UnityEngine;

namespace WellFired {
    [USequencerFriendlyName("StoryPurseControl"),
    USequencerEvent("Time/StoryPurseControl")]
    public class StoryPurseControl : USEventBase {
        public USSequencer sequencer;
        public float loopStartTime = 0;
        bool continueMark = false;
        public float StoryEndTime = 0;   //剧情断点结束时间轴时间

        public void OnStoryContinueClick()
        {
            continueMark = true;
            sequencer.SkipTimelineTo(StoryEndTime);
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_USStoryPurseControl);
        }

        public override void FireEvent ()
		{
			if(!continueMark)
                sequencer.SkipTimelineTo(loopStartTime);
        }
		
		public override void ProcessEvent (float runningTime)
		{
		}
	}
}
