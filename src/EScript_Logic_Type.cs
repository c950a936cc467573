/// <summary>Script logic types of a mission (the mission table's LogicType and a mission unit's Param[11]).</summary>
public enum EScript_Logic_Type
{
    EScript_Logic_None = 0,
    EScript_Logic_Complex_Task = 1,
    EScript_Logic_JYD = 2,
    EScript_Logic_Item_Collect = 3,
}
