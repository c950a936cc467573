using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ItemButtonLogic (Resources/Tables/Tab_ItemButtonLogic.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ItemButtonLogic : ITableData
    {
        public int Id;
        public int FuntionOpenID;
        public List<int> UseParamList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FuntionOpenID = DataProvider.ToInt(cells, 1);
            UseParamList = DataProvider.ToIntList(cells, 2);
        }
    }
}
