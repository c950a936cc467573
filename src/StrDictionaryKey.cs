/// <summary>
/// StrDictionary ids of the ShenShou screens.
/// </summary>
public enum StrDictionaryKey
{
    AddShenShouMaxSelectCount = 4100010,
    AddShenShouMaxSelectCountSucc = 4100011,
    DragShenShouEquip = 4100012,
    ExpendShenShouCount = 4100013,
    ShenShouBagFull = 4100014,
    ShenShouSelectFail = 4100015,
    UnEquipShenShouSelected = 4100016,
}
