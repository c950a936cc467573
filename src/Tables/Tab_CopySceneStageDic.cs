/*
 * Parses one tab-separated line into a row keyed by ID. Its columns are integers, one integer list
 * and the string Titils.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CopySceneStageDic (Resources/Tables/Tab_CopySceneStageDic.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CopySceneStageDic : ITableData
    {
        public int ID;
        public int DicNum;
        public int IconId;
        public int PlayStrDic;
        public int StageDic;
        public int StageTip;
        public List<int> TipNumIDList = new List<int>();
        public int Tips1Num;
        public string Titils = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            DicNum = DataProvider.ToInt(cells, 1);
            IconId = DataProvider.ToInt(cells, 2);
            PlayStrDic = DataProvider.ToInt(cells, 3);
            StageDic = DataProvider.ToInt(cells, 4);
            StageTip = DataProvider.ToInt(cells, 5);
            // TipNumIDList is the only list column, in cell 6, and sits just before the single
            // integer Tips1Num. The two are read separately, and Load does not relate them.
            TipNumIDList = DataProvider.ToIntList(cells, 6);
            Tips1Num = DataProvider.ToInt(cells, 7);
            Titils = DataProvider.ToStr(cells, 8);
        }
    }
}
