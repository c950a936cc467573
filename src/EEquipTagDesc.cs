/// <summary>
/// Slots of EquipTag's AttributeList: the first three index its label list, the rest its
/// object list, each in the order EquipTag reads them.
/// </summary>
public enum EEquipTagDesc
{
    EEqiupTagLab = 0,
    EStrengthenLevelTitle = 1,
    EStrengthenLevel = 2,

    EItemIconTag = 0,
    EActiityBg = 1,
    ECancelEquipTips = 2,
    ERedPoint = 3,
    EMySelf = 4,
    EQuickStrengthEffectRoot = 5,
    EQuickStrengthenEffectPrefab = 6,
}
