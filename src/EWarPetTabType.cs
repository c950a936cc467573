/// <summary>
/// Numbers five tabs from WPTT_Attr at 0 to WPTT_Level at 4.
/// </summary>
public enum EWarPetTabType
{
    WPTT_Attr = 0,
    WPTT_Dispose,
    WPTT_LingYang,
    WPTT_CombatDirector,
    WPTT_Level,
}
