using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class StartCoroutineManagerTests
{
    [Fact]
    public void ProcessFunRunsThroughWaitsAndRemoveCorouteStopsIt()
    {
        EngineHost.Reset();
        var go = new GameObject("GameManagerObject");
        var manager = go.AddComponent<StartCoroutineManager>();
        Assert.Same(manager, StartCoroutineManager.inst);

        var steps = new List<string>();
        IEnumerator Routine()
        {
            steps.Add("start");
            yield return new WaitForSeconds(0.5f);
            steps.Add("after seconds " + (Time.time >= 0.5f));
            yield return new WaitForEndOfFrame();
            steps.Add("end of frame");
            yield return null;
            steps.Add("next frame");
        }
        StartCoroutineManager.inst.ProcessFun(Routine());
        Assert.Equal(new[] { "start" }, steps);
        EngineHost.RunFrames(30);
        Assert.Equal(new[] { "start", "after seconds True", "end of frame", "next frame" }, steps);

        int ticks = 0;
        IEnumerator Forever() { while (true) { ticks++; yield return null; } }
        IEnumerator it = Forever();
        manager.ProcessFun(it);
        EngineHost.RunFrames(3);
        Assert.True(manager.RemoveCoroute(it));
        int stoppedAt = ticks;
        EngineHost.RunFrames(3);
        Assert.Equal(stoppedAt, ticks);
        Assert.False(manager.RemoveCoroute(null));
    }
}
