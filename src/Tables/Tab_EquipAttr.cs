/*
 * Unlike plain row types, this one exposes a static Instance that forwards to
 * DataInstance<Tab_EquipAttr>.Instance for shared access. Load splits a line on tabs and assigns
 * cells 0 to 19 in order, and GetId returns Id as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipAttr (Resources/Tables/Tab_EquipAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipAttr : ITableData
    {
        /// <summary>
        /// Each access reads DataInstance&lt;Tab_EquipAttr&gt;.Instance again; the property stores
        /// nothing itself.
        /// </summary>
        public static DataInstance<Tab_EquipAttr> Instance
        {
            get { return DataInstance<Tab_EquipAttr>.Instance; }
        }

        public int Id;
        /// <summary>
        /// The six attribute slots are flat ID/value field pairs rather than lists, so slot n
        /// occupies cells 2n+1 and 2n+2. For example, slot 3 reads cells 7 and 8.
        /// </summary>
        public int Attribute0ID;
        public int Attribute0Value;
        public int Attribute1ID;
        public int Attribute1Value;
        public int Attribute2ID;
        public int Attribute2Value;
        public int Attribute3ID;
        public int Attribute3Value;
        public int Attribute4ID;
        public int Attribute4Value;
        public int Attribute5ID;
        public int Attribute5Value;
        public int Component;
        public int FenJieCount;
        public bool IsShenZhuang;
        public int JieLvl;
        public int ModelId;
        public int RMBAttribute;
        public int StarCount;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Attribute0ID = DataProvider.ToInt(cells, 1);
            Attribute0Value = DataProvider.ToInt(cells, 2);
            Attribute1ID = DataProvider.ToInt(cells, 3);
            Attribute1Value = DataProvider.ToInt(cells, 4);
            Attribute2ID = DataProvider.ToInt(cells, 5);
            Attribute2Value = DataProvider.ToInt(cells, 6);
            Attribute3ID = DataProvider.ToInt(cells, 7);
            Attribute3Value = DataProvider.ToInt(cells, 8);
            Attribute4ID = DataProvider.ToInt(cells, 9);
            Attribute4Value = DataProvider.ToInt(cells, 10);
            Attribute5ID = DataProvider.ToInt(cells, 11);
            Attribute5Value = DataProvider.ToInt(cells, 12);
            Component = DataProvider.ToInt(cells, 13);
            FenJieCount = DataProvider.ToInt(cells, 14);
            // IsShenZhuang is the one boolean column, read from cell 15 with ToBool.
            IsShenZhuang = DataProvider.ToBool(cells, 15);
            JieLvl = DataProvider.ToInt(cells, 16);
            ModelId = DataProvider.ToInt(cells, 17);
            RMBAttribute = DataProvider.ToInt(cells, 18);
            StarCount = DataProvider.ToInt(cells, 19);
        }
    }
}
