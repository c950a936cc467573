/// <summary>
/// Pop-up UI animation kinds; the single member is numbered 0.
/// </summary>
public enum EumPopUIAnimationType
{
    EumPopUIAnimationType_FromLeftAndDelayAlpha = 0,
}
