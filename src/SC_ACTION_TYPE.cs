/// <summary>
/// Use logics of items (Tab_CommonItem.UseLogicId) that the avatar data acts on.
/// </summary>
public enum SC_ACTION_TYPE
{
    SCATE_AVATAR = 20,
    SCATE_WING_AVATAR = 21,
    SCATE_PET_MOUNT = 22,
    SCATE_OPEN_BOX = 23,
    SCATE_INTIMACY_OPEN_BOX = 24,
    SCATE_ADD_IMAGE = 25,
}
