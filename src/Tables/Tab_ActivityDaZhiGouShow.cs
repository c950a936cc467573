/*
 * Parses one row of nine columns from a tab-separated line: mostly strings, plus two integers and
 * one integer list. GetId returns Id once Load has filled the fields.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActivityDaZhiGouShow (Resources/Tables/Tab_ActivityDaZhiGouShow.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActivityDaZhiGouShow : ITableData
    {
        public int Id;
        public string CloseSpr = "";
        public int Combat;
        public string DesSprite = "";
        /// <summary>
        /// FakeObjIDList is the only list column, index 4. Load replaces its initial empty list
        /// with whatever DataProvider.ToIntList returns for that cell.
        /// </summary>
        public List<int> FakeObjIDList = new List<int>();
        public string RewardBG = "";
        public int SkillID;
        public string Texture = "";
        public string TopDesSprite = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CloseSpr = DataProvider.ToStr(cells, 1);
            Combat = DataProvider.ToInt(cells, 2);
            DesSprite = DataProvider.ToStr(cells, 3);
            FakeObjIDList = DataProvider.ToIntList(cells, 4);
            RewardBG = DataProvider.ToStr(cells, 5);
            SkillID = DataProvider.ToInt(cells, 6);
            Texture = DataProvider.ToStr(cells, 7);
            TopDesSprite = DataProvider.ToStr(cells, 8);
        }
    }
}
