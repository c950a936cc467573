/// <summary>
/// Table ids given explicit values; JILING_WUHUN is fixed at 616.
/// </summary>
public enum eTABID
{
    ID_SYSTEMID_JILING_WUHUN = 616,
}
