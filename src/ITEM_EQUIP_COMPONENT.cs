namespace Shark
{
    /// <summary>
    /// Equip components (Tab_EquipAttr.Component) screens leave out: the sachet is the guardian's
    /// slot 10.
    /// </summary>
    public enum ITEM_EQUIP_COMPONENT
    {
        ITEM_EQUIP_COMPONENT_SALV_SACK = 10,
    }
}
