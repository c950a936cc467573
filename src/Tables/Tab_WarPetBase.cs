/*
 * Reads one tab-separated Tab_WarPetBase line into twelve fields by fixed column index, and GetId
 * returns the ID from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetBase (Resources/Tables/Tab_WarPetBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetBase : ITableData
    {
        public int ID;
        public int CharSoulId;
        public int FakeObjId;
        public int FixedTalent;
        public int Generation;
        public int InheritMoney;
        /// <summary>
        /// ItemIcon and Name are the only text columns, filled through DataProvider.ToStr from
        /// columns 6 and 8.
        /// </summary>
        public string ItemIcon = "";
        public int MaxLevel;
        public string Name = "";
        public int PassiveSkilId;
        public int Quality;
        /// <summary>
        /// RandomTalentList, the last column, is a list of ints kept apart from the single
        /// FixedTalent value in column 3.
        /// </summary>
        public List<int> RandomTalentList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CharSoulId = DataProvider.ToInt(cells, 1);
            FakeObjId = DataProvider.ToInt(cells, 2);
            FixedTalent = DataProvider.ToInt(cells, 3);
            Generation = DataProvider.ToInt(cells, 4);
            InheritMoney = DataProvider.ToInt(cells, 5);
            ItemIcon = DataProvider.ToStr(cells, 6);
            MaxLevel = DataProvider.ToInt(cells, 7);
            Name = DataProvider.ToStr(cells, 8);
            PassiveSkilId = DataProvider.ToInt(cells, 9);
            Quality = DataProvider.ToInt(cells, 10);
            RandomTalentList = DataProvider.ToIntList(cells, 11);
        }
    }
}
