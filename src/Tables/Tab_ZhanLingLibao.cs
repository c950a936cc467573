/*
 * Turns one tab-separated line of Tab_ZhanLingLibao into nine fields, four of them int lists, by
 * fixed column index through DataProvider; GetId returns ID as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ZhanLingLibao (Resources/Tables/Tab_ZhanLingLibao.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ZhanLingLibao : ITableData
    {
        public int ID;
        public int ConsumeMoney;
        public int ConsumeYuanBao;
        public int Days;
        public List<int> ItemIDGudingList = new List<int>();
        public List<int> ItemIDList = new List<int>();
        public List<int> ItemNumGudingList = new List<int>();
        public List<int> ItemNumList = new List<int>();
        public int Type;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ConsumeMoney = DataProvider.ToInt(cells, 1);
            ConsumeYuanBao = DataProvider.ToInt(cells, 2);
            Days = DataProvider.ToInt(cells, 3);
            // The four id and count lists each come from their own cell in columns 4 to 7, so
            // their lengths are not matched against each other here.
            ItemIDGudingList = DataProvider.ToIntList(cells, 4);
            ItemIDList = DataProvider.ToIntList(cells, 5);
            ItemNumGudingList = DataProvider.ToIntList(cells, 6);
            ItemNumList = DataProvider.ToIntList(cells, 7);
            Type = DataProvider.ToInt(cells, 8);
        }
    }
}
