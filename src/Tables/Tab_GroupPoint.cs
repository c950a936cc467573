/*
 * Parses one tab-separated line into the row's 25 public fields. Load reads cells 0 through 24 in
 * field declaration order, choosing ToBool, ToStr, ToIntList or ToInt by each field's type, and
 * GetId returns the integer from cell 0. Because every field is bound to a fixed index, adding or
 * removing a column shifts every later index, so the field list and the indexes in Load must
 * change together.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GroupPoint (Resources/Tables/Tab_GroupPoint.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GroupPoint : ITableData
    {
        public int Id;
        public bool AchieveEffect;
        public int CharModelID;
        public int DelDict;
        public int FinishAnimId;
        public int FinishedEffectID;
        public string IconPath = "";
        public bool IsDelete;
        public bool IsOnlyClient;
        public int LimitIndex;
        public int LimitNum;
        public string Name = "";
        public int PLifeTime;
        public int PShowInChat;
        public int PStrId;
        public List<int> ParamList = new List<int>();
        public int PlayerCKEffectId;
        public int PlayerHLEffectId;
        public int PlayerInBloodEffect;
        public int PlayerKZEffectId;
        public int PlayerYJEffectId;
        public int ProgressBase;
        public int SelfEffectId;
        public int StopRange;
        public int Type;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Split keeps empty cells, so "5\t\t3" gives three cells, and a blank column still
            // counts toward the indexes of the columns after it.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Cells 1, 7 and 8 are the only ones read as booleans; every other scalar is an int or
            // a string.
            AchieveEffect = DataProvider.ToBool(cells, 1);
            CharModelID = DataProvider.ToInt(cells, 2);
            DelDict = DataProvider.ToInt(cells, 3);
            FinishAnimId = DataProvider.ToInt(cells, 4);
            FinishedEffectID = DataProvider.ToInt(cells, 5);
            // IconPath (cell 6) and Name (cell 11) overwrite the empty-string defaults, which only
            // remain on an instance that has never been loaded.
            IconPath = DataProvider.ToStr(cells, 6);
            IsDelete = DataProvider.ToBool(cells, 7);
            IsOnlyClient = DataProvider.ToBool(cells, 8);
            LimitIndex = DataProvider.ToInt(cells, 9);
            LimitNum = DataProvider.ToInt(cells, 10);
            Name = DataProvider.ToStr(cells, 11);
            PLifeTime = DataProvider.ToInt(cells, 12);
            PShowInChat = DataProvider.ToInt(cells, 13);
            PStrId = DataProvider.ToInt(cells, 14);
            // ParamList is the only list column, and the assignment replaces the list reference
            // rather than adding to the existing list.
            ParamList = DataProvider.ToIntList(cells, 15);
            // Cells 16 to 20 hold the five Player effect fields in the same order they are
            // declared.
            PlayerCKEffectId = DataProvider.ToInt(cells, 16);
            PlayerHLEffectId = DataProvider.ToInt(cells, 17);
            PlayerInBloodEffect = DataProvider.ToInt(cells, 18);
            PlayerKZEffectId = DataProvider.ToInt(cells, 19);
            PlayerYJEffectId = DataProvider.ToInt(cells, 20);
            ProgressBase = DataProvider.ToInt(cells, 21);
            SelfEffectId = DataProvider.ToInt(cells, 22);
            StopRange = DataProvider.ToInt(cells, 23);
            // Type in cell 24 is the highest index read, so a complete row has 25 cells.
            Type = DataProvider.ToInt(cells, 24);
        }
    }
}
