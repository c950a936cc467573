/// <summary>
/// Notice kinds packed in the last digit of a cached UI info (the rest is the id it carries).
/// </summary>
public enum NoticeType
{
    Notice_None = 0,
    Notice_RecoveryEquipItem = 1,
}
