/// <summary>Ranges of the function table (Tab_FunctionBase) ids.</summary>
public static class DungeonDefine
{
    public enum eAreaDefine
    {
        /// <summary>The equip function rows start here; row = Fun_EquipBegin + equip component.</summary>
        Fun_EquipBegin = 1000,
    }
}
