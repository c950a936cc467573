/// <summary>
/// Defines two types: Reviv_Fight_Die 0 and Task_Reset_At_Point_Die 1.
/// </summary>
public enum ERevivePKType
{
    Reviv_Fight_Die = 0,
    Task_Reset_At_Point_Die,
}
