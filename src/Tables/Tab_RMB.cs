/*
 * Holds one parsed row of a thirty-two-column tab-separated table of purchase settings, mostly
 * integers plus four integer lists and three text cells. Load reads cells 0 to 31 in the declared
 * field order, choosing ToInt, ToIntList or ToStr for each. GetId returns the ID from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RMB (Resources/Tables/Tab_RMB.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RMB : ITableData
    {
        public int ID;
        /// <summary>
        /// BindYuanBaoList, ItemCountList, ItemIdList and MoneyTypeList are the list columns (1, 9,
        /// 10 and 14), each built on its own by ToIntList.
        /// </summary>
        public List<int> BindYuanBaoList = new List<int>();
        public int BuyLevelLimit;
        public int BuyVipLimit;
        public int ChannelType;
        public int EndServiceDayAct;
        public string Icon = "";
        /// <summary>
        /// IsCanVoucherLimitUse and IsCanVoucherUse are read with ToInt, not ToBool, so any integer
        /// in the cell is kept as is.
        /// </summary>
        public int IsCanVoucherLimitUse;
        public int IsCanVoucherUse;
        public List<int> ItemCountList = new List<int>();
        public List<int> ItemIdList = new List<int>();
        public int LastGiftId;
        public int LimitValue;
        public int MDId;
        public List<int> MoneyTypeList = new List<int>();
        public string Name = "";
        public int OffSaleTime;
        public int OldMoney;
        public int OnSaleTime;
        public int OpenServiceDayAct;
        /// <summary>
        /// PlatformProductId is read as text at index 20 among integer neighbours, so the value
        /// keeps its exact characters rather than being converted to a number.
        /// </summary>
        public string PlatformProductId = "";
        /// <summary>
        /// Price, PriceSDK and PriceUS are three independent integer columns (21 to 23); Load
        /// derives none from another.
        /// </summary>
        public int Price;
        public int PriceSDK;
        public int PriceUS;
        public int RefreshType;
        public int ShopId;
        /// <summary>
        /// ShowLevelLimit/ShowLevelLimitMax and ShowVipLimit/ShowVipLimitMax are read from adjacent
        /// columns 26 to 29; Load does not check that a minimum is at most its maximum.
        /// </summary>
        public int ShowLevelLimit;
        public int ShowLevelLimitMax;
        public int ShowVipLimit;
        public int ShowVipLimitMax;
        public int TianYu;
        public int YuanBao;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // With 32 fixed indices, adding or removing a column in the file shifts every later
            // field, so the indices below must be kept in step with the file.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            BindYuanBaoList = DataProvider.ToIntList(cells, 1);
            BuyLevelLimit = DataProvider.ToInt(cells, 2);
            BuyVipLimit = DataProvider.ToInt(cells, 3);
            ChannelType = DataProvider.ToInt(cells, 4);
            EndServiceDayAct = DataProvider.ToInt(cells, 5);
            Icon = DataProvider.ToStr(cells, 6);
            IsCanVoucherLimitUse = DataProvider.ToInt(cells, 7);
            IsCanVoucherUse = DataProvider.ToInt(cells, 8);
            ItemCountList = DataProvider.ToIntList(cells, 9);
            ItemIdList = DataProvider.ToIntList(cells, 10);
            LastGiftId = DataProvider.ToInt(cells, 11);
            LimitValue = DataProvider.ToInt(cells, 12);
            MDId = DataProvider.ToInt(cells, 13);
            MoneyTypeList = DataProvider.ToIntList(cells, 14);
            Name = DataProvider.ToStr(cells, 15);
            OffSaleTime = DataProvider.ToInt(cells, 16);
            OldMoney = DataProvider.ToInt(cells, 17);
            OnSaleTime = DataProvider.ToInt(cells, 18);
            OpenServiceDayAct = DataProvider.ToInt(cells, 19);
            PlatformProductId = DataProvider.ToStr(cells, 20);
            Price = DataProvider.ToInt(cells, 21);
            PriceSDK = DataProvider.ToInt(cells, 22);
            PriceUS = DataProvider.ToInt(cells, 23);
            RefreshType = DataProvider.ToInt(cells, 24);
            ShopId = DataProvider.ToInt(cells, 25);
            ShowLevelLimit = DataProvider.ToInt(cells, 26);
            ShowLevelLimitMax = DataProvider.ToInt(cells, 27);
            ShowVipLimit = DataProvider.ToInt(cells, 28);
            ShowVipLimitMax = DataProvider.ToInt(cells, 29);
            TianYu = DataProvider.ToInt(cells, 30);
            YuanBao = DataProvider.ToInt(cells, 31);
        }
    }
}
