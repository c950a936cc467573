/// <summary>
/// OpenServerBox of CG_OpenServerBox.
/// </summary>
public enum OpenBoxCGType
{
    enOpenBox = 0,
    enEnterBossScene = 1,
}
