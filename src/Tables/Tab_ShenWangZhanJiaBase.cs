/*
 * Holds a Tab_ShenWangZhanJiaBase row. Load splits the line on tabs, reads AttrRatio with ToFloat,
 * Tag with ToStr and the rest with ToInt, and GetId returns column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenWangZhanJiaBase (Resources/Tables/Tab_ShenWangZhanJiaBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenWangZhanJiaBase : ITableData
    {
        public int Id;
        public float AttrRatio;
        public int EndTime;
        public int Info;
        public int StartTime;
        public string Tag = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // AttrRatio is the only float column among these tables and is parsed by
            // DataProvider.ToFloat.
            AttrRatio = DataProvider.ToFloat(cells, 1);
            EndTime = DataProvider.ToInt(cells, 2);
            Info = DataProvider.ToInt(cells, 3);
            StartTime = DataProvider.ToInt(cells, 4);
            Tag = DataProvider.ToStr(cells, 5);
        }
    }
}
