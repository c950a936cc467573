using UnityEngine;

/// <summary>
/// Base of the sub panels of the tattoo (GuShen) panel; each sub panel is a component of its page.
/// </summary>
public class TattoSubPanelBase : ComponentBase
{
}
