using System.Collections.Generic;
using Shark;

/// <summary>
/// The looks of a player shown while offline (in star-map lists): model, weapon and hair, and their
/// colours.
/// </summary>
public class OfflinePlayerData
{
    public int ClothModelID = -1;
    public int WeaponModelID = -1;
    public int HairModelID = -1;
    public List<AvatarColorInfo> avatarColorInfos = new List<AvatarColorInfo>();
}
