using UnityEngine;

/// <summary>
/// Logic of the JuHun tips.
/// </summary>
public class TipsJuHunUILogic : ComponentBase
{
}
