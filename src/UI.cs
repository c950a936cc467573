/// <summary>
/// UI ids (UIInfo) of the combat pet copy scene entry and its tips.
/// </summary>
public static class UI
{
    public enum UIID
    {
        UIBuyCopySceneCount = UIInfo.TipBuyCopySceneCount,
        UIMopUpNeed = UIInfo.TipMopUp,
        UICombatPetCopySceneEnter = UIInfo.CombatPetEnterPanel,
    }
}
