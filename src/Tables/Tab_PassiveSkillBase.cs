/*
 * Holds one parsed row of a five-column tab-separated table and gives static access to the shared
 * DataInstance for this row type. Load reads the fields by position, and GetId returns the ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PassiveSkillBase (Resources/Tables/Tab_PassiveSkillBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PassiveSkillBase : ITableData
    {
        /// <summary>
        /// Only forwards to DataInstance&lt;Tab_PassiveSkillBase&gt;.Instance, so every caller
        /// reaches the same shared object.
        /// </summary>
        public static DataInstance<Tab_PassiveSkillBase> Instance
        {
            get { return DataInstance<Tab_PassiveSkillBase>.Instance; }
        }

        public int ID;
        public int CoolDownTime;
        public string Icon = "";
        public string Name = "";
        public int SkillDescId;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // CoolDownTime is read as a plain int; Load applies no unit or range to it.
            CoolDownTime = DataProvider.ToInt(cells, 1);
            Icon = DataProvider.ToStr(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
            SkillDescId = DataProvider.ToInt(cells, 4);
        }
    }
}
