/// <summary>
/// The role selection window's logic. ButtonLocked is set while a request from its buttons is on
/// its way, so they are not pressed twice; a tip from the server unlocks them.
/// </summary>
public class SelectRoleUILogic : ComponentBase
{
    public static bool ButtonLocked = false;
}
