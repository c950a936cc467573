/*
 * Reads one row of seven integer columns from a tab-separated line into Id and six further
 * integers. GetId returns Id once Load has run.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActivityChickenBase (Resources/Tables/Tab_ActivityChickenBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActivityChickenBase : ITableData
    {
        public int Id;
        public int ActivityDesc;
        public int ChickenNum;
        public int EagleNum;
        /// <summary>
        /// EndTime is column 4 and OpenTime is column 6. Both are plain integers, and Load does not
        /// compare them with each other.
        /// </summary>
        public int EndTime;
        public int JoinCount;
        public int OpenTime;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ActivityDesc = DataProvider.ToInt(cells, 1);
            ChickenNum = DataProvider.ToInt(cells, 2);
            EagleNum = DataProvider.ToInt(cells, 3);
            EndTime = DataProvider.ToInt(cells, 4);
            JoinCount = DataProvider.ToInt(cells, 5);
            OpenTime = DataProvider.ToInt(cells, 6);
        }
    }
}
