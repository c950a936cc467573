/*
 * Parses one Tab_MarryXinWuBase row: two pairs of id and value lists, plus Exp, Level, PayItemID
 * and Step. Each field comes from its fixed column of the tab-split line, and GetId returns Id
 * from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MarryXinWuBase (Resources/Tables/Tab_MarryXinWuBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MarryXinWuBase : ITableData
    {
        public int Id;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int Exp;
        public int Level;
        public int PayItemID;
        public List<int> SpecAttrIDList = new List<int>();
        public List<int> SpectAttrValueList = new List<int>();
        public int Step;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            Exp = DataProvider.ToInt(cells, 3);
            Level = DataProvider.ToInt(cells, 4);
            PayItemID = DataProvider.ToInt(cells, 5);
            // SpecAttrIDList and SpectAttrValueList come from cells 6 and 7. Like the ordinary
            // attribute lists in cells 1 and 2, they are read separately and their lengths are
            // never checked against each other.
            SpecAttrIDList = DataProvider.ToIntList(cells, 6);
            SpectAttrValueList = DataProvider.ToIntList(cells, 7);
            Step = DataProvider.ToInt(cells, 8);
        }
    }
}
