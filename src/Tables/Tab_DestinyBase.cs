/*
 * Parses one tab-separated line of fifteen columns into a row keyed by Id. Most columns are
 * integers, with four string columns and one integer list, and each is read from a fixed cell
 * index.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_DestinyBase (Resources/Tables/Tab_DestinyBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_DestinyBase : ITableData
    {
        public int Id;
        public int AttributeLessId;
        public int Class;
        public int CopySceneID;
        public int DescId;
        public int FakeobjID;
        public string Getpath = "";
        public string GetpathName = "";
        public int LevelLimit;
        public int MaxLv;
        public int MissionID;
        public string Name = "";
        /// <summary>
        /// PassiveSkillList is the row's only list, taken from cell 12 by ToIntList. Every other
        /// field holds a single value.
        /// </summary>
        public List<int> PassiveSkillList = new List<int>();
        public int SceneGroupPointId;
        public string SubTitle = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Strings go through ToStr and integers through ToInt, all from this one split.
            // Getpath and GetpathName are two separate text cells, 6 and 7, while Name and
            // SubTitle are in cells 11 and 14.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttributeLessId = DataProvider.ToInt(cells, 1);
            Class = DataProvider.ToInt(cells, 2);
            CopySceneID = DataProvider.ToInt(cells, 3);
            DescId = DataProvider.ToInt(cells, 4);
            FakeobjID = DataProvider.ToInt(cells, 5);
            Getpath = DataProvider.ToStr(cells, 6);
            GetpathName = DataProvider.ToStr(cells, 7);
            LevelLimit = DataProvider.ToInt(cells, 8);
            MaxLv = DataProvider.ToInt(cells, 9);
            MissionID = DataProvider.ToInt(cells, 10);
            Name = DataProvider.ToStr(cells, 11);
            PassiveSkillList = DataProvider.ToIntList(cells, 12);
            SceneGroupPointId = DataProvider.ToInt(cells, 13);
            SubTitle = DataProvider.ToStr(cells, 14);
        }
    }
}
