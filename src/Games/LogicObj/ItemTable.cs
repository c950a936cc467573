namespace ProtoTable
{
    /// <summary>
    /// Item table constants: eOp is the equip slot (component) of an equipped item.
    /// </summary>
    public class ItemTable
    {
        public enum eOp
        {
            Weapon = 0,
            Cloth = 1,
        }
    }
}
