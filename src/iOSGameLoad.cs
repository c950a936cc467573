/*
 * Loads the hotfix assembly in two coroutine steps. LoadDll only queues an asset-bundle task and
 * waits one frame; OnDllLoad stores the bytes when the task completes. LoadAssembly polls each
 * frame until those bytes exist, then passes them with the optional pdb bytes to LoadILRuntime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


using UnityEngine.SceneManagement;

using Beebyte.Obfuscator;

[Skip]
public class iOSGameLoad : GameLoadBase
{
    byte[] _dllBytes = null;
    byte[] _pdbBytes = null;
    public override IEnumerator LoadDll()
    {
        Debug.Log("### iOSGameLoad.LoadDll");

        GfxLogicBrige.Instance.ABManager.AddLoadTask(new DllLoadTask("dll/hotfix.dll", OnDllLoad));

        yield return new WaitForEndOfFrame();
    }

    public void OnDllLoad(byte[] buf)
    {
        Debug.Log("### iOSGameLoad.OnDllLoad");
        _dllBytes = buf;
    }

    public void OnPdbLoad(byte[] buf)
    {
        _pdbBytes = buf;
    }

    public override IEnumerator LoadAssembly()
    {
        // A null buffer from the callback keeps this loop waiting.
        while (_dllBytes == null)
        {
            yield return new WaitForEndOfFrame();
        }

        Debug.Log("### iOSGameLoad.LoadAssembly");

        // _pdbBytes stays null unless OnPdbLoad has been called.
        LoadILRuntime(_dllBytes, _pdbBytes);
    }
}
