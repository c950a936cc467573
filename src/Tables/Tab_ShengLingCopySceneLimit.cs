/*
 * Represents one scene-limit row: Load splits a tab-separated line and reads Id and BossCount as
 * integers, IsActive as a boolean through DataProvider.ToBool, and two unlock lists. GetId returns
 * Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShengLingCopySceneLimit (Resources/Tables/Tab_ShengLingCopySceneLimit.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShengLingCopySceneLimit : ITableData
    {
        public int Id;
        public int BossCount;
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
            BossCount = DataProvider.ToInt(cells, 1);
            IsActive = DataProvider.ToBool(cells, 2);
            // The parameter list is read from cell 3, before the type list in cell 4; keep that
            // order if the file layout changes.
            UnLockParamList = DataProvider.ToIntList(cells, 3);
            UnLockTypeList = DataProvider.ToIntList(cells, 4);
        }
    }
}
