using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OptionType (Resources/Tables/Tab_OptionType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OptionType : ITableData
    {
        public int Id;
        public List<int> OptionList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            OptionList = DataProvider.ToIntList(cells, 1);
        }
    }
}
