/// <summary>
/// UI ids (UIInfo) of the equipment tips.
/// </summary>
public static class UILabelManager
{
    public enum UILable
    {
        UIShenShouEquip = UIInfo.ShenShouUI,
        UICommonEquipTips = UIInfo.CommonEquipTips,
    }
}
