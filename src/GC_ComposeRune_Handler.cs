using Shark;

/// <summary>
/// A rune compose answer: the new rune goes into the rune bag and the compose page redraws
/// (Event_RuneCompose, RuneComposeUILogic.OnCompose; the answer carries no experience).
/// </summary>
public class GC_ComposeRune_Handler
{
    public static void Execute(object msg)
    {
        GC_ComposeRune vMsg = msg as GC_ComposeRune;
        if (vMsg == null || vMsg.RuneUnit == null)
            return;
        GameManager.gameManager.PlayerDataPool.RuneData.RuneDataBag.Add(vMsg.RuneUnit);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_RuneCompose, 0);
    }
}
