using System;
using System.Collections;
using System.IO;

/// <summary>
/// Loads and starts the script layer. CreateLoadLogic picks how: this build has the script layer
/// compiled into the same assembly, so by default it starts HotFixStart directly; with the setting
/// GAME_USE_ILRUNTIME=1 (an environment variable) it takes the ILRuntime path of iOSGameLoad, which
/// loads dll/hotfix.dll into an ILRuntime AppDomain.
/// </summary>
public class GameLoadBase
{
    public const string UseILRuntimeSetting = "GAME_USE_ILRUNTIME";

    public static bool UseILRuntime()
    {
        return Environment.GetEnvironmentVariable(UseILRuntimeSetting) == "1";
    }

    public static GameLoadBase CreateLoadLogic()
    {
        if (UseILRuntime())
        {
            return new iOSGameLoad();
        }
        return new DirectGameLoad();
    }

    public virtual IEnumerator LoadDll()
    {
        yield break;
    }

    public virtual IEnumerator LoadAssembly()
    {
        yield break;
    }

    /// <summary>
    /// Sets up the AppDomain with the script assembly, registers the CLR bindings and the delegate
    /// convertors, and starts HotFixStart.Start through it.
    /// </summary>
    protected void LoadILRuntime(byte[] dllBytes, byte[] pdbBytes)
    {
        var appdomain = new ILRuntime.Runtime.Enviorment.AppDomain();
        appdomain.LoadAssembly(new MemoryStream(dllBytes), pdbBytes != null ? new MemoryStream(pdbBytes) : null);

        ILRuntime.Runtime.Generated.CLRBindings.Initialize(appdomain);
        DelegateConvertorGen.Reg(appdomain);
        FunctionDelegateGen.Reg(appdomain);

        GfxLogicBrige.Instance.appDomain = appdomain;
        appdomain.Invoke("HotFixStart", "Start", null, null);
    }
}
