/// <summary>
/// Ids of rows in Tab_EquipSource.
/// </summary>
public enum SourceId
{
    SI_EquipXiLianValue = 1,
}
