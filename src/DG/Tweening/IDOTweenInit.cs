using UnityEngine;

using DG.Tweening.Core;
using DG.Tweening.Core.Easing;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    /// <summary>
    /// Public interface used for default plugins initialization/creation in a way
    /// that is compatible with all versions and DLLs of Unity.<para/>
    /// Returned by <see cref="DOTween.Init(bool?,bool?,LogBehaviour?)"/>
    /// </summary>
    public interface IDOTweenInit
    {
        /// <summary>
        /// Sets the initial capacity of tweeners and sequences and eventually reorganizes the capacities
        /// </summary>
        /// <param name="tweenersCapacity">Tweeners capacity</param>
        /// <param name="sequencesCapacity">Sequences capacity</param>
        IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity);
    }
}
