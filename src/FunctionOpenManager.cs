/// <summary>Names the bits of PlayerData.FunctionOpen that the function-open rules set.</summary>
public static class FunctionOpenManager
{
    /// <summary>Bit indices in PlayerData.FunctionOpen; they follow on from EFunctionOpenType's.</summary>
    public enum ENMU_Funtion
    {
        Funcion_GuShenSkill = 13,
    }
}
