/*
 * Maps a line onto seven fields that mix ints, int lists and strings. Load reads cells 0 to 6 in
 * the declared order, and GetId hands back Id as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_DestinyBloodSkillDes (Resources/Tables/Tab_DestinyBloodSkillDes.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_DestinyBloodSkillDes : ITableData
    {
        public int Id;
        public List<int> BasicValueList = new List<int>();
        public List<int> DescParamList = new List<int>();
        /// <summary>
        /// String fields start as empty strings rather than null, so an instance whose Load has not
        /// run still reads as blank text.
        /// </summary>
        public string Icon = "";
        public int MaxLevel;
        public string Name = "";
        public int StrDicID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BasicValueList = DataProvider.ToIntList(cells, 1);
            DescParamList = DataProvider.ToIntList(cells, 2);
            Icon = DataProvider.ToStr(cells, 3);
            MaxLevel = DataProvider.ToInt(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
            StrDicID = DataProvider.ToInt(cells, 6);
        }
    }
}
