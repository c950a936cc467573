/*
 * Holds one parsed row of a six-column tab-separated table: two integer lists followed by three
 * integer cost fields, read by position in Load and keyed by the Id that GetId returns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OldGodItemLevelUp (Resources/Tables/Tab_OldGodItemLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OldGodItemLevelUp : ITableData
    {
        public int Id;
        public List<int> BaseAttrIdList = new List<int>();
        public List<int> BaseAttrValueList = new List<int>();
        public int MoneyCost;
        public int MoneyType;
        public int PerTimeMoneyCost;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BaseAttrIdList = DataProvider.ToIntList(cells, 1);
            BaseAttrValueList = DataProvider.ToIntList(cells, 2);
            // MoneyCost and PerTimeMoneyCost are separate columns (3 and 5), with MoneyType
            // between them; Load reads each as given and computes neither from the other.
            MoneyCost = DataProvider.ToInt(cells, 3);
            MoneyType = DataProvider.ToInt(cells, 4);
            PerTimeMoneyCost = DataProvider.ToInt(cells, 5);
        }
    }
}
