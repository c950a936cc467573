using System.Reflection;
using UnityEngine;

/// <summary>
/// A new start in this test process, after another test may have run a game: the first screen's
/// setup runs once a process, a button takes no click within 0.3 s of the last one and a pay none within 2 s of the last, and the last
/// game's windows neither listen nor update.
/// </summary>
static class GameStart
{
    public static void Reset()
    {
        EngineHost.Reset();
        typeof(UpdateUILogic).GetField("m_bVideoFinished", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        UIButton.lastClickTime = -1000f;
        CEventManager.Instance.Clear();
        typeof(Utils).GetField("nextPayTime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0f);
        typeof(TimerManager).GetField("inst", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }
}
