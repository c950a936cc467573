/// <summary>
/// Sixteen ButtonState values numbered 0 to 15, all prefixed EquipXiLianPanel_; OpenAttr1 is 7,
/// Lock1 is 11 and Privilege is 15.
/// </summary>
public enum ButtonState
{
    EquipXiLianPanel_Change = 0,
    EquipXiLianPanel_Cancel,
    EquipXiLianPanel_Add,
    EquipXiLianPanel_ClosePanel,
    EquipXiLianPanel_XiLian,
    EquipXiLianPanel_LowItem,
    EquipXiLianPanel_HighItem,
    EquipXiLianPanel_OpenAttr1,
    EquipXiLianPanel_OpenAttr2,
    EquipXiLianPanel_OpenAttr3,
    EquipXiLianPanel_OpenAttr4,
    EquipXiLianPanel_Lock1,
    EquipXiLianPanel_Lock2,
    EquipXiLianPanel_Lock3,
    EquipXiLianPanel_Lock4,
    EquipXiLianPanel_Privilege,
}
