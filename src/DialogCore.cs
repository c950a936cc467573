using Games.LogicObj;

/// <summary>
/// The NPC dialog entry. IsShow tells whether the world takes the player's clicks: cutscenes and
/// story camera moves turn it off and back on, and while it is off no target is selected. A
/// click that reaches an NPC opens the NPC dialog UI for that NPC.
/// </summary>
public class DialogCore : Singleton<DialogCore>
{
    public bool IsShow = true;

    /// <summary>The NPC whose dialog was opened last.</summary>
    public Obj_NPC CurNpc { get; private set; }

    public void ShowNpcDialog(Obj_NPC npc)
    {
        if (npc == null)
        {
            return;
        }
        CurNpc = npc;
        UIManager.ShowUI(UIInfo.NpcDialog, null, npc);
    }
}
