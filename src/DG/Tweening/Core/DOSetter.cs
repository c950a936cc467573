using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    /// <summary>
    /// Returns the value of the tweened property.<para/>
    /// Example usage:
    /// <code>() => { return _playerInstance.position; }</code>
    /// </summary>
    public delegate T DOGetter<out T>();

    /// <summary>
    /// Sets the value to the tweened property.<para/>
    /// Example usage:
    /// <code>x => _playerInstance.position = x;</code>
    /// </summary>
    public delegate void DOSetter<in T>(T pNewValue);
}
