/// <summary>
/// The star soul window's logic. ItemButtonOnClick, the callback of opening the skill window from
/// an item, tells the window which star soul skill to show (param 0; 999 for the first one).
/// </summary>
public class StarSoulUILogic : ComponentBase
{
    public static void ItemButtonOnClick(bool bSuccess, object[] param)
    {
        if (!bSuccess || param == null || param.Length == 0)
        {
            return;
        }
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OnItemButtonClick, (int)param[0], 0);
    }
}
