/// <summary>
/// Result of GC_OpenServerBox_Ret.
/// </summary>
public enum OpenBoxRetType
{
    enSucc = 0,
    enBoxValid = 1,
    enBoxNoRoot = 2,
    enNoKeyError = 3,
    enSceneCanNotEnter = 4,
}
