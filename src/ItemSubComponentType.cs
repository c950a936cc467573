namespace Shark
{
    /// <summary>
    /// Equip slots (component) by role: the guardian is slot 10 (LevelSealCopySceneStageUILogic
    /// reads the guardian there).
    /// </summary>
    public enum ItemSubComponentType
    {
        EquipShouHu = 10,
    }
}
