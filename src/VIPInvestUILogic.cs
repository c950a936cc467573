using UnityEngine;

/// <summary>
/// Logic of the VIP invest page.
/// </summary>
public class VIPInvestUILogic : ComponentBase
{
}
