/*
 * Represents one demonstration row: Load splits a tab-separated line and reads ids, a passive
 * skill list, three position integers and a skill list from cells 0 to 7. GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SkillDemonstration (Resources/Tables/Tab_SkillDemonstration.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SkillDemonstration : ITableData
    {
        public int Id;
        public int CharModelId;
        public int EffectId;
        public List<int> PassiveSkillList = new List<int>();
        public int PosX;
        public int PosY;
        public int PosZ;
        /// <summary>
        /// Unlike PassiveSkillList, this list holds strings, read from cell 7 by ToStrList, so its
        /// entries are not parsed as numbers here.
        /// </summary>
        public List<string> SkillList = new List<string>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CharModelId = DataProvider.ToInt(cells, 1);
            EffectId = DataProvider.ToInt(cells, 2);
            PassiveSkillList = DataProvider.ToIntList(cells, 3);
            PosX = DataProvider.ToInt(cells, 4);
            PosY = DataProvider.ToInt(cells, 5);
            PosZ = DataProvider.ToInt(cells, 6);
            SkillList = DataProvider.ToStrList(cells, 7);
        }
    }
}
