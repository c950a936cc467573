/*
 * Special startup modes; None is 0, which makes it the default value.
 */
namespace DG.Tweening.Core.Enums
{
    /// <summary>
    /// Used internally.
    /// </summary>
    public enum SpecialStartupMode
    {
        None,
        SetLookAt,
        SetShake,
        SetPunch,
        SetCameraShakePosition
    }
}
