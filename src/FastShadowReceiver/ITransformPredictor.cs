using UnityEngine;

namespace FastShadowReceiver
{
    /// <summary>
    /// Both methods return Unity's Bounds struct, so callers get their own copy and may change it
    /// without touching the predictor.
    /// </summary>
    public interface ITransformPredictor
    {
        /// <summary>
        /// Retrieve the future AABB bounds of the transform
        /// </summary>
        /// <returns>The transform's predicted bounds</returns>
        Bounds PredictNextFramePositionChanges();

        /// <summary>
        /// Retrieve the future AABB bounds of the transform base on its orientation
        /// </summary>
        /// <returns>The transform's predicted bounds</returns>
        Bounds PredictNextFrameEulerAngleChanges();
    }
}
