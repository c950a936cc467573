/*
 * Timeline event that, when fired, asks a static callback for a true/false state, then shows btn1
 * when it is true, or btn2 and SkipBtn when it is false.
 */
using UnityEngine;

namespace WellFired {
    //是否有选择武魂
    public delegate bool TheInheritMovState();

    [USequencerFriendlyName("TheInheritEvent"),
    USequencerEvent("Game/TheInheritEvent")]
    public class TheInheritEvent : USEventBase
    {
        /// <summary>
        /// Static, so one handler assigned elsewhere serves every instance of this event.
        /// </summary>
        public static TheInheritMovState GetMovState;
        public GameObject btn1;
        public GameObject btn2;
        public GameObject SkipBtn;

        public override void FireEvent()
        {
           // With no GetMovState handler, state stays false and btn2 and SkipBtn are shown.
           bool state = false;
           if (GetMovState != null)
            {
                state = GetMovState();
            }
            // Each button is optional; an unassigned one is skipped.
            if(btn1)
                btn1.SetActive(state);
            if (btn2)
                btn2.SetActive(!state);
            if (SkipBtn)
                SkipBtn.SetActive(!state);
        }

        public override void ProcessEvent(float runningTime)
        {
        }
    }
}
