using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CommonItemParamTypeList (Resources/Tables/Tab_CommonItemParamTypeList.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CommonItemParamTypeList : ITableData
    {
        public int Id;
        public List<int> ParamTypeList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ParamTypeList = DataProvider.ToIntList(cells, 1);
        }
    }
}
