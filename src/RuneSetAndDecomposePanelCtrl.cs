using UnityEngine;

/// <summary>
/// Logic of the rune set and decompose panel.
/// </summary>
public class RuneSetAndDecomposePanelCtrl : ComponentBase
{
}
