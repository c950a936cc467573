/*
 * Represents one base skill row and defines eSkillClass for naming SkillClass values. Load splits
 * a tab-separated line, reads Icon as text and IsAutoSelectTar as a boolean, and reads the rest as
 * integers from cells 0 to 8. GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SkillBase (Resources/Tables/Tab_SkillBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SkillBase : ITableData
    {
        /// <summary>
        /// Only the value 1 is named, and SkillClass stays an int, so comparisons need a cast such
        /// as (int)eSkillClass.SkillClass_PuGong.
        /// </summary>
        public enum eSkillClass
        {
            SkillClass_PuGong = 1,
        }

        public int Id;
        public string Icon = "";
        public bool IsAutoSelectTar;
        public int IsMove;
        public int IsMoveBreak;
        public int LevelUpID;
        public int SelLogic;
        public int SkillClass;
        public int TargetType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Icon = DataProvider.ToStr(cells, 1);
            IsAutoSelectTar = DataProvider.ToBool(cells, 2);
            IsMove = DataProvider.ToInt(cells, 3);
            IsMoveBreak = DataProvider.ToInt(cells, 4);
            LevelUpID = DataProvider.ToInt(cells, 5);
            SelLogic = DataProvider.ToInt(cells, 6);
            SkillClass = DataProvider.ToInt(cells, 7);
            TargetType = DataProvider.ToInt(cells, 8);
        }
    }
}
