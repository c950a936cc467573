/// <summary>
/// Defines two unlock types, numbered 0 and 1, from EShenShiUnLockType_SystemPoint.
/// </summary>
public enum EShenShiUnLockType
{
    EShenShiUnLockType_SystemPoint = 0,
    EShenShiUnLockType_ShenShiLevel,
}
