using Shark;

/// <summary>
/// The role's privileges (GC_Privilege_Ret.PrivilegeList): kept as PlayerData.PrivilegeUnitList,
/// which the racing task window reads for its exchange rate; an open window redraws that rate.
/// </summary>
public class GC_Privilege_RetHandler
{
    public static void Execute(object msg)
    {
        GC_Privilege_Ret vMsg = msg as GC_Privilege_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.PrivilegeUnitList = vMsg.PrivilegeList;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMoYuZhuanHuaLv);
    }
}
