using System.Collections.Generic;
using Shark;

/// <summary>
/// The state of the QianFaMoKu copy scene as the server reports it: boss HP (percent), damage,
/// bosses killed, the buff, the damage ranking and the player's rank.
/// </summary>
public class QianFaMoKuData
{
    public int BossHP = 0;
    public long Damage = 0;
    public int NormalBossNum = 0;
    public int SmallBossNum = 0;
    public int Buff = 0;
    public int Rank = -1;
    public List<SMDRankUnit> m_list = new List<SMDRankUnit>();
}
