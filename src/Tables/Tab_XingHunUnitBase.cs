/*
 * Parses one line of Tab_XingHunUnitBase into eleven fields: Load splits on tabs and converts each
 * cell by fixed index through DataProvider, four of them into int lists. The key is the upper-case
 * ID field, which GetId returns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingHunUnitBase (Resources/Tables/Tab_XingHunUnitBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingHunUnitBase : ITableData
    {
        /// <summary>
        /// Named ID, not Id as in some other tables; GetId reads this field.
        /// </summary>
        public int ID;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public string EffectPath = "";
        public int FakeObjId;
        public int ItemId;
        public int MenPai;
        public string Name = "";
        public string StarSoulName = "";
        public List<int> UnLockParamList = new List<int>();
        public List<int> UnLockTypeList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            EffectPath = DataProvider.ToStr(cells, 3);
            FakeObjId = DataProvider.ToInt(cells, 4);
            ItemId = DataProvider.ToInt(cells, 5);
            MenPai = DataProvider.ToInt(cells, 6);
            Name = DataProvider.ToStr(cells, 7);
            StarSoulName = DataProvider.ToStr(cells, 8);
            // UnLockParamList sits in column 9 and UnLockTypeList in column 10; they are separate
            // lists with no length check here.
            UnLockParamList = DataProvider.ToIntList(cells, 9);
            UnLockTypeList = DataProvider.ToIntList(cells, 10);
        }
    }
}
