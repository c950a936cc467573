using UnityEngine;

/// <summary>
/// Logic of the ShenTong plan page: the plan shown. A change of job drops the plan shown, since the
/// skills of the old job are gone.
/// </summary>
public class ShenTongPlanUI : ComponentBase
{
    public static int CurPlanIndex = 0;

    public static void ChangeSTAfterChangeJob()
    {
        CurPlanIndex = 0;
    }
}
