using System.Collections.Generic;
using Shark;

/// <summary>
/// What the auction house last told the player: their stall (and how many of its items wait for
/// review), the items they follow, the price list and suggested price of an item, the search
/// results with their page, and the deal records.
/// </summary>
public class AuctionData
{
    public List<SMDAuctionItem> UserStall = new List<SMDAuctionItem>();
    public int ReviewCount = 0;
    public List<long> CaredItemGuids = new List<long>();
    public List<SMDAuctionItem> CaredItems = new List<SMDAuctionItem>();
    public List<SMDAuctionItem> PriceItems = new List<SMDAuctionItem>();
    public int RecommendPrice = 0;
    public List<SMDAuctionItem> SearchItems = new List<SMDAuctionItem>();
    public int CurrentPage = 0;
    public int TotalPage = 0;
    public List<SMDAuctionDealRecord> DealRecords = new List<SMDAuctionDealRecord>();
}
