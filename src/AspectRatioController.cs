using System;
using UnityEngine;

/// <summary>
/// Sits on the persistent manager object. It keeps the window handle for the PC launchers and
/// owns the quit hook: while a quit function is registered, a request to quit calls it instead of
/// closing the program (the game shows its own exit dialog), and until IsCanQuit is raised a quit
/// request is refused.
/// </summary>
public class AspectRatioController : MonoBehaviour
{
    public static AspectRatioController Inst;

    public bool IsCanQuit = false;

    public Action QuitBackCall = null;

    private static bool s_Registered = false;

    public static void RegisterQuitEvent()
    {
        if (s_Registered)
        {
            return;
        }
        s_Registered = true;
        Application.wantsToQuit += OnWantsToQuit;
    }

    private static bool OnWantsToQuit()
    {
        if (Inst == null)
        {
            return true;
        }
        if (!Inst.IsCanQuit)
        {
            return false;
        }
        if (Inst.QuitBackCall != null)
        {
            Inst.QuitBackCall();
            return false;
        }
        return true;
    }

    private void Awake()
    {
        Inst = this;
        RegisterQuitEvent();
    }

    private void OnDestroy()
    {
        if (Inst == this)
        {
            Inst = null;
        }
    }

    public void RegQuitFunction(Action quitFunc)
    {
        QuitBackCall = quitFunc;
    }

    public void UnRegQuitFunction()
    {
        QuitBackCall = null;
    }

    /// <summary>The game window's handle; this build has no native window, so it is zero.</summary>
    public IntPtr GetHWnd()
    {
        return IntPtr.Zero;
    }
}
