/// <summary>
/// Function kinds numbered 0 to 3: FunctionDestiny, FunctionTempering, Init, hun_shi_cui_lian.
/// </summary>
public enum FunctionType
{
    FunctionDestiny = 0,
    FunctionTempering,
    Init,
    hun_shi_cui_lian,
}
