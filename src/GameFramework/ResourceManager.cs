/*
 * Load states and download statuses; each starts at zero, and the values that follow count up by
 * one.
 */
using UnityEngine;

namespace GameFramework
{
    public enum LoadState
    {
        State_None = 0,
        State_Loading,
        State_Error,
        State_Complete,
    }
    public enum DL_Status
    {
        IDLE = 0,
        WAIT_FOR_DOWNLOAD,
        IN_DOWNLOADING,
        EXCEPTION,
        END,
    }
}
