namespace DG.Tweening
{
    /// <summary>
    /// Easing function that returns the eased value for the given elapsed time.
    /// </summary>
    public delegate float EaseFunction(float time, float duration, float overshootOrAmplitude, float period);

    /// <summary>
    /// Callback without parameters.
    /// </summary>
    public delegate void TweenCallback();

    /// <summary>
    /// Callback with one parameter.
    /// </summary>
    public delegate void TweenCallback<in T>(T value);
}
