/*
 * Holds one parsed row of a tab-separated table. Load splits a text line on tabs and assigns each
 * cell to a field by its fixed position. GetId then returns the value from the first cell as the
 * row's key. The list fields start as empty lists, so an instance that Load has not yet filled
 * still has lists to read.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChangeJobPhase (Resources/Tables/Tab_ChangeJobPhase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChangeJobPhase : ITableData
    {
        public int ID;
        /// <summary>
        /// AttrIDList is read from its own column, separately from AttrValueList, so pairing the
        /// two by index works only as far as the data keeps their lengths equal.
        /// </summary>
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public string DictID = "";
        public int ItemID;
        public string Name = "";
        public List<int> ParamIdList = new List<int>();
        public List<int> ParamList = new List<int>();
        public List<int> TypeList = new List<int>();
        public List<int> UiInfoIdList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // The cell indexes below are fixed positions. Inserting, removing or reordering a
            // column in the text shifts every later field, so the assignment order here must match
            // the file.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            DictID = DataProvider.ToStr(cells, 3);
            ItemID = DataProvider.ToInt(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
            ParamIdList = DataProvider.ToIntList(cells, 6);
            ParamList = DataProvider.ToIntList(cells, 7);
            TypeList = DataProvider.ToIntList(cells, 8);
            UiInfoIdList = DataProvider.ToIntList(cells, 9);
        }
    }
}
