/*
 * Reads a line into nine fields: scalar ints plus two list pairs, with the attributes at cells 2
 * and 3 and the level-up items at cells 6 and 7.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipSetStone (Resources/Tables/Tab_EquipSetStone.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipSetStone : ITableData
    {
        public int Id;
        public int AttrAdd;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int EquipType;
        public int Level;
        public List<int> LevelUpItemCountList = new List<int>();
        public List<int> LevelUpItemIdList = new List<int>();
        public int StoneType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrAdd = DataProvider.ToInt(cells, 1);
            AttrIDList = DataProvider.ToIntList(cells, 2);
            AttrValueList = DataProvider.ToIntList(cells, 3);
            EquipType = DataProvider.ToInt(cells, 4);
            Level = DataProvider.ToInt(cells, 5);
            // The level-up pair stores the count list first and then the id list, the reverse of
            // the attribute pair's id-then-value order. Code pairing them must match by index, not
            // by column position.
            LevelUpItemCountList = DataProvider.ToIntList(cells, 6);
            LevelUpItemIdList = DataProvider.ToIntList(cells, 7);
            StoneType = DataProvider.ToInt(cells, 8);
        }
    }
}
