/*
 * Turns one tab-separated row of Tab_KaiFuPaiHangType into public fields, reading each one from a
 * fixed cell index in Load, and returns the column-0 value from GetId for ITableData. The list
 * fields start empty and Load replaces them, so a row that was never loaded reads as empty lists
 * rather than null.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_KaiFuPaiHangType (Resources/Tables/Tab_KaiFuPaiHangType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_KaiFuPaiHangType : ITableData
    {
        public int Id;
        public bool IsBind;
        public List<int> RewardByJobList = new List<int>();
        public List<string> RewardByJobNameList = new List<string>();
        public List<int> RewardList = new List<int>();
        public List<string> RewardNameList = new List<string>();
        public List<int> RewardNumList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // String.Split keeps empty entries, so "3\t\t..." gives an empty cell at index 1
            // instead of shifting the later columns left.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            IsBind = DataProvider.ToBool(cells, 1);
            RewardByJobList = DataProvider.ToIntList(cells, 2);
            RewardByJobNameList = DataProvider.ToStrList(cells, 3);
            RewardList = DataProvider.ToIntList(cells, 4);
            RewardNameList = DataProvider.ToStrList(cells, 5);
            RewardNumList = DataProvider.ToIntList(cells, 6);
        }
    }
}
