/// <summary>
/// Numbers three round ids from ERound_Id_Task_YJFY at 0 to ERound_Id_Task_Friend at 2.
/// </summary>
public enum ERound_Id
{
    ERound_Id_Task_YJFY = 0,
    ERound_Id_Task_Guild,
    ERound_Id_Task_Friend,
}
