/// <summary>
/// Numbers three types: Fitting 0, FlowerBtnShow 1, Guild 2.
/// </summary>
public enum EFunctionType
{
    Fitting = 0,
    FlowerBtnShow,
    Guild,
}
