/// <summary>
/// Unlock kinds of Tab_FuncPer rows.
/// </summary>
public enum TableName
{
    eFuncPer_Level = 1,
    eFuncPer_Mission = 2,
}
