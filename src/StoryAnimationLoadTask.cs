using System;
using UnityEngine;

/// <summary>
/// A request to load a story animation asset; _actExecute is the script layer's hook that gets the
/// animation's instance once it is loaded.
/// </summary>
public class StoryAnimationLoadTask : LoadTask
{
    public static Action<GameObject> _actExecute;

    public StoryAnimationLoadTask(string path)
    {
        Path = path;
    }
}
