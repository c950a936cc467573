/// <summary>
/// Tab_ArtifactBase.Class of an artifact: which panel ArtifactUnitUILogic shows for it. The first
/// three keep the values of the private copy inside ArtifactUnitUILogic.
/// </summary>
public enum ArtifactTypeDefine : int
{
    ShenQi = 1,
    ShenBing = 2,
    WangQuan = 3,
    ShenQiRenZhu = 4,
    TianTi = 5,
}
