/*
 * Represents one row of seven columns: Load splits a tab-separated line and reads ID, a string
 * label list, three integer ids and two text cells from cells 0 to 6. GetId returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TianDaoShengYuan (Resources/Tables/Tab_TianDaoShengYuan.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TianDaoShengYuan : ITableData
    {
        public int ID;
        public List<string> LabelList = new List<string>();
        public int LabelStrId;
        public int MFID_A;
        public int MFID_S;
        public string Name = "";
        public string Sprite = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // Labels are kept as strings via ToStrList, while LabelStrId in cell 2 is a single
            // integer read separately.
            LabelList = DataProvider.ToStrList(cells, 1);
            LabelStrId = DataProvider.ToInt(cells, 2);
            MFID_A = DataProvider.ToInt(cells, 3);
            MFID_S = DataProvider.ToInt(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
            Sprite = DataProvider.ToStr(cells, 6);
        }
    }
}
