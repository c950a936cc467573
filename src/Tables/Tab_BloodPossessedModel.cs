/*
 * Fills one row of six columns from a tab-separated line: five integers and one integer list.
 * GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BloodPossessedModel (Resources/Tables/Tab_BloodPossessedModel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BloodPossessedModel : ITableData
    {
        public int Id;
        public int AnimID;
        public int CharModelID;
        public int EffectID;
        public int EndEffectID;
        public List<int> SkillIDList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AnimID = DataProvider.ToInt(cells, 1);
            CharModelID = DataProvider.ToInt(cells, 2);
            EffectID = DataProvider.ToInt(cells, 3);
            EndEffectID = DataProvider.ToInt(cells, 4);
            // SkillIDList is read from the last column, index 5, and replaces the empty list the
            // field starts with.
            SkillIDList = DataProvider.ToIntList(cells, 5);
        }
    }
}
