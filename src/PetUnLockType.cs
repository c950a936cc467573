/// <summary>
/// How a mount is unlocked (UnLockType of its row).
/// </summary>
public enum PetUnLockType
{
    UNLOCK_AUTO = 0,
    UNLOCK_LEVEL = 1,
}
