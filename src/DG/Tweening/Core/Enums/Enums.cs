/*
 * Enumerations for tween filtering, nested tween failure handling, rewind callback firing, safe
 * mode logging and update modes.
 */
namespace DG.Tweening.Core.Enums
{
    /// <summary>
    /// FilterType and UpdateMode are internal, so only code in the same assembly can use them.
    /// </summary>
    internal enum FilterType
    {
        All,
        TargetOrId,
        TargetAndId,
        AllExceptTargetsOrIds,
        DOGetter
    }

    public enum NestedTweenFailureBehaviour
    {
        TryToPreserveSequence,
        KillWholeSequence
    }

    public enum RewindCallbackMode
    {
        FireIfPositionChanged,
        FireAlwaysWithRewind,
        FireAlways
    }

    public enum SafeModeLogBehaviour
    {
        None,
        Normal,
        Warning,
        Error
    }

    internal enum UpdateMode
    {
        Update,
        Goto,
        IgnoreOnUpdate,
        IgnoreOnComplete
    }

    public enum UpdateNotice
    {
        None,
        RewindStep
    }
}
