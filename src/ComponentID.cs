/// <summary>
/// ComponentID enum with a single value, PiaoMiaoShengDianUI, equal to zero.
/// </summary>
public enum ComponentID
{
    PiaoMiaoShengDianUI = 0,
}
