/*
 * Holds entry points for five equipment extra-attribute messages. GC_EquipSopListHandler checks
 * the message type and reads the player data pool. The other four accept any message and leave
 * their bodies empty.
 */
using Shark;

public class GC_EquipExAttrSop_RetHandler
{
    public static void Execute(object msg)
    {
    }
}

public class GC_EquipExAttrSopSave_RetHandler
{
    public static void Execute(object msg)
    {
    }
}

public class GC_EquipSopListHandler
{
    public static void Execute(object msg)
    {
        GC_EquipSopList data = msg as GC_EquipSopList;
        if (data == null)
            return;

        PlayerData PlayerDate = GameManager.gameManager.PlayerDataPool;
        
    }
}

public class GC_EquipExAttrExtend_RetHandler
{
    public static void Execute(object msg)
    {
    }
}

public class GC_EquipExAttrChange_RetHandler
{
    public static void Execute(object msg)
    {
    }
}
