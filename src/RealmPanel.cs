using UnityEngine;

/// <summary>
/// Logic of the realm panel (UI 46).
/// </summary>
public class RealmPanel : ComponentBase
{
}
