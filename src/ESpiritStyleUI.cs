/// <summary>
/// Defines two values: ESSU_DemonTrainer is 0 and ESSU_YLSet is 1.
/// </summary>
public enum ESpiritStyleUI
{
    ESSU_DemonTrainer = 0,
    ESSU_YLSet,
}
