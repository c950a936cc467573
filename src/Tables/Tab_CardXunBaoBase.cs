using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CardXunBaoBase (Resources/Tables/Tab_CardXunBaoBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CardXunBaoBase : ITableData
    {
        public int Id;
        public int DesLabel;
        public string DesSprite = "";
        public int NeedItemId;
        public int ShopItemId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DesLabel = DataProvider.ToInt(cells, 1);
            DesSprite = DataProvider.ToStr(cells, 2);
            NeedItemId = DataProvider.ToInt(cells, 3);
            ShopItemId = DataProvider.ToInt(cells, 4);
        }
    }
}
