/// <summary>
/// Kinds of server treasure box (nType of GC_OpenServerBox_Ret).
/// </summary>
public enum OpenBoxType
{
    enGoldTreasureBox = 0,
    enSilverTreasureBox = 1,
    enBossTreasureBox = 2,
}
