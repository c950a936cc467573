/// <summary>
/// The game manager's question (quiz) holder; made anew at every (re)start of the managers.
/// </summary>
public class QuestionManager
{
}
