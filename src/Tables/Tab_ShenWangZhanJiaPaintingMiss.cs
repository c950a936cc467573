/*
 * Holds one Tab_ShenWangZhanJiaPaintingMiss row. Load splits the tab-separated line, reads Desc
 * and MissName as strings and the other five columns as ints, and GetId returns column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenWangZhanJiaPaintingMiss (Resources/Tables/Tab_ShenWangZhanJiaPaintingMiss.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenWangZhanJiaPaintingMiss : ITableData
    {
        public int ID;
        public int AddExp;
        public string Desc = "";
        public int GetPathBaseId;
        public string MissName = "";
        public int MissNum;
        public int MissTimeType;

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Load reassigns every field, so calling it again on the same object fully replaces the
        /// previous row's values.
        /// </summary>
        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AddExp = DataProvider.ToInt(cells, 1);
            Desc = DataProvider.ToStr(cells, 2);
            GetPathBaseId = DataProvider.ToInt(cells, 3);
            MissName = DataProvider.ToStr(cells, 4);
            MissNum = DataProvider.ToInt(cells, 5);
            MissTimeType = DataProvider.ToInt(cells, 6);
        }
    }
}
