/*
 * Holds the data for one World Cup betting view. Each of the three constructors fills one group of
 * members: match and bet figures, shop entries, or ranking. Members that the chosen constructor
 * does not set keep their defaults: zero, false, null, or an empty shop list.
 */
using System.Collections.Generic;
using Shark;

public class WorldCupData{
    public int MatchId { get; set; }
    public int Team1Id { get; set; }
    public int Team2Id { get; set; }
    public int Team1PlayerCount { get; set; }
    public int Team2PlayerCount { get; set; }
    public int DrawPlayerCount { get; set; }
    public float BetTeam1Rate { get; set; }
    public float BetTeam2Rate { get; set; }
    public float BetDrawRate { get; set; }
    public int BetTeam1WorldCupPoint { get; set; }
    public int BetTeam2WorldCupPoint { get; set; }
    public int BetDrawWorldCupPoint { get; set; }
    public long MatchBeginTime { get; set; }
    public int MaxBetPoint { get; set; }
    public bool IsCanDraw { get; set; }
    public GCLastMatchData LastMatchData { get; set;}

    /// <summary>
    /// Created once and never replaced. The setter copies entries into this list, so a reference
    /// taken from the getter stays valid after later sets.
    /// </summary>
    private List<GCWorldCupShopData> m_WorldCupShopData = new List<GCWorldCupShopData>();
    public List<GCWorldCupShopData> WorldCupShopData {
        get { 
            return m_WorldCupShopData;
        }

        set {
            // A null value throws in AddRange after Clear has already emptied the list.
            m_WorldCupShopData.Clear ();
            m_WorldCupShopData.AddRange (value);
        }
    }

    public WorldCupData(int matchId
        , int team1Id
        , int team2Id
        , int team1PlayerCount
        , int team2PlayerCount
        , int drawPlayerCount
        , float betTeam1Rate 
        , float betTeam2Ratet
        , float betDrawRate 
        , int betTeam1WorldCupPoint
        , int betTeam2WorldCupPoint
        , int betDrawWorldCupPoint
        , long matchBeginTime
        , int maxBetPoint
        , bool isCanDraw
        , GCLastMatchData lastMatchData
    ){
        // Leaves the shop list empty, Rank and RankWorldCupPoint at zero and RankList null.
        MatchId = matchId;
        Team1Id = team1Id;
        Team2Id = team2Id;
        Team1PlayerCount = team1PlayerCount;
        Team2PlayerCount = team2PlayerCount;
        DrawPlayerCount = drawPlayerCount;
        BetTeam1Rate = betTeam1Rate;
        BetTeam2Rate = betTeam2Ratet;
        BetDrawRate = betDrawRate;
        BetTeam1WorldCupPoint = betTeam1WorldCupPoint;
        BetTeam2WorldCupPoint = betTeam2WorldCupPoint;
        BetDrawWorldCupPoint = betDrawWorldCupPoint;
        MatchBeginTime = matchBeginTime;
        MaxBetPoint = maxBetPoint;
        IsCanDraw = isCanDraw;
        LastMatchData = lastMatchData;
    }

    public WorldCupData(List<GCWorldCupShopData> nShopData ){
        // Copies the entries through the setter, so later changes to nShopData do not reach this
        // object.
        WorldCupShopData = nShopData;
    }

    public int Rank;
    public int RankWorldCupPoint;

    public List<SMDWorldCupRankUnit> RankList;

    public WorldCupData(int nRank,int nPoint,List<SMDWorldCupRankUnit> nRankList)
    {
        Rank = nRank;
        RankWorldCupPoint = nPoint;
        // Stores the caller's list reference itself, unlike the shop data, which is copied.
        RankList = nRankList;
    }
}
