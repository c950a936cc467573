/*
 * Loads one tab-separated line into a row of a boolean, integers and strings, read by fixed column
 * position and keyed by cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ClientStoryTable (Resources/Tables/Tab_ClientStoryTable.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ClientStoryTable : ITableData
    {
        public int Id;
        public bool IsShowFakeObj;
        public int NextId;
        public int NextPageTime;
        public string RoleName = "";
        public int SoundID;
        public int SpeakerID;
        public string Story = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            IsShowFakeObj = DataProvider.ToBool(cells, 1);
            // NextId is an integer from cell 2. Load only stores it and looks nothing up, so
            // checking whether it names another row is left to the caller.
            NextId = DataProvider.ToInt(cells, 2);
            NextPageTime = DataProvider.ToInt(cells, 3);
            RoleName = DataProvider.ToStr(cells, 4);
            SoundID = DataProvider.ToInt(cells, 5);
            SpeakerID = DataProvider.ToInt(cells, 6);
            Story = DataProvider.ToStr(cells, 7);
        }
    }
}
