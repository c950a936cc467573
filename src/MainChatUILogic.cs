using UnityEngine;

/// <summary>
/// Logic of the chat part of the main UI; IsShowingChatingSetPanel tells whether its chat settings
/// panel is open.
/// </summary>
public class MainChatUILogic : ComponentBase
{
    public static bool IsShowingChatingSetPanel = false;
}
