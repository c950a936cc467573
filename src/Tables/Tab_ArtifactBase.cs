/*
 * Builds one row of nineteen columns from a tab-separated line, filling integers, strings and
 * three integer lists through the DataProvider helper for each type. GetId returns Id. After Id
 * the fields are sorted by name, and Load reads the columns in that same order, so a new column
 * means renumbering every later index.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ArtifactBase (Resources/Tables/Tab_ArtifactBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ArtifactBase : ITableData
    {
        public int Id;
        public int AttributeLessId;
        public int Class;
        public int CopySceneID;
        public int DescId;
        public int FakeobjID;
        public string Getpath = "";
        public string GetpathName = "";
        public int Index;
        /// <summary>
        /// LevelAddPassiveSkillList, LevelConditionList and PassiveSkillList are each read from
        /// their own column: 9, 10 and 15. Load places no link between their lengths.
        /// </summary>
        public List<int> LevelAddPassiveSkillList = new List<int>();
        public List<int> LevelConditionList = new List<int>();
        public int LevelLimit;
        public int LevelUpType;
        public int MissionID;
        public string Name = "";
        public List<int> PassiveSkillList = new List<int>();
        public int SceneGroupPointId;
        public string SubTitle = "";
        public string Title = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Columns are counted from 0. Id is cell 0 and Title, the nineteenth column, is cell
            // 18, so a line with fewer tabs leaves the later cells to whatever DataProvider does
            // with an index past the end.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttributeLessId = DataProvider.ToInt(cells, 1);
            Class = DataProvider.ToInt(cells, 2);
            CopySceneID = DataProvider.ToInt(cells, 3);
            DescId = DataProvider.ToInt(cells, 4);
            FakeobjID = DataProvider.ToInt(cells, 5);
            Getpath = DataProvider.ToStr(cells, 6);
            GetpathName = DataProvider.ToStr(cells, 7);
            Index = DataProvider.ToInt(cells, 8);
            LevelAddPassiveSkillList = DataProvider.ToIntList(cells, 9);
            LevelConditionList = DataProvider.ToIntList(cells, 10);
            LevelLimit = DataProvider.ToInt(cells, 11);
            LevelUpType = DataProvider.ToInt(cells, 12);
            MissionID = DataProvider.ToInt(cells, 13);
            Name = DataProvider.ToStr(cells, 14);
            PassiveSkillList = DataProvider.ToIntList(cells, 15);
            SceneGroupPointId = DataProvider.ToInt(cells, 16);
            SubTitle = DataProvider.ToStr(cells, 17);
            Title = DataProvider.ToStr(cells, 18);
        }
    }
}
