/*
 * Holds one row of a wide tab-separated table of thirty-seven columns, mostly integers and
 * booleans with a few strings. The static Instance property exposes the shared DataInstance for
 * this type. Load fills every field in column order from a single split. GetId and the ID property
 * both return the Id field.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CommonItem (Resources/Tables/Tab_CommonItem.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CommonItem : ITableData
    {
        /// <summary>
        /// Each get forwards to DataInstance&lt;Tab_CommonItem&gt;.Instance and stores nothing in
        /// this class.
        /// </summary>
        public static DataInstance<Tab_CommonItem> Instance
        {
            get { return DataInstance<Tab_CommonItem>.Instance; }
        }

        public int Id;
        public int BindType;
        public bool CanCompound;
        public bool CanGift;
        public bool CanThrow;
        public int ClassID;
        public int CooldownId;
        public string DropModle = "";
        public int ExistTime;
        public int GetPathID;
        public string Icon = "";
        public int IconAtlasName;
        public bool IsAuctionItem;
        public bool IsCanBatchUse;
        public bool IsCanMultipleUse;
        public bool IsQuickUse;
        public bool IsUseOnGet;
        public int ItemButtonID;
        public int LimitMDId;
        public int MaxAdvRequire;
        public int MaxLevelRequire;
        public int MaxStackSize;
        public int MenPaiRequire;
        public int MinAdvRequire;
        public int MinLevelRequire;
        public string Name = "";
        public int Quality;
        public int SellPrice;
        public bool SendLicense;
        public int SortId;
        public int SubClassID;
        public int TipEquipDataList;
        public string Tips = "";
        public int UseLimitNum;
        public int UseLogicId;
        public int UseParam;
        public int UseParamSec;

        /// <summary>
        /// ID is a read-only alias of Id. Because it has no setter, the key can only be set through
        /// the Id field, which Load fills from cell 0.
        /// </summary>
        public int ID
        {
            get { return Id; }
        }

        /// <summary>
        /// GetId returns the same value as the ID property, since both read the Id field.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Indexes run from 0 to 36 with no gaps, one per field in declaration order. Adding a
            // column therefore means shifting every index after its position.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BindType = DataProvider.ToInt(cells, 1);
            // CanCompound and the other boolean columns (cells 3, 4, 12 to 16 and 28) are all read
            // through ToBool, so each accepts whatever text form ToBool accepts.
            CanCompound = DataProvider.ToBool(cells, 2);
            CanGift = DataProvider.ToBool(cells, 3);
            CanThrow = DataProvider.ToBool(cells, 4);
            ClassID = DataProvider.ToInt(cells, 5);
            CooldownId = DataProvider.ToInt(cells, 6);
            DropModle = DataProvider.ToStr(cells, 7);
            ExistTime = DataProvider.ToInt(cells, 8);
            GetPathID = DataProvider.ToInt(cells, 9);
            Icon = DataProvider.ToStr(cells, 10);
            // IconAtlasName is read with ToInt into an int field, so this column is held as a
            // number, not as text.
            IconAtlasName = DataProvider.ToInt(cells, 11);
            IsAuctionItem = DataProvider.ToBool(cells, 12);
            IsCanBatchUse = DataProvider.ToBool(cells, 13);
            IsCanMultipleUse = DataProvider.ToBool(cells, 14);
            IsQuickUse = DataProvider.ToBool(cells, 15);
            IsUseOnGet = DataProvider.ToBool(cells, 16);
            ItemButtonID = DataProvider.ToInt(cells, 17);
            LimitMDId = DataProvider.ToInt(cells, 18);
            MaxAdvRequire = DataProvider.ToInt(cells, 19);
            MaxLevelRequire = DataProvider.ToInt(cells, 20);
            MaxStackSize = DataProvider.ToInt(cells, 21);
            MenPaiRequire = DataProvider.ToInt(cells, 22);
            MinAdvRequire = DataProvider.ToInt(cells, 23);
            MinLevelRequire = DataProvider.ToInt(cells, 24);
            Name = DataProvider.ToStr(cells, 25);
            Quality = DataProvider.ToInt(cells, 26);
            SellPrice = DataProvider.ToInt(cells, 27);
            SendLicense = DataProvider.ToBool(cells, 28);
            SortId = DataProvider.ToInt(cells, 29);
            SubClassID = DataProvider.ToInt(cells, 30);
            // TipEquipDataList is a single int read through ToInt, not a list, whatever its name
            // suggests.
            TipEquipDataList = DataProvider.ToInt(cells, 31);
            Tips = DataProvider.ToStr(cells, 32);
            UseLimitNum = DataProvider.ToInt(cells, 33);
            UseLogicId = DataProvider.ToInt(cells, 34);
            UseParam = DataProvider.ToInt(cells, 35);
            UseParamSec = DataProvider.ToInt(cells, 36);
        }
    }
}
