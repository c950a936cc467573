/// <summary>
/// Four AnswerCorrectStage values numbered 0 to 3, starting at NormalState.
/// </summary>
public enum AnswerCorrectStage
{
    NormalState = 0,
    TureAnser,
    FalseAnswer,
    TrueAnserButNoselect,
}
