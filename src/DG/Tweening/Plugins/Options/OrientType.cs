using UnityEngine;

namespace DG.Tweening.Plugins.Options
{
    /// <summary>
    /// Used for path orientation
    /// </summary>
    public enum OrientType
    {
        /// <summary>
        /// None is 0, so an unset orientation means OrientType.None.
        /// </summary>
        None,
        ToPath,
        LookAtTransform,
        LookAtPosition
    }
}
