using System;

namespace DG.Tweening
{
    /// <summary>Specifies between which points and in what order should a Path be drawn</summary>
    public enum PathMode
    {
        /// <summary>The path will be ignored (useful only to tween rotations or sets of eventual callbacks/intervals with path tweens)</summary>
        Ignore,
        /// <summary>Orients the target towards the path in a 3D environment</summary>
        Full3D,
        /// <summary>Orients the target towards the path in a 2D environment, rotating on the Z axis</summary>
        TopDown2D,
        /// <summary>Orients the target towards the path in a 2D environment, rotating on the Y axis</summary>
        Sidescroller2D
    }

    /// <summary>Specifies the type of path to use</summary>
    public enum PathType
    {
        /// <summary>
        /// Direct path from one waypoint to the other with no sub divisions in between.
        /// </summary>
        Linear,
        /// <summary>
        /// Path that interpolates a series of waypoints as if they were sequential spline nodes.
        /// </summary>
        CatmullRom,
        /// <summary>
        /// Path with incoming and outgoing control points (bezier style) between the waypoints.
        /// A bit more complex to set up, but in turn offers the most detailed and highest quality result.
        /// </summary>
        CubicBezier
    }

    /// <summary>How a rotation should be executed</summary>
    public enum RotateMode
    {
        /// <summary>Rotates in the shortest and fastest way possible</summary>
        Fast,
        /// <summary>Every axis is rotated separately (Quaternion only): slower than Fast but goes beyond the 360°</summary>
        FastBeyond360,
        /// <summary>Extra mode that can be optionally used when tweening a Transform's rotation:
        /// the rotation is basically the same as using Space.World,
        /// but it rotates an object relatively to its starting rotation and not to the worlds.</summary>
        WorldAxisAdd,
        /// <summary>Extra mode that can be optionally used when tweening a Transform's rotation:
        /// the rotation is basically like using Space.Self (which is always around its local axis),
        /// but requires no parenting or dummy objects (uses the target's parent rotation to calculate its own final rotation).</summary>
        LocalAxisAdd
    }

    /// <summary>Each loop type determines two things: first, what happens when we complete an animation loop; second, what value do we return if we're capturing its value at that moment</summary>
    public enum LoopType
    {
        /// <summary>When a loop is completed, the tween animation will start from the beginning </summary>
        Restart,
        /// <summary>When a loop is completed, the animation will be put upside down and continue from there. This applies to all loop iterations, not only to the first: so it will first start from the beginning, and then upside down, and then again from the beginning, and so on.</summary>
        Yoyo,
        /// <summary>Incremental loop type: each completed loop continues from where the previous one ended.</summary>
        Incremental
    }

    /// <summary>Determines the amount of logs produced</summary>
    public enum LogBehaviour
    {
        /// <summary>
        /// Default is 0, so an unset LogBehaviour field behaves as Default.
        /// </summary>
        Default,
        Verbose,
        ErrorsOnly
    }

    /// <summary>
    /// Allows to choose which axis/axes to constraint.<para/>
    /// Can also be used as a combinated flag, for special effects.
    /// </summary>
    [Flags]
    public enum AxisConstraint
    {
        /// <summary>
        /// None is 0, so testing it with a bitwise AND never matches; compare it for equality
        /// instead.
        /// </summary>
        None = 0,
        /// <summary>
        /// Bit values start at 2, so 1 names no axis. Constraining X and Z together gives 2 | 8 =
        /// 10.
        /// </summary>
        X = 2,
        Y = 4,
        Z = 8,
        W = 16,
    }

    /// <summary>Used to determine how a scramble tween will scramble its own characters</summary>
    public enum ScrambleMode
    {
        /// <summary>No scrambling: used to determine if we only want to use custom chars</summary>
        None,
        /// <summary>Scramble all the characters</summary>
        All,
        /// <summary>Scramble all the uppercase characters</summary>
        Uppercase,
        /// <summary>Scramble all the lowercase characters</summary>
        Lowercase,
        /// <summary>Scramble all the numeric characters</summary>
        Numerals,
        /// <summary>Use the custom characters defined in a string separated by commas</summary>
        Custom
    }

    /// <summary>Determines if and when to automatically start playing a tween</summary>
    public enum AutoPlay
    {
        /// <summary>
        /// All is 3, which equals AutoPlaySequences | AutoPlayTweeners (1 | 2), although the enum
        /// is not marked Flags.
        /// </summary>
        None,
        AutoPlaySequences,
        AutoPlayTweeners,
        All
    }

    /// <summary>Internal/editor only - Tween type</summary>
    public enum TweenType
    {
        /// <summary>
        /// Tweener is 0, so a default TweenType is Tweener.
        /// </summary>
        Tweener, Sequence, Callback
    }

    /// <summary>Determines what Update method will be used to calculate the tween timing</summary>
    public enum UpdateType
    {
        /// <summary>
        /// Normal, Late and Fixed are 0 to 2 and Manual is 3; an unset field means Normal.
        /// </summary>
        Normal, Late, Fixed, Manual
    }
}
