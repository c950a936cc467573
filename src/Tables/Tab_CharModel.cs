/*
 * Describes one row of a tab-separated table and also exposes the shared DataInstance for this row
 * type through the static Instance property, so callers reach the loaded table through the class
 * itself. Load fills the fields by fixed column index. Float columns go through ToFloat and list
 * columns through ToIntList.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CharModel (Resources/Tables/Tab_CharModel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CharModel : ITableData
    {
        /// <summary>
        /// Each get forwards to DataInstance&lt;Tab_CharModel&gt;.Instance and stores nothing in
        /// this class.
        /// </summary>
        public static DataInstance<Tab_CharModel> Instance
        {
            get { return DataInstance<Tab_CharModel>.Instance; }
        }

        public int Id;
        public string AnimPath = "";
        public List<int> DeyColorList = new List<int>();
        public int FakeObjId;
        public float FresnelPower;
        public float FresnelSize;
        public string HeadPic = "";
        public int ModelHeight;
        public int ModelRadius;
        public string Name = "";
        public string ResPath = "";
        public int Scale;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AnimPath = DataProvider.ToStr(cells, 1);
            DeyColorList = DataProvider.ToIntList(cells, 2);
            FakeObjId = DataProvider.ToInt(cells, 3);
            // FresnelPower and FresnelSize, in cells 4 and 5, are the only float columns in this
            // row.
            FresnelPower = DataProvider.ToFloat(cells, 4);
            FresnelSize = DataProvider.ToFloat(cells, 5);
            HeadPic = DataProvider.ToStr(cells, 6);
            ModelHeight = DataProvider.ToInt(cells, 7);
            ModelRadius = DataProvider.ToInt(cells, 8);
            Name = DataProvider.ToStr(cells, 9);
            ResPath = DataProvider.ToStr(cells, 10);
            Scale = DataProvider.ToInt(cells, 11);
        }
    }
}
