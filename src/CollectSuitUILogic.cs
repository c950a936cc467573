/// <summary>
/// Rules of the fashion-suit collection (Tab_TaoZhuangBase): a suit's pieces are slots 0 to 3
/// (ItemIdList) and the hair, clothes and weapon of the player's class (slots 4, 5, 6, taken
/// from the per-class lists). A piece is unlocked once the player owns the fashion it gives.
/// </summary>
public class CollectSuitUILogic : ComponentBase
{
    /// <summary>Column of the per-class lists for the player's class: class 10 is 0, 20 is 1, ...</summary>
    public static int GetTabDataIndexByMenPai()
    {
        int nMenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        int index = nMenPai / 10 - 1;
        return index < 0 ? 0 : index;
    }

    /// <summary>Whether the piece in slot nLocation (0-6) of a suit, given by its item, is owned.</summary>
    public static bool IsUnlock(int nItemId, int nLocation)
    {
        if (nItemId <= 0 || nLocation < 0 || nLocation > 6)
        {
            return false;
        }
        AvatarData avatarData = GameManager.gameManager.PlayerDataPool.m_AvatarData;
        if (avatarData == null)
        {
            return false;
        }
        AvatarUnit unit = avatarData.GetAvatarUnitByItemId(nItemId) ?? avatarData.GetAvatarUnit(nItemId);
        return unit != null && !unit.UnGet;
    }
}
