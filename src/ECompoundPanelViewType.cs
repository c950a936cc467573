/// <summary>
/// Defines one view type, MonsterEquipment, explicitly set to zero.
/// </summary>
public enum ECompoundPanelViewType
{
    MonsterEquipment = 0,
}
