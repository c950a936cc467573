/*
 * Holds one gem set into equipment: its item id, the level it requires, and a packed slot where
 * EquipAndHoleIndex equals component × 2 plus hole.
 */
namespace Games.Item
{
    /// <summary>
    /// 装备镶嵌宝石信息
    /// </summary>
    public class EquipSetStone
    {
        public int Id { get; private set; } // 宝石的道具ID
        public int EquipAndHoleIndex { get; private set; } // 宝石镶嵌的装备部位，和宝石镶嵌在此装备部位的孔Index
        public int Level; // 镶嵌要求装备等级
        /// <summary>
        /// Decodes the packed slot: EquipAndHoleIndex 7 gives component 3 and HoleIndex 1, the
        /// second hole.
        /// </summary>
        public int EquipComponent { get { return EquipAndHoleIndex / 2; } } // 获得镶嵌装备部位信息
        public int HoleIndex { get { return EquipAndHoleIndex % 2; } } // 获得镶嵌孔index信息 （0 表示 孔1， 1 表示 孔2）

        public EquipSetStone(int nId, int nLevel, int equipHoleIndex)
        {
            SetStoneData(nId, nLevel, equipHoleIndex);
        }

        public EquipSetStone(EquipSetStone copied)
        {
            SetStoneData(copied.Id, copied.Level, copied.EquipAndHoleIndex);
        }

        public void SetStoneData(int nId, int nLevel, int equipHoleIndex)
        {
            Id = nId;
            Level = nLevel;
            EquipAndHoleIndex = equipHoleIndex;
        }
    }
}
