/*
 * Reads one tab-split line into an id, a flag from ToBool and two integer lists; GetId returns the
 * id as the row's key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShengLingCopySceneType (Resources/Tables/Tab_ShengLingCopySceneType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShengLingCopySceneType : ITableData
    {
        public int Id;
        public bool IsActive;
        public List<int> UnLockParamList = new List<int>();
        public List<int> UnLockTypeList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Cell 1 goes through ToBool rather than ToInt, so its text must be in a form that
            // helper reads as true or false.
            IsActive = DataProvider.ToBool(cells, 1);
            UnLockParamList = DataProvider.ToIntList(cells, 2);
            UnLockTypeList = DataProvider.ToIntList(cells, 3);
        }
    }
}
