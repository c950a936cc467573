/// <summary>
/// The game manager's mail holder; made anew at every (re)start of the managers.
/// </summary>
public class MailManager
{
}
