/// <summary>
/// What a UI model previews: a fitting (clothes), a wing or a hair style.
/// </summary>
public enum TipsPreviewType
{
    Fit = 0,
    Wing = 1,
    Hair = 2,
}
