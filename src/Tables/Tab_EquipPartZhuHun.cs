/*
 * Offers a static Instance that forwards to DataInstance<Tab_EquipPartZhuHun>.Instance. Load fills
 * an id/value list pair, the IsStep flag and three ints from cells 0 to 6 in fixed order.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipPartZhuHun (Resources/Tables/Tab_EquipPartZhuHun.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipPartZhuHun : ITableData
    {
        public static DataInstance<Tab_EquipPartZhuHun> Instance
        {
            get { return DataInstance<Tab_EquipPartZhuHun>.Instance; }
        }

        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public bool IsStep;
        public int ItemCount;
        public int ItemId;
        public int StarNeed;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            // IsStep is parsed with ToBool from cell 3; the count and id columns that follow come
            // as ItemCount and then ItemId.
            IsStep = DataProvider.ToBool(cells, 3);
            ItemCount = DataProvider.ToInt(cells, 4);
            ItemId = DataProvider.ToInt(cells, 5);
            StarNeed = DataProvider.ToInt(cells, 6);
        }
    }
}
