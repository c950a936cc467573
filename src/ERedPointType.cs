/// <summary>
/// Defines two types: NewTrainLittlePet is 0 and HeGui is 1.
/// </summary>
public enum ERedPointType
{
    NewTrainLittlePet = 0,
    HeGui,
}
