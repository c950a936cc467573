namespace Shark
{
    /// <summary>
    /// Result of putting an equip into a favourite set (GC_FavEquip_Ret.OptResult): 0 the item went
    /// in, 1 it took the place of an item that goes back to the backpack.
    /// </summary>
    public enum OperateResult
    {
        OR_Success = 0,
        OR_ItemNotFixed = 1,
    }
}
