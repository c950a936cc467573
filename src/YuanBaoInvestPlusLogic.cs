using UnityEngine;

/// <summary>
/// Logic of the YuanBao invest plus page.
/// </summary>
public class YuanBaoInvestPlusLogic : ComponentBase
{
}
