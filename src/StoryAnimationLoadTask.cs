using System;

/// <summary>
/// A request to load a story animation asset; _actExecute is the loader the script layer hooks in.
/// </summary>
public class StoryAnimationLoadTask : LoadTask
{
    public static Action<StoryAnimationLoadTask> _actExecute;

    public StoryAnimationLoadTask(string path)
    {
        Path = path;
    }
}
