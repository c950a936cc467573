using System.Collections.Generic;
using Shark;

/// <summary>
/// The cross-server (other world) data: the player's ShenYu level and the servers of the world.
/// </summary>
public class OtherWorldData
{
    public int ShenYuLevel = 0;
    public List<WorldServerInfo> WorldServerList = new List<WorldServerInfo>();

    public void FillWorldServerList(List<WorldServerInfo> list)
    {
        WorldServerList.Clear();
        if (list != null)
        {
            WorldServerList.AddRange(list);
        }
    }
}
