/*
 * Adapts the zip library's unzip callback so one delegate learns whether extraction succeeded; the
 * delegate runs after base finish handling, while per-entry hooks defer to the base class.
 */
using UnityEngine;

public class UnzipCallback : ZipTools.UnzipCallback
{


    public System.Action<bool> OnUnzipFinishEvent;

    public UnzipCallback(System.Action<bool> handler)
    {
        OnUnzipFinishEvent = handler;
    }


    public override void OnFinished(bool _result)
    {
        base.OnFinished(_result);

        // Base handling always runs first; a null handler only skips the notification.
        if (OnUnzipFinishEvent != null)
        {
            OnUnzipFinishEvent(_result);
        }
    }


    public override void OnPostUnzip(ICSharpCode.SharpZipLib.Zip.ZipEntry _entry)
    {

        base.OnPostUnzip(_entry);
    }

    public override bool OnPreUnzip(ICSharpCode.SharpZipLib.Zip.ZipEntry _entry)
    {
        return base.OnPreUnzip(_entry);
    }
}
