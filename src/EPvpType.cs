/// <summary>
/// Numbers four types: EPT_Star 0, EPT_Training 1, EPT_AllPower 2, EPT_Null 3.
/// </summary>
public enum EPvpType
{
    EPT_Star = 0,
    EPT_Training,
    EPT_AllPower,
    EPT_Null,
}
