/*
 * Holds one parsed row of a seven-column tab-separated table and gives static access to the shared
 * DataInstance for this row type through Instance. Load fills the fields by cell position, and
 * GetId returns the Id from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OccupationBase (Resources/Tables/Tab_OccupationBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OccupationBase : ITableData
    {
        /// <summary>
        /// Only forwards to DataInstance&lt;Tab_OccupationBase&gt;.Instance, so every caller
        /// reaches the same shared object.
        /// </summary>
        public static DataInstance<Tab_OccupationBase> Instance
        {
            get { return DataInstance<Tab_OccupationBase>.Instance; }
        }

        public int Id;
        public int DefaultModel;
        public int DefaultWeapon;
        public int FemaleModel;
        public int RoleBaseId;
        public List<int> SkillList = new List<int>();
        public int StarSoulSkillId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DefaultModel = DataProvider.ToInt(cells, 1);
            DefaultWeapon = DataProvider.ToInt(cells, 2);
            FemaleModel = DataProvider.ToInt(cells, 3);
            RoleBaseId = DataProvider.ToInt(cells, 4);
            // SkillList is the only list-valued column in this row; how its cell text becomes
            // numbers is decided by DataProvider.ToIntList.
            SkillList = DataProvider.ToIntList(cells, 5);
            StarSoulSkillId = DataProvider.ToInt(cells, 6);
        }
    }
}
