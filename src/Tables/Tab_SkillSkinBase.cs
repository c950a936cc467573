/*
 * Represents one skin row: Load splits a tab-separated line and reads Id, an id list, MaxAP and
 * two text cells from cells 0 to 4. GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SkillSkinBase (Resources/Tables/Tab_SkillSkinBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SkillSkinBase : ITableData
    {
        public int Id;
        public List<int> FakeObjIDList = new List<int>();
        public int MaxAP;
        /// <summary>
        /// Both text fields start as empty strings and are overwritten in Load by ToStr from cells
        /// 3 and 4.
        /// </summary>
        public string NameSprite = "";
        public string UnlockDesc = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FakeObjIDList = DataProvider.ToIntList(cells, 1);
            MaxAP = DataProvider.ToInt(cells, 2);
            NameSprite = DataProvider.ToStr(cells, 3);
            UnlockDesc = DataProvider.ToStr(cells, 4);
        }
    }
}
