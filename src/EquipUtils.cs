using System.Collections.Generic;
using Games.LogicObj;

/// <summary>Helpers for equipment checks and the base-attribute values the tips compare.</summary>
public static class EquipUtils
{
    /// <summary>Base attribute values of the equipment shown for the main player, in the order the tip lists them.</summary>
    public static List<int> MyBaseAttrList = new List<int>();

    /// <summary>Base attribute values of the equipment it is compared with (another player's or the worn one).</summary>
    public static List<int> OtherBaseAttrList = new List<int>();

    /// <summary>
    /// Whether an item's MenPaiRequire fits the main player's class. -1 (or 0) means any class.
    /// The class sits in the tens (23 is class 2, job level 3), so only the tens are compared.
    /// </summary>
    public static bool IsFitMenPai(int nMenPaiRequire)
    {
        if (nMenPaiRequire <= 0)
        {
            return true;
        }
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
        int nMenPai = mainPlayer != null ? mainPlayer.MenPai : GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        return nMenPai / 10 == nMenPaiRequire / 10;
    }
}
