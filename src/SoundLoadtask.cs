using System;

/// <summary>
/// A request to load one sound: TabInfo is the sound's table row, ClipParam how to play it, and
/// DelFun gets the loaded SoundClip. _actExecute is the loader the script layer hooks in.
/// </summary>
public class SoundLoadtask : LoadTask
{
    public delegate void GetSoundClipDelegate(SoundClip soundClip, SoundClipParam param);

    public static Action<SoundLoadtask> _actExecute;

    public object TabInfo;
    public object ClipParam;
    public GetSoundClipDelegate DelFun;

    /// <summary>A bare request for the sound at path; table row, play parameters and receiver are set afterwards.</summary>
    public SoundLoadtask(string path)
    {
        Path = path;
    }

    public SoundLoadtask(string path, object tabInfo, object clipParam, GetSoundClipDelegate delFun)
    {
        Path = path;
        TabInfo = tabInfo;
        ClipParam = clipParam;
        DelFun = delFun;
    }
}
