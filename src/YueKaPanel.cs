using UnityEngine;

/// <summary>
/// Logic of the month card (YueKa) page.
/// </summary>
public class YueKaPanel : ComponentBase
{
}
