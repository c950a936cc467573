using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named timing samples around pieces of game code. BeginSample and EndSample pair up like a stack;
/// each finished sample adds its time to the total kept under its name.
/// </summary>
public static class ProfilerUtil
{
    private struct OpenSample
    {
        public string Name;
        public float Start;
    }

    private static readonly Stack<OpenSample> s_Open = new Stack<OpenSample>();
    private static readonly Dictionary<string, float> s_Totals = new Dictionary<string, float>();

    public static void BeginSample(string name)
    {
        OpenSample sample;
        sample.Name = name ?? string.Empty;
        sample.Start = Time.realtimeSinceStartup;
        s_Open.Push(sample);
    }

    public static void EndSample()
    {
        if (s_Open.Count == 0)
        {
            return;
        }
        OpenSample sample = s_Open.Pop();
        float total;
        s_Totals.TryGetValue(sample.Name, out total);
        s_Totals[sample.Name] = total + (Time.realtimeSinceStartup - sample.Start);
    }
}
