using Games.LogicObj;
using Shark;

/// <summary>
/// A target picked on the mini map: an NPC or monster by its base id (Tab_RoleBase). With a fly
/// shoe the server is asked to carry the player there first (its reply comes back here without
/// the shoe); then the player walks up to the target.
/// </summary>
public class TargetItemData
{
    // How close the player walks to the target.
    private const float TargetStopRange = 2f;

    public static void MiniMapFlyShoe(int nRoleBaseId, bool bUseFlyShoe)
    {
        if (bUseFlyShoe)
        {
            CG_UseFlyShoe_Ask ask = new CG_UseFlyShoe_Ask();
            ask.Type = 1;
            ask.BindId = nRoleBaseId;
            NetworkSystem.Instance.SendMessage(ask);
            return;
        }
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        Obj_Character target = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(nRoleBaseId, true);
        if (target == null)
        {
            return;
        }
        mainPlayer.RequestMoveTo(target.Position, TargetStopRange);
    }
}
